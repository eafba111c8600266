namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Tells the user that the changes were written to the device.
	/// </summary>
	public class ChangesMade : System.Windows.Forms.Form
	{
		/// <summary>The notice</summary>
		private System.Windows.Forms.Label label1;

		/// <summary>Closes the form</summary>
		private System.Windows.Forms.Button okbtn;

		/// <summary>Wraps the label and the button so they can have a border</summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChangesMade()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.okbtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "Changes made";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// okbtn
			//
			this.okbtn.BackColor = System.Drawing.Color.Gray;
			this.okbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okbtn.ForeColor = System.Drawing.Color.White;
			this.okbtn.Location = new System.Drawing.Point(86, 64);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(75, 23);
			this.okbtn.TabIndex = 0;
			this.okbtn.Text = "OK";
			this.okbtn.UseVisualStyleBackColor = false;
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);

			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.okbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(252, 104);
			this.panel1.TabIndex = 2;

			//
			// ChangesMade
			//
			this.AcceptButton = this.okbtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.okbtn;
			this.ClientSize = new System.Drawing.Size(268, 120);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangesMade";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Changes Made";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes the form
		/// </summary>
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
