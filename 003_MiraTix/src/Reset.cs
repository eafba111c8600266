namespace MiraTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using LabJack.LabJackUD;

	/// <summary>
	/// Form for restarting a LabJack device after saving changes that require a restart.
	/// </summary>
	public class Reset : System.Windows.Forms.Form
	{
		/// <summary>Label over the reset button indicating a reset is needed</summary>
		private System.Windows.Forms.Label label1;

		/// <summary>Button used to restart the device</summary>
		private System.Windows.Forms.Button rstbtn;
		
		/// <summary>Timer used to wait for the device to come back up</summary>
		private System.Timers.Timer WaitRstTmr;

		/// <summary>Cancel button closes the form without a reset</summary>
		private System.Windows.Forms.Button Cnclbtn;

		/// <summary>
		/// Wraps the label and two buttons so they can have a border.
		/// The label and buttons have a transparent style so that the border is
		/// visible, rather than panel1 also buing transparent.
		/// </summary>
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>Indicates if the device was restarted</summary>
		public bool beenreset;

		/// <summary>The UD object for the device being reset if it is a UE9</summary>
		private UE9 ue9Dev;

		/// <summary>The UD object for the device being reset if it is a U3</summary>
		private U3 u3Dev;

		/// <summary>The UD object for the device being reset if it is a U6</summary>
		private U6 u6Dev;

		/// <summary>The device type of the device being reset</summary>
		private double prodID;

		/// <summary>Stores a string indicating an error if there is one</summary>
		public string error;
		/// <summary>
		/// The handle and serial number are copied from the device object here, so performReset can
		/// work the same way for all three device types.
		/// </summary>
		private int ljhandle;
		private double sernum;


		/// <summary>
		/// The constructor to be called when a UE9 needs to be reset
		/// </summary>
		/// <param name="dev">The UD object for the device being reset if it is a UE9</param>
		public Reset(UE9 dev)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Get rid of ugly flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

			// Only the field for the matching device type is set. WaitRstTmr_Elapsed reads it
			// based on prodID, so prodID and the non-null device field must always agree.
			ue9Dev = dev;
			u3Dev = null;
			u6Dev = null;
			this.prodID = (double)LJUD.DEVICE.UE9;
			this.ljhandle = dev.ljhandle;
			this.sernum = dev.sernum;
			this.error = "";
		}

		/// <summary>
		/// The constructor to be called when a U3 needs to be reset
		/// </summary>
		/// <param name="dev">The UD object for the device being reset if it is a U3</param>
		public Reset(U3 dev)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Get rid of ugly flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

			ue9Dev = null;
			u3Dev = dev;
			u6Dev = null;
			this.prodID = (double)LJUD.DEVICE.U3;
			this.ljhandle = dev.ljhandle;
			this.sernum = dev.serialnumber;
			this.error = "";
			// Normal restarts taks less than 1 second, but to be safe we wait 5.

			WaitRstTmr.Interval = 5000;
		}		
		
		/// <summary>
		/// The constructor to be called when a U6 needs to be reset
		/// </summary>
		/// <param name="dev">The LabJackUD.U6 object of the device to reset</param>
		public Reset(U6 dev)
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

			// The U6 keeps the 2000 ms wait set in InitializeComponent, and so does the UE9. Only
			// the U3 constructor raises it to 5000 ms.
			ue9Dev = null;
			u3Dev = null;
			u6Dev = dev;
			prodID = (double)LJUD.DEVICE.U6;
			this.ljhandle = dev.ljhandle;
			this.sernum = dev.serialnumber;
			error = "";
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reset));
			this.label1 = new System.Windows.Forms.Label();
			this.Cnclbtn = new System.Windows.Forms.Button();
			this.rstbtn = new System.Windows.Forms.Button();
			this.WaitRstTmr = new System.Timers.Timer();
			this.panel1 = new System.Windows.Forms.Panel();

			((System.ComponentModel.ISupportInitialize)(this.WaitRstTmr)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			//
			//label1
			//
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "Must reset the device for all changes to take effect";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//
			// Cnclbtn
			//
			this.Cnclbtn.BackColor = System.Drawing.Color.Gray;
			this.Cnclbtn.ForeColor = System.Drawing.Color.White;
			this.Cnclbtn.Location = new System.Drawing.Point(184, 72);
			this.Cnclbtn.Name = "Cnclbtn";
			this.Cnclbtn.Size = new System.Drawing.Size(75, 23);
			this.Cnclbtn.TabIndex = 4;
			this.Cnclbtn.Text = "Cancel";
			this.Cnclbtn.UseVisualStyleBackColor = false;
			this.Cnclbtn.Click += new System.EventHandler(this.Cancel_Click);

			//
			//rstbtn
			//
			this.rstbtn.BackColor = System.Drawing.Color.Gray;
			this.rstbtn.ForeColor = System.Drawing.Color.White;
			this.rstbtn.Location = new System.Drawing.Point(48, 72);
			this.rstbtn.Name = "rstbtn";
			this.rstbtn.Size = new System.Drawing.Size(75, 23);
			this.rstbtn.TabIndex = 3;
			this.rstbtn.Text = "Reset";
			this.rstbtn.UseVisualStyleBackColor = false;
			this.rstbtn.Click += new System.EventHandler(this.rstbtn_Click);

			//
			//WaitRstTmr
			//			
			this.WaitRstTmr.AutoReset = false;
			this.WaitRstTmr.Interval = 2000;
			this.WaitRstTmr.SynchronizingObject = this;
			this.WaitRstTmr.Elapsed += new System.Timers.ElapsedEventHandler(this.WaitRstTmr_Elapsed);

			//
			//panel1
			//
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.Cnclbtn);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.rstbtn);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 120);
			this.panel1.TabIndex = 5;

			//
			// Restart Form
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(329, 138);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Reset";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reset Device";
			((System.ComponentModel.ISupportInitialize)(this.WaitRstTmr)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Restarts the device and resets the buttons and label on the form
		/// </summary>
		private void rstbtn_Click(object sender, System.EventArgs e)
		{
			performReset();
		}
		
		/// <summary>
		/// Resets the device and resets the buttons and label on the form
		/// </summary>
		private void performReset()
		{
			// If prodID matches none of the three types, the label is cleared instead of showing a
			// wait message.
			string waitResetString = "";
			
			// Set message to indicate the type of device that is being reset
			if(this.prodID == (double)LJUD.DEVICE.UE9)
			{
				waitResetString = "Please wait for the UE9 to reset...";
			}
			if(this.prodID == (double)LJUD.DEVICE.U3)
			{
				waitResetString = "Please wait for the U3 to reset...";
			}
			if(this.prodID == (double)LJUD.DEVICE.U6)
			{
				waitResetString = "Please wait for the U6 to reset...";
			}

			// Reset the device.
			try
			{
				// The old handle is used only to send the reset. The device is reopened later, and
				// the new handle is written back into the device object.
				LJUD.ResetLabJack(this.ljhandle);
			}
			catch(Exception er)
			{
				Console.WriteLine("Reset - rstbtn_Click - sernum = " + this.sernum + ", reset : " + er.ToString());
				this.error = er.ToString();
				// If the reset fails, the form closes with beenreset still false and the exception
				// text left in error. The timer is never started, so no reopen is attempted.
				this.Close();
				return;
			}

			// Reset the form so that we can make the user wait for the device to restart.
			try
			{
				// The timer has AutoReset off, so it fires once. Its SynchronizingObject is this
				// form, so Elapsed runs on the UI thread and can touch controls and close the
				// form.
				this.WaitRstTmr.Start();
				this.rstbtn.Enabled = false;
				this.Cnclbtn.Enabled = false;
				this.label1.Text = waitResetString;
				// Set only after ResetLabJack returned without throwing. Callers can read it after
				// the dialog closes.
				this.beenreset = true;	// Flag that the device was reset.
			}
			catch(Exception er)
			{
				Console.WriteLine("Reset - rstbtn_Click - After reset : " + er.StackTrace);
				this.error = er.ToString();
			}
		}

		/// <summary>
		/// Close the form without resetting the device
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// When the timer elapses we assume the device is back up.
		/// We open another form and try to open the device based on its serial number.
		/// 
		/// Opens another form that the user can wait on until the form is closed.
		/// When the device comes back up then it is opened and then the wait form is closed. 
		/// This was implemented because LabJackUD.dll takes a couple of seconds longer than this 
		/// app to figure out that the device is back online.  This worked better than using 
		/// a message box because you don't have to click ok.  OK does show the form bu if you 
		/// just wait a second then the device will be detected.
		/// </summary>
		private void WaitRstTmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Show a form.  The user is told to wait.
			try
			{
				BeenReset br = new BeenReset();
				br.Owner = this.Owner;
				// This call is modal and blocks until the BeenReset form closes. That gives the
				// driver extra time to see the device again before the reopen below.
				br.ShowDialog();
			}
			catch(Exception er)
			{
				Console.WriteLine("Reset - WaitRstTmr_Elapsed - Before open : " + er.StackTrace);
				this.error = er.ToString();
			}

			// Open the LabJack device based on type and connection type.
			try
			{
				if(this.prodID == (double)LJUD.DEVICE.UE9)
				{
					// For Ethernet, the UE9 is reopened by its IP address rather than by serial
					// number.
					if(ue9Dev.eth != 0.0)
					{
						string IPAddress = "";
						IPAddress += ((ue9Dev.ip >> 24) & 255) + ".";
						IPAddress += ((ue9Dev.ip >> 16) & 255) + ".";
						IPAddress += ((ue9Dev.ip >> 8) & 255) + ".";
						IPAddress += (ue9Dev.ip & 255);
						LJUD.OpenLabJack((LJUD.DEVICE)this.prodID, LJUD.CONNECTION.ETHERNET, IPAddress, false, ref ue9Dev.ljhandle);
					}
					// This is a separate if, not an else. When both eth and usb are nonzero, the
					// USB open runs second and its handle replaces the Ethernet one.
					if(ue9Dev.usb != 0.0)
					{
						// Converting to Int64 first removes any fractional or exponent formatting
						// from the double serial number before it is passed as a string.
						LJUD.OpenLabJack((LJUD.DEVICE)this.prodID, LJUD.CONNECTION.USB, Convert.ToInt64(ue9Dev.sernum).ToString(), false, ref ue9Dev.ljhandle);
					}
				}
				if(this.prodID == (double)LJUD.DEVICE.U3)
				{
					LJUD.OpenLabJack((LJUD.DEVICE)this.prodID, LJUD.CONNECTION.USB, Convert.ToInt64(u3Dev.serialnumber).ToString(), false, ref u3Dev.ljhandle);
				}
				if(this.prodID == (double)LJUD.DEVICE.U6)
				{
					LJUD.OpenLabJack((LJUD.DEVICE)this.prodID, LJUD.CONNECTION.USB, Convert.ToInt64(u6Dev.serialnumber).ToString(), false, ref u6Dev.ljhandle);
				}
			}
			catch(Exception er)
			{
				Console.WriteLine("Reset - WaitRstTmr_Elapsed - Open Exception : " + er.StackTrace);
				// A failed reopen is recorded in error, but the form still closes below. Callers
				// must check error as well as beenreset.
				this.error = er.ToString();
			}

			// Close this form
			try
			{
				// Close runs whether or not the wait form or the reopen succeeded.
				this.Close();
			}
			catch(Exception er)
			{
				Console.WriteLine("Reset - WaitRstTmr_Elapsed - form close : " + er.StackTrace);
				this.error = er.ToString();
			}
		}
	}
}
