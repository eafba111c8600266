/*
 * Shows a U6 device's local ID, firmware, bootloader and hardware versions and serial number, and
 * lets the user change the local ID, reset, test, set IO defaults and open help pages. setDevice
 * must run first: it stores the live device and an editable copy of it, fills the labels, checks
 * the hardware version and enables or locks the controls. It may also start a background check for
 * newer firmware. Write Values puts the typed local ID into the copy, asks for confirmation, then
 * runs makeChanges on a worker thread; that method sends only changed fields, re-reads the device
 * and refreshes the labels. Status text and error dialogs go through setMesRBox and setPanelError,
 * which hop back to the UI thread, and the error flag and message prefix are shared by all these
 * paths.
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
	public class U6ConfigPanel : UserControl
	{
        /// <summary>
        /// Hardware versions the panel accepts. isKnownU6 compares each entry with the device value
        /// at two decimals, so a reported 2.004 matches 2.0 but 2.01 does not.
        /// </summary>
        public static double[] knownU6HW = {2.0};

        const double MINU6FWVER = 0.0;

        Panel U6Panel;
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
        private Label U6Label;
        private LinkLabel softwareoptLink;
        private LinkLabel datasheetLink;
        private LinkLabel quickstartLink;

        /// <summary>
        /// The live device, whose handle carries every request. setDevice assigns it and refButton
        /// re-reads it in place.
        /// </summary>
        public U6 u6Dev;
        /// <summary>
        /// Edit buffer copied from u6Dev. Typed values land here first, so comparing its fields
        /// with u6Dev's shows what changed.
        /// </summary>
        public U6 u6Display;
        /// <summary>
        /// Set while the panel is locked: wrong connection, unknown hardware or a failed operation.
        /// checkNewFWOnline reads it so firmware status does not replace the lock message.
        /// </summary>
        bool error;
        /// <summary>
        /// Prefix put before every status text in mesRBox, separated by a blank line. An empty
        /// string means no prefix.
        /// </summary>
        string message;
        /// <summary>
        /// When false, the online firmware check is skipped, the unknown-hardware text asks the
        /// user to check online, and link clicks do nothing.
        /// </summary>
        bool onlineEnabled = true;

        /// <summary>
        /// setMesRBox and setPanelError hand these delegates to BeginInvoke so they can re-enter
        /// themselves on the UI thread.
        /// </summary>
        delegate void setMesRBoxDelegate(string text, Color textColor);
        delegate void setPanelErrorDelegate(string titleText, string errorText);

		public U6ConfigPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The control paints itself and does all painting during WM_PAINT, skipping the
			// separate background erase.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            error = false;
            message = "";
            // message is still empty here, so the status box starts out blank.
            setMesRBox("", Color.Black);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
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
            this.U6Panel = new System.Windows.Forms.Panel();
            this.serNumLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.locIDBox = new System.Windows.Forms.TextBox();
            this.U6Label = new System.Windows.Forms.Label();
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
            this.U6Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // U6Panel
            // 
            this.U6Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.U6Panel.Controls.Add(this.softwareoptLink);
            this.U6Panel.Controls.Add(this.datasheetLink);
            this.U6Panel.Controls.Add(this.quickstartLink);
            this.U6Panel.Controls.Add(this.serNumLabel);
            this.U6Panel.Controls.Add(this.label3);
            this.U6Panel.Controls.Add(this.label2);
            this.U6Panel.Controls.Add(this.locIDBox);
            this.U6Panel.Controls.Add(this.U6Label);
            this.U6Panel.Controls.Add(this.label5);
            this.U6Panel.Controls.Add(this.hwLabel);
            this.U6Panel.Controls.Add(this.fwLabel);
            this.U6Panel.Controls.Add(this.blLabel);
            this.U6Panel.Controls.Add(this.label6);
            this.U6Panel.Controls.Add(this.label4);
            this.U6Panel.Controls.Add(this.mesRBox);
            this.U6Panel.Controls.Add(this.defaultsbtn);
            this.U6Panel.Controls.Add(this.resButton);
            this.U6Panel.Controls.Add(this.wValButton);
            this.U6Panel.Controls.Add(this.refButton);
            this.U6Panel.Controls.Add(this.testButton);
            this.U6Panel.Location = new System.Drawing.Point(0, 0);
            this.U6Panel.Name = "U6Panel";
            this.U6Panel.Size = new System.Drawing.Size(480, 400);
            this.U6Panel.TabIndex = 2;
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
            // U6Label
            // 
            this.U6Label.BackColor = System.Drawing.Color.Transparent;
            this.U6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.U6Label.ForeColor = System.Drawing.Color.Red;
            this.U6Label.Location = new System.Drawing.Point(32, 16);
            this.U6Label.Name = "U6Label";
            this.U6Label.Size = new System.Drawing.Size(168, 25);
            this.U6Label.TabIndex = 60;
            this.U6Label.Text = "U6 - USB";
            this.U6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.testButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // U6ConfigPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.U6Panel);
            this.Name = "U6ConfigPanel";
            this.Size = new System.Drawing.Size(480, 400);
            this.U6Panel.ResumeLayout(false);
            this.U6Panel.PerformLayout();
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
        public void setDevice(U6 dev, bool allowChange, string initMessage, bool onlineEnable)
        {
            u6Dev = dev;
            // The copy starts equal to u6Dev. Edits touch only this copy until makeChanges sends
            // them.
            u6Display = new U6(u6Dev);

            U6Panel.Visible = true;
            
            // Labels are filled before any hardware check, so they show the device's values even
            // when the panel is then locked.
            getU6Info();

            // Both fields must be stored before the setMesRBox calls below, because setMesRBox
            // prepends message and the firmware check depends on onlineEnabled.
            message = initMessage;
            onlineEnabled = onlineEnable;

            if(isKnownU6(u6Dev.hardwareversion))
            {
                error = false;
                if(allowChange)
                {
                    setMesRBox("", Color.Black);
                    setEnabled(true);
                }
                else
                {
                    // On a connection that does not allow changes, the data stays visible but
                    // every editing control is disabled. Setting error also suppresses the online
                    // check.
                    setEnabled(false);
                    setMesRBox("Select the " +
                        "USB connection type to make changes", Color.Red);
                    error = true;
                }

                if(u6Dev.U6Pro)
                {
                    U6Label.Text = "U6 Pro - USB";
                }
                else
                {
                    U6Label.Text = "U6 - USB";
                }

                // The web request runs on its own thread so the UI stays responsive. It reports
                // back through setMesRBox, which marshals to the UI thread.
                if(!error && onlineEnabled)
                {
                    //Check online for the latest fw version
                    Thread thread = new Thread(new ThreadStart(checkNewFWOnline));
                    thread.Start();
                }
            }
            else
            {
                string errText = "";
                error = true;
                setEnabled(false);
                U6Label.Text = "U6 - USB";

                // Values below 200 are treated as hardware this software may not know yet, so the
                // user is advised to update the driver. 200 and above is reported as an invalid
                // number: 2.10 gets the update advice, 250 the invalid-number text.
                if (u6Dev.hardwareversion < 200)
                {
                    errText = "Unrecognized U6 hardware.";
                    try
                    {
                        if(onlineEnabled)
                        {
                            // Compares the driver version published online with the installed one.
                            // Any exception here, such as no network, falls to the catch with the
                            // generic advice.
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
                    errText = "Invalid U6 hardware number.  Please contact Vendor Instruments at" +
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
        public bool isKnownU6(double hardwareVersion)
        {
            foreach (double hwVers in knownU6HW)
            {
                // Comparing two-decimal strings avoids exact floating-point equality, so a
                // reported value such as 1.9999999 still formats as "2.00" and matches.
                if (String.Format("{0:f2}", hwVers) == String.Format("{0:f2}", hardwareVersion))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// getU6Info displays all the device info from the device object.
        /// </summary>
        public void getU6Info()
        {
            locIDBox.Text = ((int)u6Dev.localid).ToString();
            // Versions are shown with three decimals, so 1.5 appears as "1.500".
            fwLabel.Text = String.Format("{0:f3}", u6Dev.firmwareversion);
            // Puts the firmware label back to black, so no earlier colour carries over after a
            // refresh.
            fwLabel.ForeColor = Color.Black;
            blLabel.Text = String.Format("{0:f3}", u6Dev.bootloaderversion);
            hwLabel.Text = String.Format("{0:f3}", u6Dev.hardwareversion);
            serNumLabel.Text = ((long)u6Dev.serialnumber).ToString();
        }

        /// <summary>
        /// setEnabled enables and disables the changeable components of the panel.
        /// </summary>
        /// <param name="enable"></param>
        private void setEnabled(bool enable)
        {
            // Only controls that change or query the device are toggled. The three help links stay
            // active even on a locked panel.
            wValButton.Enabled = enable;
            refButton.Enabled = enable;
            resButton.Enabled = enable;
            defaultsbtn.Enabled = enable;
            testButton.Enabled = enable;

            locIDBox.Enabled = enable;
        }

        /// <summary>
        /// updateDisplayLocalID updates the local id value in the display device.
        /// </summary>
        /// <returns>Returns true if local ID was valid.  Returns false if local ID was not valid.</returns>
        private bool updateDisplayLocalID()
        {
            try
            {
                // A non-numeric, negative or too-large entry fails to parse, shows a dialog and
                // leaves u6Display.localid unchanged. The 0–255 range is not checked here.
                u6Display.localid = uint.Parse(locIDBox.Text);
            }
            catch
            {
                new ErrorForm("Local ID Error","Invalid Local ID format").ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// updateDisplayDevice updates the local id value of the display device.
        /// </summary>
        /// <returns>Returns true if local ID was valid.  Returns false if Local ID was not valid.</returns>
        private bool updateDisplayDevice()
        {
            // The local ID is the only editable field, so updating it updates the whole display
            // device.
            return updateDisplayLocalID();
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
                localID = uint.Parse(locIDBox.Text);
            }
            catch
            {
                new ErrorForm("Local ID Error", "Invalid Local ID format").ShowDialog();
                return false;
            }
            // Adds the range rule missing from updateDisplayLocalID: "300" parses but is rejected
            // here with a value error.
            if(localID < 0 || localID > 255)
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
            return ValidateLocalID();
        }

        /// <summary>
        /// makeChanges takes all the settings in the displayU6 and writes them to
        /// the real device on the panel.
        /// </summary>
        private void makeChanges()
        {
            bool needReset = false;
            // Counts queued requests. When it stays zero, nothing is sent and no ChangesMade
            // dialog is shown.
            int numAdded = 0;

            // An invalid value returns before any request is queued, so the device stays
            // untouched. The check reads the text box and shows its dialogs on the UI thread.
            if(!(bool)Invoke(new Func<bool>(ValidateChanges)))
            {
                return;
            }

            //Add all the changed fields to the request
            if(u6Display.localid != u6Dev.localid)
            {
                // Queues the new local ID on the device handle. Nothing reaches the device until
                // GoOne runs.
                LJUD.AddRequest(u6Dev.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, 
                    u6Display.localid, 0, 0);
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
                    // GoOne executes every request queued on the handle. GetFirstResult reads back
                    // the first result, and a failed request surfaces as a LabJackUDException.
                    LJUD.GoOne(u6Dev.ljhandle);
                    LJUD.GetFirstResult(u6Dev.ljhandle, ref lnIOType, ref lChannel, ref lValue, ref lCall, ref dummyDouble);

                    //Get extra results until the driver reports there are no more
                    while(true)
                    {
                        // The loop has no exit except an exception. When GetNextResult throws
                        // NO_MORE_DATA_AVAILABLE after the last result, that is the normal end,
                        // caught below.
                        LJUD.GetNextResult(u6Dev.ljhandle, ref lnIOType, ref lChannel, ref lValue, ref lCall, ref dummyDouble); 
                    }
                }
                catch(LabJackUDException e)
                {                   
                    e.ToString();
                    // Any other driver error is shown and the method returns before the re-read,
                    // so u6Display still holds the value that was not applied.
                    if(e.LJUDError != LJUD.ERROR.NO_MORE_DATA_AVAILABLE)
                    {
                        setPanelError("Error When Making Changes", e.ToString());
                        return;
                    }
                }
            }
            if(needReset)
            {
                Reset reset = new Reset(u6Dev);
                reset.Owner = FindForm();
                reset.ShowDialog();
                if(reset.error != "")
                {
                    setPanelError("Error During Reset", reset.error);
                    return;
                }
            }

            try
            {
                //Get new info from real device and copy to the display device
                u6Dev.u6Config();
            }
            catch(LabJackUDException e)
            {
                setPanelError("Error Getting U6 Info", e.ToString());
                return;
            }

            // Rebuilds the edit buffer from the fresh device data, so the next Write Values
            // compares against current values.
            u6Display = new U6(u6Dev);

            // getU6Info touches controls, so it must run on the UI thread. Invoke waits, so the
            // labels update before the ChangesMade dialog appears.
            Invoke(new MethodInvoker(getU6Info));

            if(numAdded > 0)
            {
                Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
            }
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
                // Installed firmware is rounded to two decimals before the comparison, so 1.2501
                // counts as 1.25 and equals a published 1.25.
                double versionDouble = Math.Round(u6Dev.firmwareversion, 2);

                verURL = ConfigurationManager.AppSettings["VersionFilesUrl"] + "U6firmware.txt";
                
                WebClient wClient = new WebClient();
                Stream stream = wClient.OpenRead(verURL);
                StreamReader sr = new StreamReader(stream);
                // The whole response is parsed as one number. Surrounding whitespace such as a
                // trailing newline is accepted, and any other text throws into the catch.
                newVersion = Convert.ToDouble(sr.ReadToEnd());
                stream.Close();

                // The panel may have been locked while the download ran. In that case the lock
                // message is left alone.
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
                Console.WriteLine(e.ToString());
                // Any failure, whether network or parse, clears the status text and leaves only
                // the message prefix. The user is not told the check failed.
                setMesRBox("", Color.Black);
            }
        }

        /// <summary>
        /// Returns a string for the outdated firmware message
        /// </summary>
        /// <returns></returns>
        private string getFWVersionOutDatedText()
        {
            return "Your firmware version is out of date.  To download the latest U6 firmware " +
                "updates, click on the following link: " +
                "https://vendor.example/support/firmware/u6";
        }

        /// <summary>
        /// Returns a string for the error when reading info text.
        /// </summary>
        /// <returns></returns>
        private string getErrText()
        {
            return "Error detected.  Please check that your U6 is connected and powered, " +
                "then search for devices.";
        }

        /// <summary>
        /// Display an error.  Also call this function to force a refresh of panel error info.
        /// </summary>
        /// <param name="titleText"></param>
        /// <param name="errorText"></param>
        private void setPanelError(string titleText, string errorText)
        {
            // Worker threads such as makeChanges call this. It reposts itself with BeginInvoke and
            // returns at once, so the caller does not wait for the dialog.
            if(InvokeRequired)
            {
                Object[] args = { titleText, errorText };
                BeginInvoke(new setPanelErrorDelegate(setPanelError), args);
                return;
            }

            ErrorForm err = new ErrorForm(titleText, errorText);
            err.Owner = FindForm();
            err.ShowDialog();
            // Once the dialog closes, the panel is locked: controls are disabled, error is set and
            // the status box shows the reconnect advice in red. Refresh is disabled too, so the
            // user must search for devices again.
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
            try
            {
                // Same marshalling as setPanelError. A caller on another thread returns before the
                // text is actually set.
                if (InvokeRequired)
                {
                    Object[] args = { text, textColor };
                    BeginInvoke(new setMesRBoxDelegate(setMesRBox), args);
                    return;
                }

                // With message "X" and text "Y", the box shows "X", a blank line, then "Y". The
                // colour applies to the whole box, prefix included.
                mesRBox.Text = (message != "" ? message + "\n\n" : "") + text;
                mesRBox.ForeColor = textColor;
            }
            catch (Exception e)
            {
                // Any failure while setting the text is written to the console instead of reaching
                // the caller.
                Console.WriteLine(e.ToString());
            }
        }

        private void resButton_Click(object sender, EventArgs e)
        {
            // A non-empty error from the Reset dialog locks the panel through setPanelError.
            Reset reset = new Reset(u6Dev);
            reset.Owner = FindForm();
            reset.ShowDialog();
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
                u6Dev.u6Config();
            }
            catch(Exception ex)
            {
                setPanelError("Error During Reset", ex.ToString());
                return;
            }

            setDevice(u6Dev, true, message, onlineEnabled);
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from building or running the test form are shown in a dialog but do
                // not lock the panel.
                U6TestForm testForm = new U6TestForm(u6Dev);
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
            // Copies the typed ID into u6Display and stops on a parse failure. The 0–255 range is
            // checked later, inside makeChanges, so a value like 300 still reaches the
            // confirmation dialog.
            if(!updateDisplayDevice())
            {
                return;
            }

            // If the ID did not change, the click does nothing.
            if(u6Dev.localid != u6Display.localid)
            {
                AcceptChanges a = new AcceptChanges();
                a.Owner = FindForm();
                a.ShowDialog();
                if(a.change)
                {
                    Thread makeChangeThr = new Thread(
                        new ThreadStart(makeChanges));
                    // Device I/O runs off the UI thread. As a background thread it does not keep
                    // the process alive at exit.
                    makeChangeThr.IsBackground = true;
                    makeChangeThr.Start();
                }
                else
                {
                    // Declining rebuilds the copy from u6Dev, which discards the typed value and
                    // resets the text box.
                    setDevice(u6Dev, true, message, onlineEnabled);
                }
            }
        }

        private void defaultsbtn_Click(object sender, EventArgs e)
        {
            U6DefaultsForm defF = new U6DefaultsForm(u6Dev);
            // The defaults form can fail while loading in its constructor. It is shown only when
            // that load succeeded, and its error is checked again after it closes.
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
            // Links that appear inside the status text open through the same path as the help
            // links.
            linkLaunch(e.LinkText);
        }

        private void quickstartLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/quickstart/u6");
        }

        private void datasheetLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/datasheets/u6");
        }

        private void softwareoptLink_LinkClicked(object sender,
                                                LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/u6-software-options");
        }

        /// <summary>
        /// Launches the internet connection to a specified url.
        /// </summary>
        /// <param name="url"></param>
        private void linkLaunch(string url)
        {
            // When online access is off, every link click is ignored without notice. A failure to
            // open a page is shown with the exception details.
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
