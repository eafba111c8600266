/*
 * A settings dialog for device searching. The constructor copies the caller's IP list and search
 * flags into the controls. The Add IP and Remove IP buttons edit the list box. Save & Exit sets
 * update, copies the list box into ipsal and closes the form. Cancel clears update and closes
 * without copying. After the form closes, the caller can read update, ipsal and the public
 * checkboxes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using LabJack.LabJackUD;

namespace MiraTix
{
	public class SettingsForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button exitbtn;
        public System.Windows.Forms.CheckBox udpcb;
        private System.Windows.Forms.Button cancelbtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox iptb4;
		private System.Windows.Forms.TextBox iptb3;
		private System.Windows.Forms.TextBox iptb2;
		private System.Windows.Forms.TextBox iptb1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button addipbtn;
		private System.Windows.Forms.Button removeipbtn;
		private System.Windows.Forms.ListBox ipslb;
		private System.ComponentModel.Container components = null;

		public CheckBox usbcb;
        private Panel panel1;
		private Label label2;
        public CheckBox tcpcb;
        public CheckBox savecb;

		/// <summary>
		/// This is true only after Save &amp; Exit. Cancel sets it to false, and closing the form
		/// any other way leaves its default of false.
		/// </summary>
		public bool update;
		/// <summary>
		/// Only exitbtn_Click fills this, appending every list box item in display order; otherwise
		/// it stays empty.
		/// </summary>
		public ArrayList ipsal = new ArrayList();
		/// <summary>
		/// Entries in ips are added to the list box unchanged, with no range or duplicate check;
		/// the flags then override the designer defaults, which check udpcb, usbcb and tcpcb.
		/// </summary>
		public SettingsForm(ArrayList ips, bool searchusb, bool searchudp, bool searchtcp, bool saveSettings)
		{
			InitializeComponent();

			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

			//Get the ips
			for(int x = 0; x < ips.Count; x++) 
			{
				ipslb.Items.Add(ips[x]);
			}

			udpcb.Checked = searchudp;
			usbcb.Checked = searchusb;
            tcpcb.Checked = searchtcp;
            savecb.Checked = saveSettings;
		}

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.exitbtn = new System.Windows.Forms.Button();
            this.udpcb = new System.Windows.Forms.CheckBox();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.ipslb = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.iptb4 = new System.Windows.Forms.TextBox();
            this.iptb3 = new System.Windows.Forms.TextBox();
            this.iptb2 = new System.Windows.Forms.TextBox();
            this.iptb1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.addipbtn = new System.Windows.Forms.Button();
            this.removeipbtn = new System.Windows.Forms.Button();
            this.usbcb = new System.Windows.Forms.CheckBox();
            this.tcpcb = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.savecb = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitbtn
            // 
            this.exitbtn.BackColor = System.Drawing.Color.Gray;
            this.exitbtn.ForeColor = System.Drawing.Color.White;
            this.exitbtn.Location = new System.Drawing.Point(216, 272);
            this.exitbtn.Name = "exitbtn";
            this.exitbtn.Size = new System.Drawing.Size(80, 23);
            this.exitbtn.TabIndex = 68;
            this.exitbtn.Text = "Save && Exit";
            this.exitbtn.UseVisualStyleBackColor = false;
            this.exitbtn.Click += new System.EventHandler(this.exitbtn_Click);
            // 
            // udpcb
            // 
            this.udpcb.BackColor = System.Drawing.Color.Transparent;
            this.udpcb.Checked = true;
            this.udpcb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.udpcb.Location = new System.Drawing.Point(24, 120);
            this.udpcb.Name = "udpcb";
            this.udpcb.Size = new System.Drawing.Size(144, 44);
            this.udpcb.TabIndex = 69;
            this.udpcb.Text = "Search for Ethernet devices using UDP broadcast packet";
            this.udpcb.UseVisualStyleBackColor = false;
            // 
            // cancelbtn
            // 
            this.cancelbtn.BackColor = System.Drawing.Color.Gray;
            this.cancelbtn.ForeColor = System.Drawing.Color.White;
            this.cancelbtn.Location = new System.Drawing.Point(216, 312);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(80, 23);
            this.cancelbtn.TabIndex = 70;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = false;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // ipslb
            // 
            this.ipslb.Location = new System.Drawing.Point(192, 56);
            this.ipslb.Name = "ipslb";
            this.ipslb.Size = new System.Drawing.Size(144, 173);
            this.ipslb.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(200, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 36);
            this.label1.TabIndex = 72;
            this.label1.Text = "Device IP Addresses";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(128, 240);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(8, 24);
            this.label13.TabIndex = 79;
            this.label13.Text = ".";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(88, 240);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(8, 24);
            this.label12.TabIndex = 78;
            this.label12.Text = ".";
            // 
            // iptb4
            // 
            this.iptb4.ForeColor = System.Drawing.Color.Black;
            this.iptb4.Location = new System.Drawing.Point(136, 232);
            this.iptb4.MaxLength = 3;
            this.iptb4.Name = "iptb4";
            this.iptb4.Size = new System.Drawing.Size(32, 20);
            this.iptb4.TabIndex = 77;
            this.iptb4.Text = "209";
            // 
            // iptb3
            // 
            this.iptb3.ForeColor = System.Drawing.Color.Black;
            this.iptb3.Location = new System.Drawing.Point(96, 232);
            this.iptb3.MaxLength = 3;
            this.iptb3.Name = "iptb3";
            this.iptb3.Size = new System.Drawing.Size(32, 20);
            this.iptb3.TabIndex = 76;
            this.iptb3.Text = "1";
            // 
            // iptb2
            // 
            this.iptb2.ForeColor = System.Drawing.Color.Black;
            this.iptb2.Location = new System.Drawing.Point(56, 232);
            this.iptb2.MaxLength = 3;
            this.iptb2.Name = "iptb2";
            this.iptb2.Size = new System.Drawing.Size(32, 20);
            this.iptb2.TabIndex = 75;
            this.iptb2.Text = "168";
            // 
            // iptb1
            // 
            this.iptb1.ForeColor = System.Drawing.Color.Black;
            this.iptb1.Location = new System.Drawing.Point(16, 232);
            this.iptb1.MaxLength = 3;
            this.iptb1.Name = "iptb1";
            this.iptb1.Size = new System.Drawing.Size(32, 20);
            this.iptb1.TabIndex = 74;
            this.iptb1.Text = "192";
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(48, 240);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(8, 24);
            this.label11.TabIndex = 73;
            this.label11.Text = ".";
            // 
            // addipbtn
            // 
            this.addipbtn.BackColor = System.Drawing.Color.Gray;
            this.addipbtn.ForeColor = System.Drawing.Color.White;
            this.addipbtn.Location = new System.Drawing.Point(56, 272);
            this.addipbtn.Name = "addipbtn";
            this.addipbtn.Size = new System.Drawing.Size(80, 23);
            this.addipbtn.TabIndex = 80;
            this.addipbtn.Text = "Add IP";
            this.addipbtn.UseVisualStyleBackColor = false;
            this.addipbtn.Click += new System.EventHandler(this.addipbtn_Click);
            // 
            // removeipbtn
            // 
            this.removeipbtn.BackColor = System.Drawing.Color.Gray;
            this.removeipbtn.ForeColor = System.Drawing.Color.White;
            this.removeipbtn.Location = new System.Drawing.Point(56, 312);
            this.removeipbtn.Name = "removeipbtn";
            this.removeipbtn.Size = new System.Drawing.Size(80, 23);
            this.removeipbtn.TabIndex = 81;
            this.removeipbtn.Text = "Remove IP";
            this.removeipbtn.UseVisualStyleBackColor = false;
            this.removeipbtn.Click += new System.EventHandler(this.removeipbtn_Click);
            // 
            // usbcb
            // 
            this.usbcb.BackColor = System.Drawing.Color.Transparent;
            this.usbcb.Checked = true;
            this.usbcb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.usbcb.Location = new System.Drawing.Point(24, 88);
            this.usbcb.Name = "usbcb";
            this.usbcb.Size = new System.Drawing.Size(144, 20);
            this.usbcb.TabIndex = 82;
            this.usbcb.Text = "Search for USB devices";
            this.usbcb.UseVisualStyleBackColor = false;
            // 
            // tcpcb
            // 
            this.tcpcb.BackColor = System.Drawing.Color.Transparent;
            this.tcpcb.Checked = true;
            this.tcpcb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tcpcb.Location = new System.Drawing.Point(24, 176);
            this.tcpcb.Name = "tcpcb";
            this.tcpcb.Size = new System.Drawing.Size(144, 44);
            this.tcpcb.TabIndex = 83;
            this.tcpcb.Text = "Search for Ethernet devices using specified IP addresses";
            this.tcpcb.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.savecb);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.udpcb);
            this.panel1.Controls.Add(this.cancelbtn);
            this.panel1.Controls.Add(this.ipslb);
            this.panel1.Controls.Add(this.iptb3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.iptb4);
            this.panel1.Controls.Add(this.exitbtn);
            this.panel1.Controls.Add(this.iptb2);
            this.panel1.Controls.Add(this.iptb1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.addipbtn);
            this.panel1.Controls.Add(this.removeipbtn);
            this.panel1.Controls.Add(this.usbcb);
            this.panel1.Controls.Add(this.tcpcb);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 360);
            this.panel1.TabIndex = 84;
            // 
            // savecb
            // 
            this.savecb.BackColor = System.Drawing.Color.Transparent;
            this.savecb.Location = new System.Drawing.Point(24, 56);
            this.savecb.Name = "savecb";
            this.savecb.Size = new System.Drawing.Size(144, 20);
            this.savecb.TabIndex = 85;
            this.savecb.Text = "Save settings to file";
            this.savecb.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(24, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 36);
            this.label2.TabIndex = 84;
            this.label2.Text = "Search Settings";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(383, 377);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		private void addipbtn_Click(object sender, System.EventArgs e)
		{
			//Add an ip to the listbox
			int ip1;
			int ip2;
			int ip3;
			int ip4;
			//Parse the ip
			try
			{
				// An empty or non-numeric box makes int.Parse throw, and the catch reports a
				// format error; a value such as "300" parses here but fails the range check below.
				ip1 = int.Parse(this.iptb1.Text);
				ip2 = int.Parse(this.iptb2.Text);
				ip3 = int.Parse(this.iptb3.Text);
				ip4 = int.Parse(this.iptb4.Text);			
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Invalid IP address format", "IP Error");
				return;
			}
			//Check for valid ip numbers
			if(!((ip1 >= 0 && ip1 <= 255) && (ip2 >= 0 && ip2 <= 255) && 
				(ip3 >= 0 && ip3 <= 255) && (ip4 >= 0 && ip4 <= 255)))
			{
				System.Windows.Forms.MessageBox.Show("Invalid IP address value", "IP Error");
				return;
			}
			
			// Built from the parsed numbers, so "010" and "10" give the same entry.
			string ipaddstr = ip1 + "." + ip2 + "." + ip3 + "." + ip4;
			if(!this.ipslb.Items.Contains(ipaddstr))
				this.ipslb.Items.Add(ipaddstr);
		}

		/// <summary>
		/// With no selection SelectedIndex is -1, so the click does nothing.
		/// </summary>
		private void removeipbtn_Click(object sender, System.EventArgs e)
		{
			//Remove an ip from the listbox
			if(this.ipslb.Items.Count > 0 && this.ipslb.SelectedIndex >= 0)
				this.ipslb.Items.RemoveAt(this.ipslb.SelectedIndex);
		}

		private void exitbtn_Click(object sender, System.EventArgs e)
		{
			//Save settings and exit
			this.update = true;
			// ipsal is never cleared here, so the items are appended to whatever it already holds.
			for(int x = 0; x < this.ipslb.Items.Count; x++) 
			{
				ipsal.Add(this.ipslb.Items[x]);
			}
			this.Close();
		}

		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			//Exit without saving settings
			this.update = false;
			this.Close();
		}
	}

	//Catch Numeric Exceptions, TextBoxes, Etc
	public class CommonEventHandlers
	{
		public CommonEventHandlers()
		{
		}

		//Catch Numeric Exceptions
		public static void NumericUpDown_Leave(Object sender, System.EventArgs e)
		{
			((System.Windows.Forms.NumericUpDown)sender).Value = ((System.Windows.Forms.NumericUpDown)sender).Value;
		}

		/// <summary>
		/// Gives keyboard focus to whichever control raised the event.
		/// </summary>
		public static void Control_FocusClick(Object sender, System.EventArgs e)
		{
			((Control)sender).Focus();
		}
	}
}
