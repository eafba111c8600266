namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Names the program and its version, with links to the vendor's web pages. The links open
	/// only when online access is allowed.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		/// <summary>The program's name</summary>
		private System.Windows.Forms.Label nameLabel;

		/// <summary>The program's version</summary>
		private System.Windows.Forms.Label versionLabel;

		/// <summary>What the program does</summary>
		private System.Windows.Forms.Label aboutLabel;

		/// <summary>Opens the vendor's web site</summary>
		private System.Windows.Forms.LinkLabel websiteLink;

		/// <summary>Opens the contact web page</summary>
		private System.Windows.Forms.LinkLabel contactLink;

		/// <summary>Closes the form</summary>
		private System.Windows.Forms.Button okbtn;

		/// <summary>Wraps the labels, links and button so they can have a border</summary>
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
		public AboutForm(bool online)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.versionLabel.Text = "Version " + MainForm.MIRATIX_VERSION;
			this.onlineEnabled = online;
			this.websiteLink.Enabled = online;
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
			this.nameLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.aboutLabel = new System.Windows.Forms.Label();
			this.websiteLink = new System.Windows.Forms.LinkLabel();
			this.contactLink = new System.Windows.Forms.LinkLabel();
			this.okbtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();

			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			// nameLabel
			//
			this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.nameLabel.ForeColor = System.Drawing.Color.Red;
			this.nameLabel.Location = new System.Drawing.Point(16, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(280, 24);
			this.nameLabel.TabIndex = 4;
			this.nameLabel.Text = "MiraTix";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// versionLabel
			//
			this.versionLabel.Location = new System.Drawing.Point(16, 40);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(280, 20);
			this.versionLabel.TabIndex = 5;
			this.versionLabel.Text = "Version X.XX";
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// aboutLabel
			//
			this.aboutLabel.Location = new System.Drawing.Point(16, 68);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Size = new System.Drawing.Size(280, 56);
			this.aboutLabel.TabIndex = 6;
			this.aboutLabel.Text = "Finds U3, U6 and UE9 devices over USB and Ethernet, shows and changes their settings, tests their inputs and outputs and sets their power-up defaults.";

			//
			// websiteLink
			//
			this.websiteLink.Location = new System.Drawing.Point(56, 128);
			this.websiteLink.Name = "websiteLink";
			this.websiteLink.Size = new System.Drawing.Size(120, 23);
			this.websiteLink.TabIndex = 1;
			this.websiteLink.TabStop = true;
			this.websiteLink.Text = "Example Instruments";
			this.websiteLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);

			//
			// contactLink
			//
			this.contactLink.Location = new System.Drawing.Point(200, 128);
			this.contactLink.Name = "contactLink";
			this.contactLink.Size = new System.Drawing.Size(80, 23);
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
			this.okbtn.Location = new System.Drawing.Point(118, 160);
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
			this.panel1.Controls.Add(this.nameLabel);
			this.panel1.Controls.Add(this.versionLabel);
			this.panel1.Controls.Add(this.aboutLabel);
			this.panel1.Controls.Add(this.websiteLink);
			this.panel1.Controls.Add(this.contactLink);
			this.panel1.Controls.Add(this.okbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(316, 200);
			this.panel1.TabIndex = 7;

			//
			// AboutForm
			//
			this.AcceptButton = this.okbtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.okbtn;
			this.ClientSize = new System.Drawing.Size(332, 216);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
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

		private void websiteLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/");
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
