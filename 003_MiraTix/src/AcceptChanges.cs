namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Asks the user whether to go ahead with changes to a device. After ShowDialog, change tells
	/// the answer.
	/// </summary>
	public class AcceptChanges : System.Windows.Forms.Form
	{
		/// <summary>The question</summary>
		private System.Windows.Forms.Label label1;

		/// <summary>Accepts the changes</summary>
		private System.Windows.Forms.Button yesbtn;

		/// <summary>Declines the changes</summary>
		private System.Windows.Forms.Button nobtn;

		/// <summary>Wraps the label and two buttons so they can have a border</summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True only after Yes. No or closing from the title bar leaves it false.
		/// </summary>
		public bool change;

		/// <summary>
		/// Asks whether to write the changed values to the device.
		/// </summary>
		public AcceptChanges()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.change = false;
		}

		/// <summary>
		/// Asks the given question.
		/// </summary>
		/// <param name="message">The question shown</param>
		/// <param name="title">The caption of the form</param>
		public AcceptChanges(string message, string title)
		{
			InitializeComponent();
			this.label1.Text = message;
			this.Text = title;
			this.change = false;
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
			this.yesbtn = new System.Windows.Forms.Button();
			this.nobtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 48);
			this.label1.TabIndex = 1;
			this.label1.Text = "Do you wish to write these changes to the device?";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// yesbtn
			//
			this.yesbtn.BackColor = System.Drawing.Color.Gray;
			this.yesbtn.ForeColor = System.Drawing.Color.White;
			this.yesbtn.Location = new System.Drawing.Point(48, 80);
			this.yesbtn.Name = "yesbtn";
			this.yesbtn.Size = new System.Drawing.Size(75, 23);
			this.yesbtn.TabIndex = 2;
			this.yesbtn.Text = "Yes";
			this.yesbtn.UseVisualStyleBackColor = false;
			this.yesbtn.Click += new System.EventHandler(this.yesbtn_Click);

			//
			// nobtn
			//
			this.nobtn.BackColor = System.Drawing.Color.Gray;
			this.nobtn.ForeColor = System.Drawing.Color.White;
			this.nobtn.Location = new System.Drawing.Point(184, 80);
			this.nobtn.Name = "nobtn";
			this.nobtn.Size = new System.Drawing.Size(75, 23);
			this.nobtn.TabIndex = 3;
			this.nobtn.Text = "No";
			this.nobtn.UseVisualStyleBackColor = false;
			this.nobtn.Click += new System.EventHandler(this.nobtn_Click);

			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.yesbtn);
			this.panel1.Controls.Add(this.nobtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 128);
			this.panel1.TabIndex = 4;

			//
			// AcceptChanges
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.nobtn;
			this.ClientSize = new System.Drawing.Size(329, 146);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AcceptChanges";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Accept changes?";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Accepts the changes and closes the form
		/// </summary>
		private void yesbtn_Click(object sender, System.EventArgs e)
		{
			this.change = true;
			this.Close();
		}

		/// <summary>
		/// Declines the changes and closes the form
		/// </summary>
		private void nobtn_Click(object sender, System.EventArgs e)
		{
			this.change = false;
			this.Close();
		}
	}
}
