/*
 * Shows one U3's identity and versions, lets the user change its local ID, and opens the reset,
 * defaults and test windows. setDevice takes the live U3 and builds a second copy, u3Display, to
 * hold edits. Write Values validates the text box into that copy; after the user confirms, a
 * background thread writes only the differing fields, reads the device back and rebuilds the copy.
 * The shared error and message fields decide what mesRBox shows, and setMesRBox and setPanelError
 * move themselves onto the UI thread so worker threads may call them.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using LabJack;
using LabJack.LabJackUD;

namespace MiraTix
{
	public class U3ConfigPanel : UserControl
	{
        /// <summary>
        /// Hardware versions accepted by isKnownU3, compared at two decimals: the revisions the
        /// U3 test and defaults windows handle (1.20 and below with halved timer clocks, 1.21 with
        /// the first watchdog, 1.30 with the new defaults layout).
        /// </summary>
        public static double[] knownU3HW = {1.20, 1.21, 1.30};

        Panel U3Panel;
        private System.ComponentModel.Container components = null;
        private RichTextBox mesRBox;
        private Button defaultsbtn;
        private Button resButton;
        private Button wValButton;
        private Button refButton;
        private Button testButton;
        private Label serNumLabel;
        private Label label3;
        private Label label2;
        private TextBox locIDBox;
        private Label label5;
        private Label hwLabel;
        private Label fwLabel;
        private Label blLabel;
        private Label label6;
        private Label label4;
        private Label U3Label;
        private LinkLabel softwareoptLink;
        private LinkLabel datasheetLink;
        private LinkLabel quickstartLink;

        /// <summary>
        /// The live device; its handle is used for every driver call the panel makes.
        /// </summary>
        public U3 u3Dev;
        /// <summary>
        /// Edited copy, rebuilt by setDevice and after each write; only its localid is changed
        /// through the panel.
        /// </summary>
        public U3 u3Display;
        /// <summary>
        /// Set when the panel is disabled by an error or a disallowed connection; while it is set,
        /// checkNewFWOnline does not replace the message.
        /// </summary>
        bool error;
        /// <summary>
        /// Text from setDevice's initMessage that setMesRBox puts before every text it shows.
        /// </summary>
        string message;
        bool onlineEnabled = true;

        /// <summary>
        /// Used to re-enter the two methods through BeginInvoke when they are called off the UI
        /// thread.
        /// </summary>
        delegate void setMesRBoxDelegate(string text, Color textColor);
        delegate void setPanelErrorDelegate(string titleText, string errorText);

		public U3ConfigPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            error = false;
            message = "";
            // message was just emptied, so this clears the box with nothing prefixed.
            setMesRBox("", Color.Black);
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
            this.U3Panel = new System.Windows.Forms.Panel();
            this.serNumLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.locIDBox = new System.Windows.Forms.TextBox();
            this.U3Label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.hwLabel = new System.Windows.Forms.Label();
            this.fwLabel = new System.Windows.Forms.Label();
            this.blLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mesRBox = new System.Windows.Forms.RichTextBox();
            this.defaultsbtn = new System.Windows.Forms.Button();
            this.resButton = new System.Windows.Forms.Button();
            this.wValButton = new System.Windows.Forms.Button();
            this.refButton = new System.Windows.Forms.Button();
            this.testButton = new System.Windows.Forms.Button();
            this.softwareoptLink = new System.Windows.Forms.LinkLabel();
            this.datasheetLink = new System.Windows.Forms.LinkLabel();
            this.quickstartLink = new System.Windows.Forms.LinkLabel();
            this.U3Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // U3Panel
            // 
            this.U3Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.U3Panel.Controls.Add(this.softwareoptLink);
            this.U3Panel.Controls.Add(this.datasheetLink);
            this.U3Panel.Controls.Add(this.quickstartLink);
            this.U3Panel.Controls.Add(this.serNumLabel);
            this.U3Panel.Controls.Add(this.label3);
            this.U3Panel.Controls.Add(this.label2);
            this.U3Panel.Controls.Add(this.locIDBox);
            this.U3Panel.Controls.Add(this.U3Label);
            this.U3Panel.Controls.Add(this.label5);
            this.U3Panel.Controls.Add(this.hwLabel);
            this.U3Panel.Controls.Add(this.fwLabel);
            this.U3Panel.Controls.Add(this.blLabel);
            this.U3Panel.Controls.Add(this.label6);
            this.U3Panel.Controls.Add(this.label4);
            this.U3Panel.Controls.Add(this.mesRBox);
            this.U3Panel.Controls.Add(this.defaultsbtn);
            this.U3Panel.Controls.Add(this.resButton);
            this.U3Panel.Controls.Add(this.wValButton);
            this.U3Panel.Controls.Add(this.refButton);
            this.U3Panel.Controls.Add(this.testButton);
            this.U3Panel.Location = new System.Drawing.Point(0, 0);
            this.U3Panel.Name = "U3Panel";
            this.U3Panel.Size = new System.Drawing.Size(480, 400);
            this.U3Panel.TabIndex = 2;
            // 
            // serNumLabel
            // 
            this.serNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.serNumLabel.Location = new System.Drawing.Point(352, 16);
            this.serNumLabel.Name = "serNumLabel";
            this.serNumLabel.Size = new System.Drawing.Size(112, 25);
            this.serNumLabel.TabIndex = 64;
            this.serNumLabel.Text = "000000000";
            this.serNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(218, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 25);
            this.label3.TabIndex = 62;
            this.label3.Text = "Serial Number:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(32, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 20);
            this.label2.TabIndex = 61;
            this.label2.Text = "Local ID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // locIDBox
            // 
            this.locIDBox.Location = new System.Drawing.Point(171, 123);
            this.locIDBox.Name = "locIDBox";
            this.locIDBox.Size = new System.Drawing.Size(56, 20);
            this.locIDBox.TabIndex = 65;
            this.locIDBox.Text = "0";
            // 
            // U3Label
            // 
            this.U3Label.BackColor = System.Drawing.Color.Transparent;
            this.U3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.U3Label.ForeColor = System.Drawing.Color.Red;
            this.U3Label.Location = new System.Drawing.Point(32, 16);
            this.U3Label.Name = "U3Label";
            this.U3Label.Size = new System.Drawing.Size(168, 25);
            this.U3Label.TabIndex = 60;
            this.U3Label.Text = "U3 - USB";
            this.U3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(35, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 20);
            this.label5.TabIndex = 66;
            this.label5.Text = "Bootloader Version:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hwLabel
            // 
            this.hwLabel.BackColor = System.Drawing.Color.Transparent;
            this.hwLabel.ForeColor = System.Drawing.Color.Black;
            this.hwLabel.Location = new System.Drawing.Point(171, 195);
            this.hwLabel.Name = "hwLabel";
            this.hwLabel.Size = new System.Drawing.Size(48, 20);
            this.hwLabel.TabIndex = 70;
            this.hwLabel.Text = "0.000";
            this.hwLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fwLabel
            // 
            this.fwLabel.BackColor = System.Drawing.Color.Transparent;
            this.fwLabel.ForeColor = System.Drawing.Color.Black;
            this.fwLabel.Location = new System.Drawing.Point(171, 147);
            this.fwLabel.Name = "fwLabel";
            this.fwLabel.Size = new System.Drawing.Size(48, 20);
            this.fwLabel.TabIndex = 68;
            this.fwLabel.Text = "0.000";
            this.fwLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // blLabel
            // 
            this.blLabel.BackColor = System.Drawing.Color.Transparent;
            this.blLabel.ForeColor = System.Drawing.Color.Black;
            this.blLabel.Location = new System.Drawing.Point(171, 171);
            this.blLabel.Name = "blLabel";
            this.blLabel.Size = new System.Drawing.Size(48, 20);
            this.blLabel.TabIndex = 69;
            this.blLabel.Text = "0.000";
            this.blLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(35, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 20);
            this.label6.TabIndex = 67;
            this.label6.Text = "Hardware Version:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(35, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 20);
            this.label4.TabIndex = 63;
            this.label4.Text = "Firmware Version:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mesRBox
            // 
            this.mesRBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.mesRBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mesRBox.Location = new System.Drawing.Point(32, 264);
            this.mesRBox.Name = "mesRBox";
            this.mesRBox.ReadOnly = true;
            this.mesRBox.Size = new System.Drawing.Size(416, 56);
            this.mesRBox.TabIndex = 59;
            this.mesRBox.TabStop = false;
            this.mesRBox.Text = "";
            this.mesRBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.mesRBox_LinkClicked);
            // 
            // defaultsbtn
            // 
            this.defaultsbtn.BackColor = System.Drawing.Color.Gray;
            this.defaultsbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.defaultsbtn.ForeColor = System.Drawing.Color.White;
            this.defaultsbtn.Location = new System.Drawing.Point(48, 360);
            this.defaultsbtn.Name = "defaultsbtn";
            this.defaultsbtn.Size = new System.Drawing.Size(120, 23);
            this.defaultsbtn.TabIndex = 56;
            this.defaultsbtn.Text = "Config. Defaults";
            this.defaultsbtn.UseVisualStyleBackColor = false;
            this.defaultsbtn.Click += new System.EventHandler(this.defaultsbtn_Click);
            // 
            // resButton
            // 
            this.resButton.BackColor = System.Drawing.Color.Gray;
            this.resButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resButton.ForeColor = System.Drawing.Color.White;
            this.resButton.Location = new System.Drawing.Point(192, 360);
            this.resButton.Name = "resButton";
            this.resButton.Size = new System.Drawing.Size(104, 23);
            this.resButton.TabIndex = 57;
            this.resButton.Text = "Reset";
            this.resButton.UseVisualStyleBackColor = false;
            this.resButton.Click += new System.EventHandler(this.resButton_Click);
            // 
            // wValButton
            // 
            this.wValButton.BackColor = System.Drawing.Color.Gray;
            this.wValButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.wValButton.ForeColor = System.Drawing.Color.White;
            this.wValButton.Location = new System.Drawing.Point(192, 328);
            this.wValButton.Name = "wValButton";
            this.wValButton.Size = new System.Drawing.Size(104, 23);
            this.wValButton.TabIndex = 55;
            this.wValButton.Text = "Write Values";
            this.wValButton.UseVisualStyleBackColor = false;
            this.wValButton.Click += new System.EventHandler(this.wValButton_Click);
            // 
            // refButton
            // 
            this.refButton.BackColor = System.Drawing.Color.Gray;
            this.refButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.refButton.ForeColor = System.Drawing.Color.White;
            this.refButton.Location = new System.Drawing.Point(48, 328);
            this.refButton.Name = "refButton";
            this.refButton.Size = new System.Drawing.Size(120, 23);
            this.refButton.TabIndex = 54;
            this.refButton.Text = "Refresh";
            this.refButton.UseVisualStyleBackColor = false;
            this.refButton.Click += new System.EventHandler(this.refButton_Click);
            // 
            // testButton
            // 
            this.testButton.BackColor = System.Drawing.Color.Gray;
            this.testButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.testButton.ForeColor = System.Drawing.Color.White;
            this.testButton.Location = new System.Drawing.Point(320, 360);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(104, 23);
            this.testButton.TabIndex = 58;
            this.testButton.Text = "Test";
            this.testButton.UseVisualStyleBackColor = false;
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // softwareoptLink
            // 
            this.softwareoptLink.Location = new System.Drawing.Point(275, 177);
            this.softwareoptLink.Name = "softwareoptLink";
            this.softwareoptLink.Size = new System.Drawing.Size(149, 24);
            this.softwareoptLink.TabIndex = 73;
            this.softwareoptLink.TabStop = true;
            this.softwareoptLink.Text = "Software Options";
            this.softwareoptLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.softwareoptLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.softwareoptLink_LinkClicked);
            // 
            // datasheetLink
            // 
            this.datasheetLink.Location = new System.Drawing.Point(275, 153);
            this.datasheetLink.Name = "datasheetLink";
            this.datasheetLink.Size = new System.Drawing.Size(149, 24);
            this.datasheetLink.TabIndex = 72;
            this.datasheetLink.TabStop = true;
            this.datasheetLink.Text = "Datasheet";
            this.datasheetLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.datasheetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.datasheetLink_LinkClicked);
            // 
            // quickstartLink
            // 
            this.quickstartLink.Location = new System.Drawing.Point(275, 129);
            this.quickstartLink.Name = "quickstartLink";
            this.quickstartLink.Size = new System.Drawing.Size(149, 24);
            this.quickstartLink.TabIndex = 71;
            this.quickstartLink.TabStop = true;
            this.quickstartLink.Text = "Quickstart";
            this.quickstartLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quickstartLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickstartLink_LinkClicked);
            // 
            // U3ConfigPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.U3Panel);
            this.Name = "U3ConfigPanel";
            this.Size = new System.Drawing.Size(480, 400);
            this.U3Panel.ResumeLayout(false);
            this.U3Panel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// setDevice sets the device info used in the ControlPanel.
        /// Also sets the use of allowChange to disable changes on the panel if a connection
        ///  other than the one it was originally located on were used.
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="allowChange"></param>
        public void setDevice(U3 dev, bool allowChange, string initMessage, bool onlineEnable)
        {
            u3Dev = dev;
            // A second U3 built from u3Dev holds the edited values. Writes are decided by
            // comparing it with u3Dev.
            u3Display = new U3(u3Dev);

            U3Panel.Visible = true;
            
            // The fields are filled before the version check, so the numbers are shown even when
            // the hardware is rejected.
            getU3Info();

            // These are set before any setMesRBox call or thread start below, since both read
            // them.
            message = initMessage;
            onlineEnabled = onlineEnable;

            if(isKnownU3(u3Dev.hardwareversion))
            {
                error = false;
                if(allowChange)
                {
                    setMesRBox("", Color.Black);
                    setEnabled(true);
                }
                else
                {
                    setEnabled(false);
                    setMesRBox("Select the " +
                        "USB connection type to make changes", Color.Red);
                    // Setting error here also stops the firmware check below from starting.
                    error = true;
                }

                if(u3Dev.highVoltage)
                {
                    U3Label.Text = "U3-HV - USB";
                }
                else
                {
                    U3Label.Text = "U3 - USB";
                }

                if(!error && onlineEnabled)
                {
                    //Check online for the latest fw version
                    Thread thread = new Thread(new ThreadStart(checkNewFWOnline));
                    // The web request runs off the UI thread; its results come back through
                    // setMesRBox, which passes them to the UI thread.
                    thread.Start();
                }
            }
            else
            {
                string errText = "";
                error = true;
                setEnabled(false);
                U3Label.Text = "U3 - USB";

                // Unknown versions below 200 are read as newer hardware, and 200 or above as an
                // invalid number. For example, 1.40 gets the driver advice and 250 the
                // invalid-number text.
                if (u3Dev.hardwareversion < 200)
                {
                    errText = "Unrecognized U3 hardware.";
                    try
                    {
                        if(onlineEnabled)
                        {
                            // A newer online driver is taken to possibly know this hardware. If
                            // either version lookup throws, the catch below gives the offline
                            // advice instead.
                            if(UDInfo.getOnlineVersion() > UDInfo.getInstalledVersion())
                            {
                                errText += "  Please download the latest UD driver to get the " +
                                    "latest version of MiraTix.";
                            }
                            else
                            {
                                errText += "  Please contact Vendor Instruments at " +
                                    "https://vendor.example/contact for assistance.";
                            }
                        }
                        else
                        {
                            errText += "  Please check online and download the latest UD driver " +
                                "for the latest version of MiraTix.";
                        }
                    }
                    catch
                    {
                        errText += "  Please check online and download the latest UD driver for the " +
                            "latest version of MiraTix.";
                    }
                }
                else
                {
                    errText = "Invalid U3 hardware number.  Please contact Vendor Instruments at" +
                        " https://vendor.example/contact for assistance.";
                }
                setMesRBox(errText, Color.Black);
            }
        }

        /// <summary>
        /// Tests a hardware version against known hardware versions.
        /// <para>Returns:</para>
        /// <para>    true if the hardware version is known.  false otherwise.</para>
        /// </summary>
        /// <param name="hardwareVersion">the hardware version to be checked</param>
        public bool isKnownU3(double hardwareVersion)
        {
            foreach (double hwVers in knownU3HW)
            {
                // Both sides are formatted to two decimals in the same culture, so 1.301 becomes
                // "1.30" and matches 1.30, while 1.31 does not.
                if (String.Format("{0:f2}", hwVers) == String.Format("{0:f2}", hardwareVersion))
                {
                    return true;
                }
            }
            // No match gives false, which setDevice treats as unrecognized hardware.
            return false;
        }

        /// <summary>
        /// getU3Info displays all the device info from the device object.
        /// </summary>
        public void getU3Info()
        {
            // The local ID is cast to int and the serial to long so they show without decimals;
            // versions show three decimals, so 1.3 becomes "1.300".
            locIDBox.Text = ((int)u3Dev.localid).ToString();
            fwLabel.Text = String.Format("{0:f3}", u3Dev.firmwareversion);
            fwLabel.ForeColor = Color.Black;
            blLabel.Text = String.Format("{0:f3}", u3Dev.bootloaderversion);
            hwLabel.Text = String.Format("{0:f3}", u3Dev.hardwareversion);
            serNumLabel.Text = ((long)u3Dev.serialnumber).ToString();
        }

        /// <summary>
        /// setEnabled enables and disables the changeable components of the panel.
        /// </summary>
        /// <param name="enable"></param>
        private void setEnabled(bool enable)
        {
            // Every control that sends to the device or opens a device window is switched
            // together, while the web links stay usable.
            wValButton.Enabled = enable;
            refButton.Enabled = enable;
            resButton.Enabled = enable;
            defaultsbtn.Enabled = enable;
            testButton.Enabled = enable;

            locIDBox.Enabled = enable;
        }

        /// <summary>
        /// updateDisplayDevice checks the local ID text box and, when it holds a valid local ID,
        /// copies it into the display device.
        /// </summary>
        /// <returns>Returns true if local ID was valid.  Returns false if Local ID was not valid.</returns>
        private bool updateDisplayDevice()
        {
            // Format and range are both checked here, on the UI thread, before the user is asked
            // to confirm, so a bad value shows its error and nothing is sent to the device.
            if(!ValidateChanges())
            {
                return false;
            }
            // ValidateChanges has already checked that the text parses as a uint no greater than
            // 255, so this parse does not throw.
            u3Display.localid = uint.Parse(locIDBox.Text);
            return true;
        }

        /// <summary>
        /// ValidateLocalID checks the local ID text box and sees if a valid local ID has been entered.
        /// </summary>
        /// <returns>Returns true if local ID was valid.  False if it was invalid.</returns>
        private bool ValidateLocalID()
        {
            uint localID;
            try
            {
                // uint.Parse rejects empty text, signs and non-digits.
                localID = uint.Parse(locIDBox.Text);
            }
            catch
            {
                new ErrorForm("Local ID Error", "Invalid Local ID format").ShowDialog();
                return false;
            }
            // The local ID must fit in 0-255, so 300 is rejected before anything is sent to the
            // device.
            if(localID > 255)
            {
                new ErrorForm("Local ID Error","Invalid local ID value").ShowDialog();
                return false;                
            } //Entered info is ok
            return true;
        }

        /// <summary>
        /// ValidateChanges checks to see if all items in the display are properly formatted.
        /// </summary>
        /// <returns>Returns true if all items are properly formatted and it is okay to send them.
        /// Returns false if there is a problem.</returns>
        private bool ValidateChanges()
        {
            // The local ID is the only editable value, so validating it covers the whole panel.
            return ValidateLocalID();
        }

        /// <summary>
        /// makeChanges takes all the settings in the displayU3 and writes them to
        /// the real device on the panel.  Run on its own thread.
        /// </summary>
        private void makeChanges()
        {
            // If this stays 0, nothing is sent and no notice is shown, but the device is still
            // read back.
            int numAdded = 0;

            //Add all the changed fields to the request
            if(u3Display.localid != u3Dev.localid)
            {
                // The local ID is queued only when it differs from the live device's value.
                LJUD.AddRequest(u3Dev.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, 
                    u3Display.localid, 0, 0);
                numAdded++;
            }
            
            //Go and get the new info back
            LJUD.IO lnIOType = 0;
            LJUD.CHANNEL lChannel = 0;
            int lCall = 0;
            double lValue = 0;
            double dummyDouble = 0;
            if(numAdded > 0)
            {
                try
                {
                    LJUD.GoOne(u3Dev.ljhandle);
                    LJUD.GetFirstResult(u3Dev.ljhandle, ref lnIOType, ref lChannel, ref lValue, ref lCall, ref dummyDouble);

                    //Get extra results until the driver reports there are no more
                    while(true)
                    {
                        // The loop ends only through the exception. NO_MORE_DATA_AVAILABLE marks
                        // the end of the result list and falls through to the read-back; any other
                        // driver error is shown through setPanelError and the method returns
                        // without reading the device back.
                        LJUD.GetNextResult(u3Dev.ljhandle, ref lnIOType, ref lChannel, ref lValue, ref lCall, ref dummyDouble); 
                    }
                }
                catch(LabJackUDException e)
                {                   
                    if(e.LJUDError != LJUD.ERROR.NO_MORE_DATA_AVAILABLE)
                    {
                        setPanelError("Error When Making Changes", e.ToString());
                        return;
                    }
                }
            }

            try
            {
                //Get new info from real device and copy to the display device
                u3Dev.u3Config();
            }
            catch(LabJackUDException e)
            {
                setPanelError("Error Getting U3 Info", e.ToString());
                return;
            }

            // Rebuilt after the read-back so u3Display equals u3Dev again and a later Write Values
            // starts from no difference.
            u3Display = new U3(u3Dev);

            // The read-back values and the notice are shown on the UI thread. Invoke waits until
            // the notice is closed.
            Invoke(new MethodInvoker(delegate
                                         {
                                             getU3Info();
                                             if(numAdded > 0)
                                             {
                                                 ChangesMade cm = new ChangesMade();
                                                 cm.ShowDialog();
                                             }
                                         }));
        }

        /// <summary>
        /// checkNewFWOnline checks to see if there is a new firmware version available.
        /// If there is a new version available, the user is notified.
        /// </summary>
        private void checkNewFWOnline()
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
                setMesRBox("Checking if new firmware is available.", Color.Black);
                double newVersion = 0.0;
                string verURL = "";
                // Rounding to two decimals means an installed 1.4599 counts as 1.46, so it is not
                // reported as older than an online 1.46.
                double versionDouble = Math.Round(u3Dev.firmwareversion, 2);

                // The base address comes from the VersionFilesUrl key in the application's
                // appSettings.
                verURL = ConfigurationManager.AppSettings["VersionFilesUrl"] + "U3firmware.txt";
                
                WebClient wClient = new WebClient();
                Stream stream = wClient.OpenRead(verURL);
                StreamReader sr = new StreamReader(stream);
                newVersion = Convert.ToDouble(sr.ReadToEnd());
                stream.Close();

                // error is read again after the download, since the panel may have entered an
                // error state while it ran.
                if(!error)
                {
                    if(newVersion > versionDouble)
                    {
                        setMesRBox("A newer firmware version is available online.  To upgrade, please close" +
                            " MiraTix and run VelleTor.", Color.Red);
                    }
                    else
                    {
                        setMesRBox("Firmware is up to date.", Color.Black);
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure, such as no connection or text that will not parse, is written only
                // to the console, and the checking notice is cleared, leaving just the message
                // prefix.
                Console.WriteLine(e.ToString());
                setMesRBox("", Color.Black);
            }
        }

        /// <summary>
        /// Returns a string for the error when reading info text.
        /// </summary>
        /// <returns></returns>
        private string getErrText()
        {
            return "Error detected.  Please check that your U3 is connected and powered, " +
                "then search for devices.";
        }

        /// <summary>
        /// Display an error.  Also call this function to force a refresh of panel error info.
        /// </summary>
        /// <param name="titleText"></param>
        /// <param name="errorText"></param>
        private void setPanelError(string titleText, string errorText)
        {
            if(InvokeRequired)
            {
                Object[] args = { titleText, errorText };
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // worker thread does not wait for the dialog.
                BeginInvoke(new setPanelErrorDelegate(setPanelError), args);
                return;
            }

            ErrorForm err = new ErrorForm(titleText, errorText);
            err.Owner = FindForm();
            err.ShowDialog();
            // After the dialog closes, the panel is locked and error is latched; only a later
            // setDevice clears error and re-enables the controls.
            setEnabled(false);
            error = true;
            setMesRBox(getErrText(), Color.Red);
        }

        /// <summary>
        /// Sets the text and color of the displayed error message.  No error parameter.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="textColor"></param>
        private void setMesRBox(string text, Color textColor)
        {
            // Exceptions from updating the box are written to the console and not passed to the
            // caller.
            try
            {
                if (InvokeRequired)
                {
                    Object[] args = { text, textColor };
                    BeginInvoke(new setMesRBoxDelegate(setMesRBox), args);
                    return;
                }

                // With message "Note" and text "Firmware is up to date.", the box shows Note, a
                // blank line, then the text; an empty message shows the text alone.
                mesRBox.Text = (message != "" ? message + "\n\n" : "") + text;
                mesRBox.ForeColor = textColor;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void resButton_Click(object sender, EventArgs e)
        {
            Reset reset = new Reset(u3Dev);
            reset.Owner = FindForm();
            reset.ShowDialog();
            // Reset reports failure through its error string rather than an exception; a non-empty
            // string locks the panel.
            if(reset.error != "")
            {
                setPanelError("Error During Reset", reset.error);
            }
        }

        private void refButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Get current info from device and reset all display items
                u3Dev.u3Config();
            }
            catch(Exception ex)
            {
                setPanelError("Error Getting U3 Info", ex.ToString());
                return;
            }

            // allowChange is passed as true, so this rebuilds u3Display and reruns the version
            // check and the firmware check.
            setDevice(u3Dev, true, message, onlineEnabled);
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            try
            {
                U3TestForm testForm = new U3TestForm(u3Dev, u3Dev.hardwareversion, u3Dev.highVoltage);
                testForm.Owner = FindForm();
                testForm.ShowDialog();
            }
            catch(Exception f)
            {
                ErrorForm errF = new ErrorForm("Error in test window", f.ToString());
                errF.ShowDialog();
            }
        }

        private void wValButton_Click(object sender, EventArgs e)
        {
            // Invalid input stops here; validation has already shown its error dialog.
            if(!updateDisplayDevice())
            {
                return;
            }

            // When the local ID is unchanged, nothing is shown and nothing is written.
            if(u3Dev.localid != u3Display.localid)
            {
                AcceptChanges a = new AcceptChanges();
                a.Owner = FindForm();
                a.ShowDialog();
                if(a.change)
                {
                    Thread makeChangeThr = new Thread(
                        new ThreadStart(makeChanges));
                    // As a background thread it does not keep the process alive; makeChanges
                    // returns to the UI thread itself through Invoke.
                    makeChangeThr.IsBackground = true;
                    makeChangeThr.Start();
                }
                else
                {
                    // Declining reloads the panel from u3Dev, which puts the stored local ID back
                    // into the text box.
                    setDevice(u3Dev, true, message, onlineEnabled);
                }
            }
        }

        private void defaultsbtn_Click(object sender, EventArgs e)
        {
            U3DefaultsForm defF = new U3DefaultsForm(u3Dev.ljhandle, u3Dev.hardwareversion,
                u3Dev.firmwareversion, u3Dev.highVoltage);
            // The defaults form can record an error while it is being built, so that is checked
            // before it is shown, and again after it closes.
            if(defF.error != "")
            {
                setPanelError("IO Defaults Error", defF.error);
            }
            else
            {
                defF.Owner = FindForm();
                defF.ShowDialog();
                if(defF.error != "")
                {
                    setPanelError("IO Defaults Error", defF.error);
                }
            }
        }

        private void mesRBox_LinkClicked(object sender,
            LinkClickedEventArgs e)
        {
            // Addresses found in the message text go through the same online check as the fixed
            // links.
            linkLaunch(e.LinkText);
        }

        private void quickstartLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/quickstart/u3");
        }

        private void datasheetLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/datasheets/u3");
        }

        private void softwareoptLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/u3-software-options");
        }

        /// <summary>
        /// Launches the internet connection to a specified url.
        /// </summary>
        /// <param name="url"></param>
        private void linkLaunch(string url)
        {
            // The panel never disables its links, so this flag, copied in by setDevice, is the
            // only thing that stops them opening while offline.
            if(onlineEnabled)
            {
                try
                {
                    Link.launch(url);
                }
                catch(Exception e)
                {
                    ErrorForm eForm = new ErrorForm("Webpage link failed", "Could not open the webpage "
                        + url + " .\r\n\r\n"
                        + "Additional Error Information:" +
                        "\r\n\r\n" + e.ToString());
                    eForm.ShowDialog();
                }
            }
        }
    }
}
