namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Shows an error message, which may be long (an exception's text), in a read-only
	/// scrollable box with an OK button. Web addresses in the message can be clicked.
	/// </summary>
	public class ErrorForm : System.Windows.Forms.Form
	{
		/// <summary>Read-only box holding the message</summary>
		private System.Windows.Forms.RichTextBox errRBox;

		/// <summary>Closes the form</summary>
		private System.Windows.Forms.Button okbtn;

		/// <summary>Wraps the message and the button so they can have a border</summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Makes the form.
		/// </summary>
		/// <param name="title">The caption of the form</param>
		/// <param name="text">The message shown</param>
		public ErrorForm(string title, string text)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = title;
			this.errRBox.Text = text;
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
			this.errRBox = new System.Windows.Forms.RichTextBox();
			this.okbtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// errRBox
			//
			this.errRBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.errRBox.DetectUrls = true;
			this.errRBox.Location = new System.Drawing.Point(16, 16);
			this.errRBox.Name = "errRBox";
			this.errRBox.ReadOnly = true;
			this.errRBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.errRBox.Size = new System.Drawing.Size(400, 192);
			this.errRBox.TabIndex = 1;
			this.errRBox.TabStop = false;
			this.errRBox.Text = "";
			this.errRBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.errRBox_LinkClicked);

			//
			// okbtn
			//
			this.okbtn.BackColor = System.Drawing.Color.Gray;
			this.okbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okbtn.ForeColor = System.Drawing.Color.White;
			this.okbtn.Location = new System.Drawing.Point(178, 224);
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
			this.panel1.Controls.Add(this.errRBox);
			this.panel1.Controls.Add(this.okbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(436, 264);
			this.panel1.TabIndex = 2;

			//
			// ErrorForm
			//
			this.AcceptButton = this.okbtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.okbtn;
			this.ClientSize = new System.Drawing.Size(452, 280);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Error";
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

		/// <summary>
		/// Opens a web address clicked in the message. A failure is only written to the console,
		/// since this form is already showing an error.
		/// </summary>
		private void errRBox_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				Link.launch(e.LinkText);
			}
			catch(Exception er)
			{
				Console.WriteLine("ErrorForm - errRBox_LinkClicked : " + er.ToString());
			}
		}
	}
}
