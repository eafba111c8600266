/*
 * Fills the device area with a bordered panel of instructions and three web links, shown while no
 * device is selected. OnlineEnable keeps the onlineEnabled flag and the links' Enabled state in
 * step. Each link handler passes a fixed address to linkLaunch, which opens it through Link.launch
 * only while the flag is set and shows an ErrorForm if launching throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiraTix
{
	/// <summary>
	/// Panel shown when no device is selected: asks the user to select a device and offers
	/// links to the vendor's web pages, which open only when online access is allowed.
	/// </summary>
	public class LabJackDefaultPanel : UserControl
	{
		private Panel DefaultPanel;
		private System.ComponentModel.Container components = null;
		private Label titleLabel;
		private Label selectLabel;
		private LinkLabel websiteLink;
		private LinkLabel supportLink;
		private LinkLabel contactLink;

		/// <summary>
		/// Starts true, matching the links' designer default of enabled, so web access is allowed
		/// until OnlineEnable(false) is called.
		/// </summary>
		bool onlineEnabled = true;

		public LabJackDefaultPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// UserPaint with AllPaintingInWmPaint makes the control do all of its painting in
			// WM_PAINT, without a separate background erase.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DefaultPanel = new System.Windows.Forms.Panel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.selectLabel = new System.Windows.Forms.Label();
			this.websiteLink = new System.Windows.Forms.LinkLabel();
			this.supportLink = new System.Windows.Forms.LinkLabel();
			this.contactLink = new System.Windows.Forms.LinkLabel();
			this.DefaultPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// DefaultPanel
			//
			this.DefaultPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DefaultPanel.Controls.Add(this.titleLabel);
			this.DefaultPanel.Controls.Add(this.selectLabel);
			this.DefaultPanel.Controls.Add(this.websiteLink);
			this.DefaultPanel.Controls.Add(this.supportLink);
			this.DefaultPanel.Controls.Add(this.contactLink);
			this.DefaultPanel.Location = new System.Drawing.Point(0, 0);
			this.DefaultPanel.Name = "DefaultPanel";
			this.DefaultPanel.Size = new System.Drawing.Size(480, 400);
			this.DefaultPanel.TabIndex = 0;
			//
			// titleLabel
			//
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.ForeColor = System.Drawing.Color.Red;
			this.titleLabel.Location = new System.Drawing.Point(32, 32);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(416, 32);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "Select a Device";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// selectLabel
			//
			this.selectLabel.BackColor = System.Drawing.Color.Transparent;
			this.selectLabel.Location = new System.Drawing.Point(32, 80);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Size = new System.Drawing.Size(416, 88);
			this.selectLabel.TabIndex = 2;
			this.selectLabel.Text = "Select a device in the list on the left to see and change its settings.\r\n\r\n" +
				"To search again, click Find Devices (F3).  How to search, and which IP addresses to look at, are chosen under Options, Settings (F2).";
			this.selectLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// websiteLink
			//
			this.websiteLink.Location = new System.Drawing.Point(184, 192);
			this.websiteLink.Name = "websiteLink";
			this.websiteLink.Size = new System.Drawing.Size(149, 23);
			this.websiteLink.TabIndex = 3;
			this.websiteLink.TabStop = true;
			this.websiteLink.Text = "Example Instruments";
			this.websiteLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
			//
			// supportLink
			//
			this.supportLink.Location = new System.Drawing.Point(184, 216);
			this.supportLink.Name = "supportLink";
			this.supportLink.Size = new System.Drawing.Size(149, 23);
			this.supportLink.TabIndex = 4;
			this.supportLink.TabStop = true;
			this.supportLink.Text = "Online Support";
			this.supportLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
			//
			// contactLink
			//
			this.contactLink.Location = new System.Drawing.Point(184, 240);
			this.contactLink.Name = "contactLink";
			this.contactLink.Size = new System.Drawing.Size(149, 23);
			this.contactLink.TabIndex = 5;
			this.contactLink.TabStop = true;
			this.contactLink.Text = "Contact";
			this.contactLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.contactLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.contactLink_LinkClicked);
			//
			// LabJackDefaultPanel
			//
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
			this.Controls.Add(this.DefaultPanel);
			this.Name = "LabJackDefaultPanel";
			this.Size = new System.Drawing.Size(480, 400);
			this.DefaultPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Turns the web links on or off.
		/// </summary>
		/// <param name="online">Whether the links may open web pages</param>
		public void OnlineEnable(bool online)
		{
			onlineEnabled = online;
			websiteLink.Enabled = online;
			supportLink.Enabled = online;
			contactLink.Enabled = online;
		}

		private void websiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/");
		}

		private void supportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/support");
		}

		private void contactLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLaunch("https://vendor.example/contact");
		}

		/// <summary>
		/// Opens a web page if online access is allowed.
		/// </summary>
		/// <param name="url">Webpage url.</param>
		private void linkLaunch(string url)
		{
			// The flag is checked here as well as through Enabled, so a click that reaches a
			// handler while offline opens nothing.
			if(onlineEnabled)
			{
				try
				{
					Link.launch(url);
				}
				catch(Exception e)
				{
					// The launcher's exception text is added to the dialog so the user sees why
					// opening failed; the exception is not rethrown.
					new ErrorForm("Webpage link failed", "Could not open the webpage " + url + " .\r\n\r\nAdditional Error Information:\r\n\r\n" + e.ToString()).ShowDialog();
				}
			}
		}
	}
}
