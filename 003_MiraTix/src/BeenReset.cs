namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Modal wait notice shown by Reset after a device was reset. It closes by itself after a
	/// short time (or at once on OK); Reset reopens the device once it has closed.
	/// </summary>
	public class BeenReset : System.Windows.Forms.Form
	{
		/// <summary>The wait message</summary>
		private System.Windows.Forms.Label label1;

		/// <summary>Closes the form at once</summary>
		private System.Windows.Forms.Button okbtn;

		/// <summary>Closes the form once the wait is over</summary>
		private System.Windows.Forms.Timer closeTmr;

		/// <summary>Wraps the label and the button so they can have a border</summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public BeenReset()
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.okbtn = new System.Windows.Forms.Button();
			this.closeTmr = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "The device has been reset.  Please wait while it is opened again...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// okbtn
			//
			this.okbtn.BackColor = System.Drawing.Color.Gray;
			this.okbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okbtn.ForeColor = System.Drawing.Color.White;
			this.okbtn.Location = new System.Drawing.Point(118, 72);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(75, 23);
			this.okbtn.TabIndex = 0;
			this.okbtn.Text = "OK";
			this.okbtn.UseVisualStyleBackColor = false;
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);

			//
			// closeTmr
			//
			this.closeTmr.Interval = 1000;
			this.closeTmr.Tick += new System.EventHandler(this.closeTmr_Tick);

			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.okbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 120);
			this.panel1.TabIndex = 2;

			//
			// BeenReset
			//
			this.AcceptButton = this.okbtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(329, 138);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BeenReset";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Reset";
			this.Load += new System.EventHandler(this.BeenReset_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BeenReset_FormClosed);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Starts the wait when the form is shown
		/// </summary>
		private void BeenReset_Load(object sender, System.EventArgs e)
		{
			this.closeTmr.Start();
		}

		/// <summary>
		/// Stops the wait however the form was closed, so a dialog closed early is not closed
		/// again by the timer
		/// </summary>
		private void BeenReset_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.closeTmr.Stop();
		}

		/// <summary>
		/// The wait is over: closes the form
		/// </summary>
		private void closeTmr_Tick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Closes the form without waiting
		/// </summary>
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
