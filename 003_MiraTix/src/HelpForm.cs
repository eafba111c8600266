namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Short help on using the program, with links to the support web pages. The links open
	/// only when online access is allowed.
	/// </summary>
	public class HelpForm : System.Windows.Forms.Form
	{
		/// <summary>The help text</summary>
		private System.Windows.Forms.Label helpLabel;

		/// <summary>Opens the support web page</summary>
		private System.Windows.Forms.LinkLabel supportLink;

		/// <summary>Opens the contact web page</summary>
		private System.Windows.Forms.LinkLabel contactLink;

		/// <summary>Closes the form</summary>
		private System.Windows.Forms.Button okbtn;

		/// <summary>Wraps the text, links and button so they can have a border</summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>Whether links may open web pages</summary>
		private bool onlineEnabled;

		/// <summary>
		/// Makes the form.
		/// </summary>
		/// <param name="online">Whether the links may open web pages</param>
		public HelpForm(bool online)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.onlineEnabled = online;
			this.supportLink.Enabled = online;
			this.contactLink.Enabled = online;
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
			this.helpLabel = new System.Windows.Forms.Label();
			this.supportLink = new System.Windows.Forms.LinkLabel();
			this.contactLink = new System.Windows.Forms.LinkLabel();
			this.okbtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// helpLabel
			//
			this.helpLabel.Location = new System.Drawing.Point(16, 16);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(392, 136);
			this.helpLabel.TabIndex = 4;
			this.helpLabel.Text = "Find Devices (F3) looks for U3, U6 and UE9 devices over USB, and over Ethernet when that is turned on in Settings.  Select a device in the list on the left to see its settings.\r\n\r\n" +
				"Write Values writes changed settings to the device.  Refresh reads them again.  Reset restarts the device.  Config. Defaults sets the values the device starts up with.  Test opens a window to read and set the device's inputs and outputs.\r\n\r\n" +
				"Settings (F2) chooses how to search for devices and keeps the IP addresses of Ethernet devices to look for.  Exit (F4) closes the program.";

			//
			// supportLink
			//
			this.supportLink.Location = new System.Drawing.Point(16, 160);
			this.supportLink.Name = "supportLink";
			this.supportLink.Size = new System.Drawing.Size(120, 23);
			this.supportLink.TabIndex = 1;
			this.supportLink.TabStop = true;
			this.supportLink.Text = "Online Support";
			this.supportLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);

			//
			// contactLink
			//
			this.contactLink.Location = new System.Drawing.Point(144, 160);
			this.contactLink.Name = "contactLink";
			this.contactLink.Size = new System.Drawing.Size(120, 23);
			this.contactLink.TabIndex = 2;
			this.contactLink.TabStop = true;
			this.contactLink.Text = "Contact";
			this.contactLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.contactLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.contactLink_LinkClicked);

			//
			// okbtn
			//
			this.okbtn.BackColor = System.Drawing.Color.Gray;
			this.okbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okbtn.ForeColor = System.Drawing.Color.White;
			this.okbtn.Location = new System.Drawing.Point(333, 160);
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
			this.panel1.Controls.Add(this.helpLabel);
			this.panel1.Controls.Add(this.supportLink);
			this.panel1.Controls.Add(this.contactLink);
			this.panel1.Controls.Add(this.okbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(428, 200);
			this.panel1.TabIndex = 5;

			//
			// HelpForm
			//
			this.AcceptButton = this.okbtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.okbtn;
			this.ClientSize = new System.Drawing.Size(444, 216);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Help Topics";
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

		private void supportLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/support");
		}

		private void contactLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/contact");
		}

		/// <summary>
		/// Opens a web page if online access is allowed.
		/// </summary>
		/// <param name="url">Webpage url.</param>
		private void linkLaunch(string url)
		{
			// With online access disabled, link clicks do nothing and show no message.
			if(onlineEnabled)
			{
				try
				{
					Link.launch(url);
				}
				catch(Exception er)
				{
					new ErrorForm("Webpage link failed", "Could not open the webpage " + url + " .\r\n\r\nAdditional Error Information:\r\n\r\n" + er.ToString()).ShowDialog();
				}
			}
		}
	}
}
