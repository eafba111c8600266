/*
 * Shows one UE9 device's communication settings and firmware versions in editable fields, and
 * writes edited settings back through the LJUD driver. setDevice must be called first: it stores
 * the device in ourUE9, makes a working copy in displayUE9, fills the fields, checks the firmware
 * and hardware versions, and may start an online firmware check and a watchdog read. On Write
 * Values, ValidateChanges range-checks the text, updateDisplayDevice packs it into displayUE9, and
 * makeChanges on a worker thread sends only the fields that differ. When network settings change
 * it resets the device, then re-reads it and refills the panel. Errors from any thread go through
 * setPanelError and setMesRBox, which move to the UI thread, disable the controls and set the
 * shared error flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LabJack.LabJackUD;
using System.Globalization;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Configuration;

namespace MiraTix
{
    /// <summary>
    /// Panel containing a user interface for viewing and changing the settings of the UE9.
    /// </summary>
	public class UE9ConfigPanel : UserControl
    {
        //The minimum firmware versions required by this version of the MiraTix
        private const double CONTMINFW = 1.429;
        /// <summary>
        /// setDevice compares against these minimums. A comm version below COMMMINFW, or a nonzero
        /// control version below CONTMINFW, turns that label red, disables Test, sets error and
        /// shows the outdated-firmware text.
        /// </summary>
        private const double COMMMINFW = 1.349;

        private System.Windows.Forms.Panel UE9Panel;
        private System.Windows.Forms.Button testbtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label cmfwlbl;
        private System.Windows.Forms.Label cntfwlbl;
        private System.Windows.Forms.Label blfwlbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label hwverlbl;
        private System.Windows.Forms.Label UE9Label;
        private System.Windows.Forms.Button defaultsbtn;
        private System.Windows.Forms.Button reloadbtn;
        private System.Windows.Forms.Button resetbtn;
        private System.Windows.Forms.Button chngbtn;
        private System.Windows.Forms.GroupBox ue9configgrpbx;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// There are four octet boxes each for the gateway (gw1 to gw4), subnet (sn1 to sn4) and IP
        /// address (iptb1 to iptb4). Box 1 holds the most significant byte, and the designer limits
        /// each box to three characters.
        /// </summary>
        private System.Windows.Forms.TextBox gw4;
        private System.Windows.Forms.TextBox gw3;
        private System.Windows.Forms.TextBox gw2;
        private System.Windows.Forms.TextBox gw1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox sn4;
        private System.Windows.Forms.TextBox sn3;
        private System.Windows.Forms.TextBox sn2;
        private System.Windows.Forms.TextBox sn1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox iptb4;
        private System.Windows.Forms.TextBox iptb3;
        private System.Windows.Forms.TextBox iptb2;
        /// <summary>
        /// When checked, dhcpEnabled greys out the IP, subnet and gateway boxes.
        /// updateDisplayDevice stores its state in displayUE9 as dhcp 1 or 0.
        /// </summary>
        private System.Windows.Forms.CheckBox dhcb;
        /// <summary>
        /// Port boxes have no length limit; ValidateChanges accepts only 0 to 65535 in each.
        /// </summary>
        private System.Windows.Forms.TextBox pbtb;
        private System.Windows.Forms.TextBox patb;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox iptb1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// ValidateChanges accepts only 0 to 255 in this box.
        /// </summary>
        private System.Windows.Forms.TextBox lidtb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label srnumlbl;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.Container components;
        /// <summary>
        /// The device as last read from hardware. Its ljhandle is used for every LJUD call, and
        /// getUE9Info always fills the fields from this object, never from displayUE9.
        /// </summary>
        private UE9 ourUE9;
        /// <summary>
        /// A working copy built from ourUE9 with the copy constructor. updateDisplayDevice writes
        /// the typed values into it, and makeChanges compares it field by field with ourUE9 to
        /// decide which registers to write.
        /// </summary>
        private UE9 displayUE9;
        /// <summary>
        /// Set by firmware, hardware, read-only and communication failures. While it is true,
        /// setDevice starts no online firmware check, and checkNewFWOnline does not overwrite the
        /// status box with its result.
        /// </summary>
        private bool error;
        private System.Windows.Forms.RichTextBox mesRBox;
        /// <summary>
        /// The text passed to setDevice. setMesRBox puts it before every status text when it is not
        /// empty.
        /// </summary>
        private string message;
        private System.Windows.Forms.LinkLabel quickstartLink;
        private System.Windows.Forms.LinkLabel softwareoptLink;
        private System.Windows.Forms.LinkLabel datasheetLink;
        /// <summary>
        /// When false, no online firmware or driver version is fetched and linkLaunch opens no
        /// pages.
        /// </summary>
        private bool onlineEnabled = true;

        /// <summary>
        /// An array of the supported hardware versions.
        /// </summary>
        public static double[] knownUE9HW = { 1.1 };

        /// <summary>
        /// The panel is only built here; it shows device data after setDevice is called.
        /// </summary>
        public UE9ConfigPanel()
        {
            InitializeComponent();

            // With UserPaint and AllPaintingInWmPaint, the control paints itself during WM_PAINT
            // and skips the separate background-erase step.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            error = false;
            message = "";
            // message is still empty at this point, so the status box starts blank.
            setMesRBox("", Color.Black);
        }

        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal (disposing true) releases the component container. The base
            // call then disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Returns whether a hardware version is known.
        /// </summary>
        /// <param name="hardwareVersion">The hardware version to check</param>
        /// <returns>Whether the hardware version is known.</returns>
        public bool isKnownUE9(double hardwareVersion)
        {
            // Both versions are compared as two-decimal strings, so small float differences do not
            // matter. Example: a device reporting 1.1 or 1.104 formats as "1.10" and matches the
            // table entry 1.1. A device reporting 1.12 formats as "1.12" and does not match.
            foreach (double knownHWver in knownUE9HW)
            {
                if (string.Format("{0:f2}", knownHWver) == string.Format("{0:f2}", hardwareVersion)) return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the device for this panel.
        /// </summary>
        /// <param name="dev">The device to use.</param>
        /// <param name="allowChange">Whether to allow values to changed or not.</param>
        /// <param name="initMessage">An initial message to display to the user.</param>
        public void setDevice(UE9 dev, bool allowChange, string initMessage, bool onlineEnable)
        {
            // Each call starts from a clean state, so an earlier device's error or message does
            // not carry over to this one.
            error = false;
            message = initMessage;
            // Only initMessage shows until a later check replaces the status text.
            setMesRBox("", Color.Black);

            UE9Panel.Visible = true;

            ourUE9 = dev;

            onlineEnabled = onlineEnable;

            // displayUE9 is rebuilt on every call, so values typed for an earlier device are
            // dropped.
            displayUE9 = new UE9(ourUE9);
            getUE9Info();

            // Colours and the Test button are reset before the checks because the same panel is
            // reused for one device after another.
            cmfwlbl.ForeColor = Color.Black;
            cntfwlbl.ForeColor = Color.Black;
            testbtn.Enabled = true;

            if (ourUE9.cmfwver < COMMMINFW)
            {
                cmfwlbl.ForeColor = Color.Red;
                testbtn.Enabled = false;
                this.error = true;
                setMesRBox(getFWVersionOutDatedText(), Color.Red);
            }
            // A control firmware version of exactly 0 is exempt from this check. When both
            // versions are low, the same message is simply written a second time.
            if (ourUE9.cntfwver < CONTMINFW && ourUE9.cntfwver != 0)
            {
                cntfwlbl.ForeColor = Color.Red;
                testbtn.Enabled = false;
                this.error = true;
                setMesRBox(getFWVersionOutDatedText(), Color.Red);
            }
            
            if (isKnownUE9(ourUE9.hwver))
            {
                if (allowChange)
                {
                    setEnabled(true);
                }
                else
                {
                    // In read-only mode all inputs are disabled and error is set. Setting error
                    // also stops the online firmware check below.
                    setEnabled(false);
                    setMesRBox(getSelCommText(), Color.Red);
                    this.error = true;
                }
                if (ourUE9.UE9Pro) UE9Label.Text = "UE9 Pro";
                else UE9Label.Text = "UE9";

                if (!error && onlineEnabled)
                {
                    // This runs on its own thread because it makes two web requests.
                    // checkNewFWOnline posts its results back through setMesRBox, which moves them
                    // to the UI thread.
                    new Thread(new ThreadStart(checkNewFWOnline)).Start();
                }
            }
            else                                                            //Unknown hardware version
            {
                string unknownHardwareMessage = "";

                UE9Label.Text = "UE9";

                // Unknown hardware always leaves the panel read-only with error set, whatever
                // allowChange says.
                setEnabled(false);
                this.error = true;
                // Versions below 200 get the unrecognized text and, when online, a driver version
                // comparison. Versions of 200 and above get the invalid-number text and no online
                // query.
                if (ourUE9.hwver < 200)
                {
                    unknownHardwareMessage = "Unrecognized UE9 hardware.";

                    try {
                        if (onlineEnabled)
                        {
                            // One call queries the network and the other the installed driver. If
                            // either throws, the catch adds the same advice as offline mode.
                            double latestVersion = UDInfo.getOnlineVersion();
                            double installedVersion = UDInfo.getInstalledVersion();
                            if (latestVersion > installedVersion)
                            {
                                //The UD driver is out of date.
                                unknownHardwareMessage += "  Please download the latest UD driver to get the latest version of MiraTix.";
                            }
                            else
                            {
                                //The UD driver is current.  UE9 is new or device is malfunctioning.
                                unknownHardwareMessage += "  Please contact Example Instruments at https://vendor.example/contact for assistance.";
                            }
                        }
                        else
                        {
                            unknownHardwareMessage += "  Please check online and download the latest UD driver for the latest version of MiraTix.";
                        }
                    }
                    catch (Exception)
                    {
                        unknownHardwareMessage += "  Please check online and download the latest UD driver for the latest version of MiraTix.";
                    }
                }
                else                                                        //Invalid hardware version (can't be unknown)
                {
                    unknownHardwareMessage = "Invalid UE9 hardware number.  Please contact Example Instruments at https://vendor.example/contact for assistance.";
                }

                // Black is used here because the panel is only read-only, not in communication
                // error.
                setMesRBox(unknownHardwareMessage, Color.Black);
            }

            //Checking the watchdog timer values
            if (allowChange)
            {
                // The loop runs isWatchdogValid at most three times. A communication exception
                // raises loopItr and retries. When displayUE9.usb is above 0 the first failure
                // goes to setPanelError; otherwise the third failure does. Any call that returns,
                // valid or not, reaches the final break. Example: with usb 0, two exceptions and
                // then a good reply show no error.
                for (int loopItr = 0; loopItr < 4; )
                {
                    try
                    {
                        // Invalid settings only show a warning dialog; the panel stays enabled.
                        if (!isWatchdogValid())
                        {
                            //Invalid watchdog settings
                            new ErrorForm("Invalid Watchdog settings", "Invalid Watchdog settings detected.  Please click on \"Config. Defaults\" to open the defaults window, and then click on \"Write Factory Values\" to reset the Watchdog settings.").ShowDialog();
                        }
                    }
                    catch (Exception exp)
                    {
                        //Communication error
                        loopItr++;
                        // Each failed attempt is only logged to the console until the limit is
                        // reached.
                        Console.WriteLine("Watchdog fail " + loopItr);
                        if (loopItr >= 3 || displayUE9.usb > 0)
                        {
                            setPanelError("Error during Watchdog check", exp.ToString());
                            break;
                        }
                        continue;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Enables and disables all controls on this panel.
        /// </summary>
        private void setEnabled(bool enable)
        {
            // The link labels and the status box are left out, so they stay usable while the panel
            // is disabled.
            chngbtn.Enabled = enable;
            reloadbtn.Enabled = enable;
            resetbtn.Enabled = enable;
            defaultsbtn.Enabled = enable;
            testbtn.Enabled = enable;
            lidtb.Enabled = enable;
            patb.Enabled = enable;
            pbtb.Enabled = enable;
            iptb1.Enabled = enable;
            iptb2.Enabled = enable;
            iptb3.Enabled = enable;
            iptb4.Enabled = enable;
            sn1.Enabled = enable;
            sn2.Enabled = enable;
            sn3.Enabled = enable;
            sn4.Enabled = enable;
            gw1.Enabled = enable;
            gw2.Enabled = enable;
            gw3.Enabled = enable;
            gw4.Enabled = enable;
            dhcb.Enabled = enable;
        }
        /// <summary>
        /// Gets information about the UE9 and sets labels and text fields to display that information.
        /// </summary>
        private void getUE9Info()
        {
            lidtb.Text = ourUE9.localid.ToString();
            // Each 32-bit value is split into four bytes, most significant first. Example: ip
            // 0xC0A80164 fills the boxes with 192, 168, 1 and 100.
            iptb1.Text = ((ourUE9.ip >> 24) & 0xFF).ToString();
            iptb2.Text = ((ourUE9.ip >> 16) & 0xFF).ToString();
            iptb3.Text = ((ourUE9.ip >> 8) & 0xFF).ToString();
            iptb4.Text = ((ourUE9.ip >> 0) & 0xFF).ToString();
            sn1.Text = ((ourUE9.subnet >> 24) & 0xFF).ToString();
            sn2.Text = ((ourUE9.subnet >> 16) & 0xFF).ToString();
            sn3.Text = ((ourUE9.subnet >> 8) & 0xFF).ToString();
            sn4.Text = ((ourUE9.subnet >> 0) & 0xFF).ToString();
            gw1.Text = ((ourUE9.gateway >> 24) & 0xFF).ToString();
            gw2.Text = ((ourUE9.gateway >> 16) & 0xFF).ToString();
            gw3.Text = ((ourUE9.gateway >> 8) & 0xFF).ToString();
            gw4.Text = ((ourUE9.gateway >> 0) & 0xFF).ToString();
            srnumlbl.Text = ourUE9.sernum.ToString();
            patb.Text = ourUE9.porta.ToString();
            pbtb.Text = ourUE9.portb.ToString();
            // F3 shows three decimals in the current culture, for example 1.429 as "1.429" and 1.1
            // as "1.100".
            hwverlbl.Text = string.Format("{0:F3}", ourUE9.hwver);
            cmfwlbl.Text = string.Format("{0:F3}", ourUE9.cmfwver);
            cntfwlbl.Text = string.Format("{0:F3}", ourUE9.cntfwver);
            blfwlbl.Text = string.Format("{0:F3}", ourUE9.blver);
            // Any dhcp value other than 1 shows as unchecked. dhcpEnabled is called directly
            // because setting Checked to the value it already has raises no CheckedChanged event.
            dhcb.Checked = (ourUE9.dhcp == 1);
            dhcpEnabled(dhcb.Checked);
        }
        /// <summary>
        /// Called when the user wants to make configuration changes.  Makes sure that it is 
        /// okay to make changes and then writes the changes to the device.
        /// </summary>
        private void writevalbtn_Click(object sender, EventArgs e)
        {
            // Range checks must run before updateDisplayDevice. That method shifts and adds octets
            // with no bounds, so an octet of 256 would carry into its neighbour: "10","0","0","256"
            // packs to 0x0A000100, which reads back as 10.0.1.0.
            if (!ValidateChanges()) return;
            // After ValidateChanges succeeds, every field holds a number within range, so this
            // call packs the fields into displayUE9.
            if (!updateDisplayDevice()) return;
            // Only a difference in one of these seven fields leads to the confirmation dialog. If
            // none differ, the click does nothing.
            if (ourUE9.ip != displayUE9.ip || ourUE9.subnet != displayUE9.subnet
                || ourUE9.gateway != displayUE9.gateway || ourUE9.localid != displayUE9.localid
                || ourUE9.porta != displayUE9.porta || ourUE9.portb != displayUE9.portb
                || ourUE9.dhcp != displayUE9.dhcp)
            {
                AcceptChanges accept = new AcceptChanges();
                accept.Owner = this.FindForm();
                accept.ShowDialog();
                if (accept.change)
                {
                    // The device writes, reset and re-read run on a background thread. That keeps
                    // the UI thread free to show the dialogs that makeChanges runs through Invoke.
                    Thread thread = new Thread(new ThreadStart(makeChanges));
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    // Declining re-runs setDevice with the current enabled state and message. This
                    // refills the fields from ourUE9, discards the typed values, and repeats the
                    // firmware and watchdog checks.
                    setDevice(ourUE9, chngbtn.Enabled, message, onlineEnabled);
                }
            }
        }
        /// <summary>
        /// Updates the displayUE9 object with the values that the user has entered into the text fields of this panel.
        /// </summary>
        /// <returns>Returns false if one of the values was not valid.</returns>
        private bool updateDisplayDevice()
        {
     
            try
            {
                // Each field is parsed in its own try, so the dialog names the first field that
                // fails and no later field is parsed.
                displayUE9.localid = int.Parse(lidtb.Text);
            }
            catch
            {
                new ErrorForm("Local ID Error", "Invalid Local ID format").ShowDialog();
                return false;
            }
            try
            {
                // A non-numeric or negative octet makes uint.Parse throw, which lands in the
                // catch. Example: 192, 168, 1, 100 packs to 0xC0A80164.
                displayUE9.ip = (uint.Parse(iptb1.Text) << 24) + (uint.Parse(iptb2.Text) << 16)
                        + (uint.Parse(iptb3.Text) << 8) + uint.Parse(iptb4.Text);
            }
            catch
            {
                new ErrorForm("IP Address Error", "Invalid IP address format").ShowDialog();
                return false;
            }
            try
            {
                displayUE9.subnet = (uint.Parse(sn1.Text) << 24) + (uint.Parse(sn2.Text) << 16)
                    + (uint.Parse(sn3.Text) << 8) + uint.Parse(sn4.Text);
            }
            catch
            {
                new ErrorForm("Subnet Error", "Invalid subnet format").ShowDialog();
                return false;
            }
            try
            {
                displayUE9.gateway = (uint.Parse(gw1.Text) << 24) + (uint.Parse(gw2.Text) << 16)
                    + (uint.Parse(gw3.Text) << 8) + uint.Parse(gw4.Text);
            }
            catch
            {
                new ErrorForm("Gateway Error", "Invalid gateway address format").ShowDialog();
                return false;
            }
            try
            {
                // A port that parses but exceeds 65535 is caught only by ValidateChanges, which
                // has to run first.
                displayUE9.porta = uint.Parse(patb.Text);
            }
            catch
            {
                new ErrorForm("Port A Error", "Invalid Port A format").ShowDialog();
                return false;
            }
            try
            {
                displayUE9.portb = uint.Parse(pbtb.Text);
            }
            catch
            {
                new ErrorForm("Port B Error", "Invalid Port B format").ShowDialog();
                return false;
            }
            // The checkbox is written last; it cannot fail.
            displayUE9.dhcp = dhcb.Checked ? 1 : 0;
            return true;
        }
        /// <summary>
        /// Checks that the cofiguration settings are valid.
        /// </summary>
        /// <returns>Returns true if changes are valid, false if not.</returns>
        private bool ValidateChanges()
        {
            int localid = 0;
            int porta = 0;
            int portb = 0;
            int ip1 = 0, ip2 = 0, ip3 = 0, ip4 = 0;
            int gw1int = 0, gw2int = 0, gw3int = 0, gw4int = 0;
            int sn1int = 0, sn2int = 0, sn3int = 0, sn4int = 0;

            try
            {
                // The values are parsed again here as int, so negative input parses and is then
                // rejected by the range check rather than as a format error.
                localid = int.Parse(lidtb.Text);
            }
            catch
            {
                new ErrorForm("Local ID Error", "Invalid Local ID format").ShowDialog();
                return false;
            }
            // These checks stop at the first bad field, and the user sees one dialog per click.
            if (localid < 0 || localid > 255)
            {
                new ErrorForm("Local ID Error", "Invalid local ID value").ShowDialog();
                return false;
            }
            try
            {
                porta = int.Parse(patb.Text);
            }
            catch
            {
                new ErrorForm("Port A Error", "Invalid Port A format").ShowDialog();
                return false;
            }
            if (porta < 0 || porta > 65535)
            {
                new ErrorForm("Port A Error", "Invalid Port A value").ShowDialog();
                return false;
            }
            try
            {
                portb = int.Parse(pbtb.Text);
            }
            catch
            {
                new ErrorForm("Port B Error", "Invalid Port B format").ShowDialog();
                return false;
            }
            if (portb < 0 || portb > 65535)
            {
                new ErrorForm("Port B Error", "Invalid Port B value").ShowDialog();
                return false;
            }
            // All four octets share one try, so the message does not say which octet failed. The
            // boxes are checked even while DHCP has them disabled, since they still hold the
            // values getUE9Info loaded.
            try
            {
                ip1 = int.Parse(iptb1.Text);
                ip2 = int.Parse(iptb2.Text);
                ip3 = int.Parse(iptb3.Text);
                ip4 = int.Parse(iptb4.Text);
            }
            catch
            {
                new ErrorForm("IP Address Error", "Invalid IP address format").ShowDialog();
                return false;
            }
            if (ip1 < 0 || ip1 > 255 || ip2 < 0 || ip2 > 255 || ip3 < 0 || ip3 > 255 || ip4 < 0 || ip4 > 255)
            {
                new ErrorForm("IP Error", "Invalid IP address value").ShowDialog();
                return false;
            }
            try
            {
                gw1int = int.Parse(gw1.Text);
                gw2int = int.Parse(gw2.Text);
                gw3int = int.Parse(gw3.Text);
                gw4int = int.Parse(gw4.Text);
            }
            catch
            {
                new ErrorForm("Gateway Error", "Invalid gateway address format").ShowDialog();
                return false;
            }
            if (gw1int < 0 || gw1int > 255 || gw2int < 0 || gw2int > 255 || gw3int < 0 || gw3int > 255 || gw4int < 0 || gw4int > 255)
            {
                new ErrorForm("Gateway Error", "Invalid gateway address value").ShowDialog();
                return false;
            }
            try
            {
                sn1int = int.Parse(sn1.Text);
                sn2int = int.Parse(sn2.Text);
                sn3int = int.Parse(sn3.Text);
                sn4int = int.Parse(sn4.Text);
            }
            catch
            {
                new ErrorForm("Subnet Error", "Invalid subnet format").ShowDialog();
                return false;
            }
            if (sn1int < 0 || sn1int > 255 || sn2int < 0 || sn2int > 255 || sn3int < 0 || sn3int > 255 || sn4int < 0 || sn4int > 255)
            {
                new ErrorForm("Subnet Error", "Invalid subnet value").ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Makes changes to the device, writing the appropriate configuration registers.
        /// Usually run on its own thread.
        /// </summary>
        private void makeChanges()
        {
            // Every field except the local ID sets resetNeeded, so changing only the local ID
            // writes it without a reset.
            bool resetNeeded = false;
            // ct counts the queued requests. With none queued, GoOne and the result loop are
            // skipped.
            int ct = 0;
            if (displayUE9.localid != ourUE9.localid)
            {
                // AddRequest only queues the write on the handle; nothing reaches the device until
                // GoOne runs.
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, (double)displayUE9.localid, 0, 0);
                ct++;
            }
            if (displayUE9.ip != ourUE9.ip)
            {
                resetNeeded = true;
                // A uint converts to double exactly, so no address is rounded. Example: 0xC0A80164
                // is sent as 3232235876.
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.IP_ADDRESS, (double)displayUE9.ip, 0, 0);
                ct++;
            }
            if (displayUE9.subnet != ourUE9.subnet)
            {
                resetNeeded = true;
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.SUBNET, (double)displayUE9.subnet, 0, 0);
                ct++;
            }
            if (displayUE9.gateway != ourUE9.gateway)
            {
                resetNeeded = true;
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.GATEWAY, (double)displayUE9.gateway, 0, 0);
                ct++;
            }
            if (displayUE9.porta != ourUE9.porta)
            {
                resetNeeded = true;
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.PORTA, (double)displayUE9.porta, 0, 0);
                ct++;
            }
            if (displayUE9.portb != ourUE9.portb)
            {
                resetNeeded = true;
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.PORTB, (double)displayUE9.portb, 0, 0);
                ct++;
            }
            if (displayUE9.dhcp != ourUE9.dhcp)
            {
                resetNeeded = true;
                LJUD.AddRequest(ourUE9.ljhandle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.DHCP, (double)displayUE9.dhcp, 0, 0);
                ct++;
            }

            // These receive each result's IO type, channel and values; their contents are not used
            // afterwards.
            LJUD.IO ioType = 0;
            LJUD.CHANNEL channel = 0;
            int dummyInt = 0;
            double dummyDouble = 0;
            double dummyDwordDouble = 0;

            if (ct > 0)
            {
                try
                {
                    // GoOne sends every request queued on this handle in one go; the results are
                    // then walked one by one.
                    LJUD.GoOne(ourUE9.ljhandle);
                    LJUD.GetFirstResult(ourUE9.ljhandle, ref ioType, ref channel, ref dummyDwordDouble, ref dummyInt, ref dummyDouble);
                    while (true)
                    {
                        LJUD.GetNextResult(ourUE9.ljhandle, ref ioType, ref channel, ref dummyDwordDouble, ref dummyInt, ref dummyDouble);
                    }
                }
                catch (LabJackUDException exp)
                {
                    // GetNextResult is called until it throws, so this catch is the only way out
                    // of the loop. NO_MORE_DATA_AVAILABLE counts as the normal end of the result
                    // list; any other code reports the error and returns before any reset or
                    // re-read.
                    if (exp.LJUDError != LJUD.ERROR.NO_MORE_DATA_AVAILABLE) //We should get a 1006 most likely
                    {
                        setPanelError("Error When Making Changes", exp.ToString());
                        return;
                    }
                }
            }
            if (resetNeeded)
            {
                // The Reset dialog must be created and shown on the UI thread, so it runs through
                // Invoke. Invoke blocks this worker until the dialog closes.
                MethodInvoker myMethodInvoker = delegate {
                                                             Reset reset = new Reset(displayUE9);
                                                             reset.ShowDialog();
                                                             if (reset.error != "")
                                                             {
                                                                 setPanelError("Error During Reset", reset.error);
                                                             }
                                                         };
                Invoke(myMethodInvoker);
                // Copies whatever handle displayUE9 holds after the reset dialog, so the re-read
                // below uses it.
                ourUE9.ljhandle = displayUE9.ljhandle;
            }
            try
            {
                // The device is re-read after the write, and the panel is then refilled from it,
                // so that it shows what was actually stored rather than what was typed.
                ourUE9.commConfig();
                ourUE9.controlConfig();
            }
            catch (LabJackUDException exp)
            {
                // The error is reported, but the method continues, so the fields are still
                // refilled from whatever ourUE9 holds.
                setPanelError("Error Getting UE9 Info", exp.ToString());
            }
            // A fresh copy is made so the next comparison in writevalbtn_Click starts from the
            // stored values.
            displayUE9 = new UE9(ourUE9);
            // getUE9Info touches controls, so it too runs on the UI thread through Invoke.
            Invoke(new MethodInvoker(getUE9Info));
            if (ct > 0)
            {
                Invoke(new MethodInvoker(delegate
                                             {
                                                 ChangesMade cm = new ChangesMade();
                                                 cm.ShowDialog();
                                             }));
            }
        }
        /// <summary>
        /// Creates and calls the test window for this panel.
        /// </summary>
        private void testbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception thrown while the test window is created or shown is displayed, and
                // the panel stays enabled.
                UE9TestForm test = new UE9TestForm(ourUE9);
                test.Owner = this.FindForm();
                test.ShowDialog();
            }
            catch (Exception exp)
            {
                new ErrorForm("Error in test window", exp.ToString()).ShowDialog();
            }
        }
        /// <summary>
        /// Called when the user wants to reset the device.
        /// Creates the reset window.
        /// </summary>
        private void resetbtn_Click(object sender, EventArgs e)
        {
            // reset.error is an empty string on success. Any other value disables the panel
            // through setPanelError.
            Reset reset = new Reset(ourUE9);
            reset.Owner = this.FindForm();
            reset.ShowDialog();
            if (reset.error != "")
            {
                setPanelError("Error During Reset", reset.error);
            }
        }
        /// <summary>
        /// Called when the user wants to reload the current configuration from the device.
        /// </summary>
        private void refreshbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both reads must succeed before the fields are refilled. On failure the panel is
                // disabled and the fields keep their old text.
                ourUE9.commConfig();
                ourUE9.controlConfig();
            }
            catch (LabJackUDException exp)
            {
                
                setPanelError("Error During Reset", exp.ToString());
                return;
            }
            getUE9Info();
        }
        /// <summary>
        /// Called when the user wants to clear this panel.  Not currently used.
        /// </summary>
        private void clearDevice()
        {
            // Empties the fields and disables the action buttons. If the box was checked, setting
            // Checked to false raises CheckedChanged, which re-enables the IP, subnet and gateway
            // boxes.
            chngbtn.Enabled = false;
            reloadbtn.Enabled = false;
            resetbtn.Enabled = false;
            defaultsbtn.Enabled = false;
            testbtn.Enabled = false;
            lidtb.Text = "";
            iptb1.Text = "";
            iptb2.Text = "";
            iptb3.Text = "";
            iptb4.Text = "";
            sn1.Text = "";
            sn2.Text = "";
            sn3.Text = "";
            sn4.Text = "";
            gw1.Text = "";
            gw2.Text = "";
            gw3.Text = "";
            gw4.Text = "";
            srnumlbl.Text = "";
            patb.Text = "";
            pbtb.Text = "";
            hwverlbl.Text = "";
            cmfwlbl.Text = "";
            cntfwlbl.Text = "";
            blfwlbl.Text = "";
            dhcb.Checked = false;
        }
        /// <summary>
        /// Called when the user wants to edit the factory default settings.
        /// Calls the defaults window for this panel.
        /// </summary>
        private void defaultsbtn_Click(object sender, EventArgs e)
        {
            // The defaults form can already report an error from its constructor, and then it is
            // never shown. The second check covers errors raised while it was open.
            UE9DefaultsForm df = new UE9DefaultsForm(ourUE9);
            if (df.error != "")
            {
                setPanelError("IO Defaults Error", df.error);
                return;
            }
            df.Owner = this.FindForm();
            df.ShowDialog();
            if (df.error != "")
            {
                setPanelError("IO Defaults Error", df.error);
            }
        }
        /// <summary>
        /// Initializes the controls on this panel.  Created by the winforms editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UE9Panel = new System.Windows.Forms.Panel();
            this.mesRBox = new System.Windows.Forms.RichTextBox();
            this.testbtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmfwlbl = new System.Windows.Forms.Label();
            this.cntfwlbl = new System.Windows.Forms.Label();
            this.blfwlbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hwverlbl = new System.Windows.Forms.Label();
            this.UE9Label = new System.Windows.Forms.Label();
            this.defaultsbtn = new System.Windows.Forms.Button();
            this.reloadbtn = new System.Windows.Forms.Button();
            this.resetbtn = new System.Windows.Forms.Button();
            this.chngbtn = new System.Windows.Forms.Button();
            this.ue9configgrpbx = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gw4 = new System.Windows.Forms.TextBox();
            this.gw3 = new System.Windows.Forms.TextBox();
            this.gw2 = new System.Windows.Forms.TextBox();
            this.gw1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.sn4 = new System.Windows.Forms.TextBox();
            this.sn3 = new System.Windows.Forms.TextBox();
            this.sn2 = new System.Windows.Forms.TextBox();
            this.sn1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.iptb4 = new System.Windows.Forms.TextBox();
            this.iptb3 = new System.Windows.Forms.TextBox();
            this.iptb2 = new System.Windows.Forms.TextBox();
            this.dhcb = new System.Windows.Forms.CheckBox();
            this.pbtb = new System.Windows.Forms.TextBox();
            this.patb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.iptb1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lidtb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.srnumlbl = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.quickstartLink = new System.Windows.Forms.LinkLabel();
            this.datasheetLink = new System.Windows.Forms.LinkLabel();
            this.softwareoptLink = new System.Windows.Forms.LinkLabel();
            this.UE9Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ue9configgrpbx.SuspendLayout();
            this.SuspendLayout();
            // 
            // UE9Panel
            // 
            this.UE9Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.UE9Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UE9Panel.Controls.Add(this.softwareoptLink);
            this.UE9Panel.Controls.Add(this.datasheetLink);
            this.UE9Panel.Controls.Add(this.quickstartLink);
            this.UE9Panel.Controls.Add(this.mesRBox);
            this.UE9Panel.Controls.Add(this.testbtn);
            this.UE9Panel.Controls.Add(this.groupBox2);
            this.UE9Panel.Controls.Add(this.UE9Label);
            this.UE9Panel.Controls.Add(this.defaultsbtn);
            this.UE9Panel.Controls.Add(this.reloadbtn);
            this.UE9Panel.Controls.Add(this.resetbtn);
            this.UE9Panel.Controls.Add(this.chngbtn);
            this.UE9Panel.Controls.Add(this.ue9configgrpbx);
            this.UE9Panel.Controls.Add(this.srnumlbl);
            this.UE9Panel.Controls.Add(this.label6);
            this.UE9Panel.Location = new System.Drawing.Point(0, 0);
            this.UE9Panel.Name = "UE9Panel";
            this.UE9Panel.Size = new System.Drawing.Size(480, 400);
            this.UE9Panel.TabIndex = 5;
            // 
            // mesRBox
            // 
            this.mesRBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.mesRBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mesRBox.Location = new System.Drawing.Point(32, 272);
            this.mesRBox.Name = "mesRBox";
            this.mesRBox.ReadOnly = true;
            this.mesRBox.Size = new System.Drawing.Size(416, 48);
            this.mesRBox.TabIndex = 54;
            this.mesRBox.TabStop = false;
            this.mesRBox.Text = "";
            this.mesRBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.mesRBox_LinkClicked);
            // 
            // testbtn
            // 
            this.testbtn.BackColor = System.Drawing.Color.Gray;
            this.testbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.testbtn.ForeColor = System.Drawing.Color.White;
            this.testbtn.Location = new System.Drawing.Point(320, 360);
            this.testbtn.Name = "testbtn";
            this.testbtn.Size = new System.Drawing.Size(104, 23);
            this.testbtn.TabIndex = 25;
            this.testbtn.Text = "Test";
            this.testbtn.UseVisualStyleBackColor = false;
            this.testbtn.Click += new System.EventHandler(this.testbtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.cmfwlbl);
            this.groupBox2.Controls.Add(this.cntfwlbl);
            this.groupBox2.Controls.Add(this.blfwlbl);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.hwverlbl);
            this.groupBox2.ForeColor = System.Drawing.Color.Red;
            this.groupBox2.Location = new System.Drawing.Point(296, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(152, 129);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Firmware Versions";
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(8, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.TabIndex = 17;
            this.label10.Text = "Comm:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(8, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 20);
            this.label22.TabIndex = 25;
            this.label22.Text = "Bootloader:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(8, 48);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 20);
            this.label23.TabIndex = 24;
            this.label23.Text = "Control:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmfwlbl
            // 
            this.cmfwlbl.ForeColor = System.Drawing.Color.Black;
            this.cmfwlbl.Location = new System.Drawing.Point(96, 24);
            this.cmfwlbl.Name = "cmfwlbl";
            this.cmfwlbl.Size = new System.Drawing.Size(48, 20);
            this.cmfwlbl.TabIndex = 23;
            this.cmfwlbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cntfwlbl
            // 
            this.cntfwlbl.ForeColor = System.Drawing.Color.Black;
            this.cntfwlbl.Location = new System.Drawing.Point(96, 48);
            this.cntfwlbl.Name = "cntfwlbl";
            this.cntfwlbl.Size = new System.Drawing.Size(48, 20);
            this.cntfwlbl.TabIndex = 26;
            this.cntfwlbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // blfwlbl
            // 
            this.blfwlbl.BackColor = System.Drawing.Color.Transparent;
            this.blfwlbl.ForeColor = System.Drawing.Color.Black;
            this.blfwlbl.Location = new System.Drawing.Point(96, 96);
            this.blfwlbl.Name = "blfwlbl";
            this.blfwlbl.Size = new System.Drawing.Size(48, 20);
            this.blfwlbl.TabIndex = 27;
            this.blfwlbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 28;
            this.label2.Text = "Hardware:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hwverlbl
            // 
            this.hwverlbl.ForeColor = System.Drawing.Color.Black;
            this.hwverlbl.Location = new System.Drawing.Point(96, 72);
            this.hwverlbl.Name = "hwverlbl";
            this.hwverlbl.Size = new System.Drawing.Size(48, 20);
            this.hwverlbl.TabIndex = 31;
            this.hwverlbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UE9Label
            // 
            this.UE9Label.BackColor = System.Drawing.Color.Transparent;
            this.UE9Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UE9Label.ForeColor = System.Drawing.Color.Red;
            this.UE9Label.Location = new System.Drawing.Point(32, 16);
            this.UE9Label.Name = "UE9Label";
            this.UE9Label.Size = new System.Drawing.Size(106, 25);
            this.UE9Label.TabIndex = 44;
            this.UE9Label.Text = "UE9 ";
            this.UE9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // defaultsbtn
            // 
            this.defaultsbtn.BackColor = System.Drawing.Color.Gray;
            this.defaultsbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.defaultsbtn.ForeColor = System.Drawing.Color.White;
            this.defaultsbtn.Location = new System.Drawing.Point(48, 360);
            this.defaultsbtn.Name = "defaultsbtn";
            this.defaultsbtn.Size = new System.Drawing.Size(120, 23);
            this.defaultsbtn.TabIndex = 23;
            this.defaultsbtn.Text = "Config. Defaults";
            this.defaultsbtn.UseVisualStyleBackColor = false;
            this.defaultsbtn.Click += new System.EventHandler(this.defaultsbtn_Click);
            // 
            // reloadbtn
            // 
            this.reloadbtn.BackColor = System.Drawing.Color.Gray;
            this.reloadbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.reloadbtn.ForeColor = System.Drawing.Color.White;
            this.reloadbtn.Location = new System.Drawing.Point(48, 328);
            this.reloadbtn.Name = "reloadbtn";
            this.reloadbtn.Size = new System.Drawing.Size(120, 23);
            this.reloadbtn.TabIndex = 21;
            this.reloadbtn.Text = "Refresh";
            this.reloadbtn.UseVisualStyleBackColor = false;
            this.reloadbtn.Click += new System.EventHandler(this.refreshbtn_Click);
            // 
            // resetbtn
            // 
            this.resetbtn.BackColor = System.Drawing.Color.Gray;
            this.resetbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resetbtn.ForeColor = System.Drawing.Color.White;
            this.resetbtn.Location = new System.Drawing.Point(192, 360);
            this.resetbtn.Name = "resetbtn";
            this.resetbtn.Size = new System.Drawing.Size(104, 23);
            this.resetbtn.TabIndex = 24;
            this.resetbtn.Text = "Reset";
            this.resetbtn.UseVisualStyleBackColor = false;
            this.resetbtn.Click += new System.EventHandler(this.resetbtn_Click);
            // 
            // chngbtn
            // 
            this.chngbtn.BackColor = System.Drawing.Color.Gray;
            this.chngbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chngbtn.ForeColor = System.Drawing.Color.White;
            this.chngbtn.Location = new System.Drawing.Point(192, 328);
            this.chngbtn.Name = "chngbtn";
            this.chngbtn.Size = new System.Drawing.Size(104, 23);
            this.chngbtn.TabIndex = 22;
            this.chngbtn.Text = "Write Values";
            this.chngbtn.UseVisualStyleBackColor = false;
            this.chngbtn.Click += new System.EventHandler(this.writevalbtn_Click);
            // 
            // ue9configgrpbx
            // 
            this.ue9configgrpbx.BackColor = System.Drawing.Color.Transparent;
            this.ue9configgrpbx.Controls.Add(this.label18);
            this.ue9configgrpbx.Controls.Add(this.label19);
            this.ue9configgrpbx.Controls.Add(this.gw4);
            this.ue9configgrpbx.Controls.Add(this.gw3);
            this.ue9configgrpbx.Controls.Add(this.gw2);
            this.ue9configgrpbx.Controls.Add(this.gw1);
            this.ue9configgrpbx.Controls.Add(this.label20);
            this.ue9configgrpbx.Controls.Add(this.label21);
            this.ue9configgrpbx.Controls.Add(this.label14);
            this.ue9configgrpbx.Controls.Add(this.label15);
            this.ue9configgrpbx.Controls.Add(this.sn4);
            this.ue9configgrpbx.Controls.Add(this.sn3);
            this.ue9configgrpbx.Controls.Add(this.sn2);
            this.ue9configgrpbx.Controls.Add(this.sn1);
            this.ue9configgrpbx.Controls.Add(this.label16);
            this.ue9configgrpbx.Controls.Add(this.label17);
            this.ue9configgrpbx.Controls.Add(this.label13);
            this.ue9configgrpbx.Controls.Add(this.label12);
            this.ue9configgrpbx.Controls.Add(this.iptb4);
            this.ue9configgrpbx.Controls.Add(this.iptb3);
            this.ue9configgrpbx.Controls.Add(this.iptb2);
            this.ue9configgrpbx.Controls.Add(this.dhcb);
            this.ue9configgrpbx.Controls.Add(this.pbtb);
            this.ue9configgrpbx.Controls.Add(this.patb);
            this.ue9configgrpbx.Controls.Add(this.label8);
            this.ue9configgrpbx.Controls.Add(this.label7);
            this.ue9configgrpbx.Controls.Add(this.iptb1);
            this.ue9configgrpbx.Controls.Add(this.label3);
            this.ue9configgrpbx.Controls.Add(this.lidtb);
            this.ue9configgrpbx.Controls.Add(this.label1);
            this.ue9configgrpbx.Controls.Add(this.label11);
            this.ue9configgrpbx.ForeColor = System.Drawing.Color.Red;
            this.ue9configgrpbx.Location = new System.Drawing.Point(32, 48);
            this.ue9configgrpbx.Name = "ue9configgrpbx";
            this.ue9configgrpbx.Size = new System.Drawing.Size(248, 216);
            this.ue9configgrpbx.TabIndex = 2;
            this.ue9configgrpbx.TabStop = false;
            this.ue9configgrpbx.Text = "Comm";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(160, 168);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(8, 24);
            this.label18.TabIndex = 47;
            this.label18.Text = ".";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(120, 168);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(8, 24);
            this.label19.TabIndex = 46;
            this.label19.Text = ".";
            // 
            // gw4
            // 
            this.gw4.ForeColor = System.Drawing.Color.Black;
            this.gw4.Location = new System.Drawing.Point(168, 160);
            this.gw4.MaxLength = 3;
            this.gw4.Name = "gw4";
            this.gw4.Size = new System.Drawing.Size(32, 20);
            this.gw4.TabIndex = 18;
            // 
            // gw3
            // 
            this.gw3.ForeColor = System.Drawing.Color.Black;
            this.gw3.Location = new System.Drawing.Point(128, 160);
            this.gw3.MaxLength = 3;
            this.gw3.Name = "gw3";
            this.gw3.Size = new System.Drawing.Size(32, 20);
            this.gw3.TabIndex = 17;
            // 
            // gw2
            // 
            this.gw2.ForeColor = System.Drawing.Color.Black;
            this.gw2.Location = new System.Drawing.Point(88, 160);
            this.gw2.MaxLength = 3;
            this.gw2.Name = "gw2";
            this.gw2.Size = new System.Drawing.Size(32, 20);
            this.gw2.TabIndex = 16;
            // 
            // gw1
            // 
            this.gw1.ForeColor = System.Drawing.Color.Black;
            this.gw1.Location = new System.Drawing.Point(48, 160);
            this.gw1.MaxLength = 3;
            this.gw1.Name = "gw1";
            this.gw1.Size = new System.Drawing.Size(32, 20);
            this.gw1.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(48, 144);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(144, 20);
            this.label20.TabIndex = 41;
            this.label20.Text = "Gateway";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(80, 168);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(8, 24);
            this.label21.TabIndex = 40;
            this.label21.Text = ".";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(160, 128);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(8, 24);
            this.label14.TabIndex = 36;
            this.label14.Text = ".";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(120, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(8, 24);
            this.label15.TabIndex = 35;
            this.label15.Text = ".";
            // 
            // sn4
            // 
            this.sn4.ForeColor = System.Drawing.Color.Black;
            this.sn4.Location = new System.Drawing.Point(168, 120);
            this.sn4.MaxLength = 3;
            this.sn4.Name = "sn4";
            this.sn4.Size = new System.Drawing.Size(32, 20);
            this.sn4.TabIndex = 14;
            // 
            // sn3
            // 
            this.sn3.ForeColor = System.Drawing.Color.Black;
            this.sn3.Location = new System.Drawing.Point(128, 120);
            this.sn3.MaxLength = 3;
            this.sn3.Name = "sn3";
            this.sn3.Size = new System.Drawing.Size(32, 20);
            this.sn3.TabIndex = 13;
            // 
            // sn2
            // 
            this.sn2.ForeColor = System.Drawing.Color.Black;
            this.sn2.Location = new System.Drawing.Point(88, 120);
            this.sn2.MaxLength = 3;
            this.sn2.Name = "sn2";
            this.sn2.Size = new System.Drawing.Size(32, 20);
            this.sn2.TabIndex = 12;
            // 
            // sn1
            // 
            this.sn1.ForeColor = System.Drawing.Color.Black;
            this.sn1.Location = new System.Drawing.Point(48, 120);
            this.sn1.MaxLength = 3;
            this.sn1.Name = "sn1";
            this.sn1.Size = new System.Drawing.Size(32, 20);
            this.sn1.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(48, 104);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(144, 20);
            this.label16.TabIndex = 30;
            this.label16.Text = "Subnet";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(80, 128);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(8, 24);
            this.label17.TabIndex = 29;
            this.label17.Text = ".";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(160, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(8, 24);
            this.label13.TabIndex = 28;
            this.label13.Text = ".";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(120, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(8, 24);
            this.label12.TabIndex = 27;
            this.label12.Text = ".";
            // 
            // iptb4
            // 
            this.iptb4.ForeColor = System.Drawing.Color.Black;
            this.iptb4.Location = new System.Drawing.Point(168, 80);
            this.iptb4.MaxLength = 3;
            this.iptb4.Name = "iptb4";
            this.iptb4.Size = new System.Drawing.Size(32, 20);
            this.iptb4.TabIndex = 10;
            // 
            // iptb3
            // 
            this.iptb3.ForeColor = System.Drawing.Color.Black;
            this.iptb3.Location = new System.Drawing.Point(128, 80);
            this.iptb3.MaxLength = 3;
            this.iptb3.Name = "iptb3";
            this.iptb3.Size = new System.Drawing.Size(32, 20);
            this.iptb3.TabIndex = 9;
            // 
            // iptb2
            // 
            this.iptb2.ForeColor = System.Drawing.Color.Black;
            this.iptb2.Location = new System.Drawing.Point(88, 80);
            this.iptb2.MaxLength = 3;
            this.iptb2.Name = "iptb2";
            this.iptb2.Size = new System.Drawing.Size(32, 20);
            this.iptb2.TabIndex = 8;
            // 
            // dhcb
            // 
            this.dhcb.BackColor = System.Drawing.Color.Transparent;
            this.dhcb.ForeColor = System.Drawing.Color.Black;
            this.dhcb.Location = new System.Drawing.Point(72, 192);
            this.dhcb.Name = "dhcb";
            this.dhcb.Size = new System.Drawing.Size(136, 20);
            this.dhcb.TabIndex = 19;
            this.dhcb.Text = "DHCP Enabled";
            this.dhcb.UseVisualStyleBackColor = false;
            this.dhcb.CheckedChanged += new System.EventHandler(this.dhcb_CheckedChanged);
            // 
            // pbtb
            // 
            this.pbtb.ForeColor = System.Drawing.Color.Black;
            this.pbtb.Location = new System.Drawing.Point(168, 40);
            this.pbtb.Name = "pbtb";
            this.pbtb.Size = new System.Drawing.Size(56, 20);
            this.pbtb.TabIndex = 6;
            // 
            // patb
            // 
            this.patb.ForeColor = System.Drawing.Color.Black;
            this.patb.Location = new System.Drawing.Point(96, 40);
            this.patb.Name = "patb";
            this.patb.Size = new System.Drawing.Size(56, 20);
            this.patb.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(168, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 20);
            this.label8.TabIndex = 13;
            this.label8.Text = "Port B";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(96, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Port A";
            // 
            // iptb1
            // 
            this.iptb1.ForeColor = System.Drawing.Color.Black;
            this.iptb1.Location = new System.Drawing.Point(48, 80);
            this.iptb1.MaxLength = 3;
            this.iptb1.Name = "iptb1";
            this.iptb1.Size = new System.Drawing.Size(32, 20);
            this.iptb1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(48, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "IP Address";
            // 
            // lidtb
            // 
            this.lidtb.ForeColor = System.Drawing.Color.Black;
            this.lidtb.Location = new System.Drawing.Point(24, 40);
            this.lidtb.Name = "lidtb";
            this.lidtb.Size = new System.Drawing.Size(56, 20);
            this.lidtb.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Local ID";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(80, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(8, 24);
            this.label11.TabIndex = 0;
            this.label11.Text = ".";
            // 
            // srnumlbl
            // 
            this.srnumlbl.BackColor = System.Drawing.Color.Transparent;
            this.srnumlbl.Location = new System.Drawing.Point(350, 16);
            this.srnumlbl.Name = "srnumlbl";
            this.srnumlbl.Size = new System.Drawing.Size(112, 25);
            this.srnumlbl.TabIndex = 36;
            this.srnumlbl.Text = "000000000";
            this.srnumlbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(216, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 25);
            this.label6.TabIndex = 35;
            this.label6.Text = "Serial Number:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // quickstartLink
            // 
            this.quickstartLink.Location = new System.Drawing.Point(296, 181);
            this.quickstartLink.Name = "quickstartLink";
            this.quickstartLink.Size = new System.Drawing.Size(152, 24);
            this.quickstartLink.TabIndex = 56;
            this.quickstartLink.TabStop = true;
            this.quickstartLink.Text = "Quickstart";
            this.quickstartLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quickstartLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickstartLink_LinkClicked);
            // 
            // datasheetLink
            // 
            this.datasheetLink.Location = new System.Drawing.Point(296, 205);
            this.datasheetLink.Name = "datasheetLink";
            this.datasheetLink.Size = new System.Drawing.Size(152, 24);
            this.datasheetLink.TabIndex = 57;
            this.datasheetLink.TabStop = true;
            this.datasheetLink.Text = "Datasheet";
            this.datasheetLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.datasheetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.datasheetLink_LinkClicked);
            // 
            // softwareoptLink
            // 
            this.softwareoptLink.Location = new System.Drawing.Point(296, 229);
            this.softwareoptLink.Name = "softwareoptLink";
            this.softwareoptLink.Size = new System.Drawing.Size(152, 24);
            this.softwareoptLink.TabIndex = 58;
            this.softwareoptLink.TabStop = true;
            this.softwareoptLink.Text = "Software Options";
            this.softwareoptLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.softwareoptLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.softwareoptLink_LinkClicked);
            // 
            // UE9ConfigPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.UE9Panel);
            this.Name = "UE9ConfigPanel";
            this.Size = new System.Drawing.Size(480, 400);
            this.UE9Panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ue9configgrpbx.ResumeLayout(false);
            this.ue9configgrpbx.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Called when the user checks or unchecks the DHCP checkbox.
        /// </summary>
        private void dhcb_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the box only changes which fields are editable; nothing is written until
            // Write Values.
            dhcpEnabled(dhcb.Checked);
        }
        /// <summary>
        /// Enables or disables the IP, subnet, and gateway text fields
        /// based on the passed in boolean.
        /// </summary>
        private void dhcpEnabled(bool enabled)
        {
            // DHCP checked means these twelve boxes are read-only, but their values are still
            // validated and compared on write.
            sn1.Enabled = !enabled;
            sn2.Enabled = !enabled;
            sn3.Enabled = !enabled;
            sn4.Enabled = !enabled;
            gw1.Enabled = !enabled;
            gw2.Enabled = !enabled;
            gw3.Enabled = !enabled;
            gw4.Enabled = !enabled;
            iptb1.Enabled = !enabled;
            iptb2.Enabled = !enabled;
            iptb3.Enabled = !enabled;
            iptb4.Enabled = !enabled;
        }
        /// <summary>
        /// The signature used to re-post setPanelError onto the UI thread.
        /// </summary>
        private delegate void setPanelErrorDelegate(string titleText, string errorText);
        /// <summary>
        /// Called whenever there is an error in the panel.
        /// Can be called from any thread.  Creates a new error window with the given title and message
        /// and displays it to the user.  Also disables all of the controls on the panel.
        /// </summary>
        /// <param name="titleText"></param>
        /// <param name="errorText"></param>
        private void setPanelError(string titleText, string errorText)
        {
            // From a worker thread the call is queued with BeginInvoke and returns at once. The
            // caller carries on before the dialog appears, as makeChanges does when it returns
            // after a failed write.
            if (this.InvokeRequired)
            {
                object[] pList = { titleText, errorText };
                this.BeginInvoke(new setPanelErrorDelegate(this.setPanelError), pList);
            }
            else
            {
                // ShowDialog blocks until the user closes the error window; the panel is disabled
                // only after that.
                ErrorForm ef = new ErrorForm(titleText, errorText);
                ef.Owner = this.FindForm();
                ef.ShowDialog();
                
                setEnabled(false);
                setMesRBox(getErrText(), Color.Red);
                // Setting error here also keeps a running checkNewFWOnline from overwriting the
                // error text.
                error = true;
            }
        }


        /// <summary>
        /// Goes through linkLaunch, so it opens nothing when onlineEnabled is false.
        /// </summary>
        private void ue9UpdatesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/firmware/ue9");
        }
        /// <summary>
        /// Opens the page directly with Process.Start, without the onlineEnabled check that
        /// linkLaunch applies.
        /// </summary>
        private void launchWebsite()
        {
            Process.Start("http://firmware.vendor.example/ue9/");
        }
        private void checkNewFWOnline()
        { 
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us"); //this fixes a British/German internationalization issue with WebClient
                setMesRBox("Checking if new firmware is available.", Color.Black);
                double commver = 0, contver = 0;
                // Both device versions are rounded to two decimals before the comparison. Example:
                // a device at 1.429 counts as 1.43, so an online value of 1.43 is not newer.
                double comm = Math.Round(ourUE9.cmfwver, 2);
                double cont = Math.Round(ourUE9.cntfwver, 2);
                string neededUpdate = "";
                
                // Both version files are read from the folder given by the VersionFilesUrl app
                // setting, with the file name appended.
                WebClient client = new WebClient();
                
                /*Control*/
                Stream stream = client.OpenRead(ConfigurationManager.AppSettings["VersionFilesUrl"] + "UE9control.txt");
                StreamReader reader = new StreamReader(stream);
                // Text that is not a number throws and ends in the catch below, like a network
                // failure.
                contver = Convert.ToDouble(reader.ReadToEnd());
                stream.Close();

                /*Comm*/
                stream = client.OpenRead(ConfigurationManager.AppSettings["VersionFilesUrl"] + "UE9comm.txt");
                reader = new StreamReader(stream);
                commver = Convert.ToDouble(reader.ReadToEnd());
                stream.Close();


                //Compare versions
                if (commver > comm)
                {
                    //Comm Outdated
                    neededUpdate = "Comm";
                }
                // When both are newer the text reads "Comm and Control"; with only one, just that
                // name.
                if (contver > cont)
                {
                    //Control Outdated
                    if (neededUpdate != "")
                    {
                        neededUpdate += " and ";
                    }
                    neededUpdate += "Control";
                }
                // The result is dropped if another check has already set error, so an error
                // message stays visible.
                if (!error)
                {
                    if (neededUpdate != "")
                    {
                        setMesRBox("A newer " + neededUpdate + " firmware version is available online.  To upgrade, please close MiraTix and run VelleTor.", Color.Red);
                    }
                    else
                    {
                        setMesRBox("Firmware is up to date.", Color.Black);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure is logged, and the status box goes back to the initial message
                // alone.
                Console.WriteLine(exp);
                setMesRBox("", Color.Black);
            }
       } 

        /// <summary>
        /// The signature used to re-post setMesRBox onto the UI thread.
        /// </summary>
        private delegate void setMesRBoxDelegate(string text, Color textColor);
        /// <summary>
        /// Sets the text of the mesRBox and changes its color.  Can be called from any Thread.
        /// </summary>
        private void setMesRBox(string text, Color textColor)
        {
            try
            {
                // Calls from worker threads are queued with BeginInvoke and return at once; the
                // text is set later on the UI thread.
                if (this.InvokeRequired)
                {
                    var plist = new Object[2];
                    plist[0] = text;
                    plist[1] = textColor;
                    this.BeginInvoke(new setMesRBoxDelegate(this.setMesRBox), plist);
                    return;
                }
                string displayMessage = "";
                // The initial message always comes first, with a blank line before the status.
                // Example: message "Found" and text "Firmware is up to date." give "Found", an
                // empty line, then the status. An empty text leaves "Found" followed by two line
                // breaks.
                if (message != "")
                {
                    displayMessage = message + "\n\n" + text;
                }
                else
                {
                    displayMessage = text;
                }
                mesRBox.Text = displayMessage;
                mesRBox.ForeColor = textColor;
                // Update repaints the box at once rather than waiting for the next paint cycle.
                mesRBox.Update();
            }
            catch (Exception exp)
            {
                // Failures while setting the text are only logged, so status updates never throw
                // to the caller.
                Console.WriteLine(exp.ToString());
            }

        }

        /// <summary>
        /// Links that the RichTextBox finds in the status text open through linkLaunch, so they
        /// follow the onlineEnabled setting.
        /// </summary>
        private void mesRBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            linkLaunch(e.LinkText);
        }
        /// <summary>
        /// setDevice shows this in red when either firmware version is below its minimum.
        /// </summary>
        private string getFWVersionOutDatedText()
        {
            return "One or more of your firmware versions are out of date.  To upgrade, please close MiraTix and run VelleTor.";
        }
        private string getSelCommText()
        {
            return "Select a valid TCP or USB connection type to make changes";
        }
        /// <summary>
        /// setPanelError shows this in red after every panel error.
        /// </summary>
        private string getErrText()
        {
            return "Error detected.  Please check that your UE9 is connected and powered, then search for devices.";
        }
        /// <summary>
        /// Checks the ON_BOARD and PLL_RESET watchdog timer values.
        /// </summary>
        /// <returns>Whether the values are valid or not.</returns>
        private bool isWatchdogValid()
        {
            // A 6-byte request is built. Bytes 1 to 3 are set below, the rest start as zero, and
            // Checksum.extendedChecksum is given the buffer and length 6.
            byte[] sendBuffer = new byte[16];
            byte[] recBuffer = new byte[16];
            double rL;
            //Communication Configuration
            //Sending a config data request
            sendBuffer[1] = 0xF8;               //command byte
            sendBuffer[2] = 0x00;               //number of data words
            sendBuffer[3] = 0x09;               //configuring extended commands
            Checksum.extendedChecksum(ref sendBuffer, 6);
            rL = 6;
            // RAW_OUT sends rL bytes (6 here). RAW_IN then reads a reply of up to 16 bytes into
            // recBuffer.
            LJUD.eGet(ourUE9.ljhandle, LJUD.IO.RAW_OUT, 0, ref rL, sendBuffer);
            rL = 16;
            LJUD.eGet(ourUE9.ljhandle, LJUD.IO.RAW_IN, 0, ref rL, recBuffer);
            // A reply whose bytes 1 to 3 do not match these values throws. setDevice's loop counts
            // that as a communication failure and retries.
            if (recBuffer[1] != 0xF8 || recBuffer[2] != 5 || recBuffer[3] != 9)
            {
                throw new Exception("Invalid response command bytes");
            }
            // Only one pattern counts as invalid: bytes 8 and 9 both zero while the low seven bits
            // of byte 7 are nonzero. Example: byte 7 of 0x81 with bytes 8 and 9 zero is invalid;
            // 0x80 masks to 0 and is valid.
            if (recBuffer[8] == 0 && recBuffer[9] == 0 && (recBuffer[7] & 0x7F) != 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Called when the user clicks the quickstart link, launches the webpage.
        /// </summary>
        private void quickstartLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each of these link handlers passes a fixed page to linkLaunch.
            linkLaunch("https://vendor.example/support/quickstart/ue9");
        }
        /// <summary>
        /// Called when the user clicks the datasheet link, launches the webpage.
        /// </summary>
        private void datasheetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/datasheets/ue9");
        }
        /// <summary>
        /// Called when the user clicks the software options link, launches the webpage.
        /// </summary>
        private void softwareoptLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLaunch("https://vendor.example/support/ue9-software-options");
        }

        /// <summary>
        /// Launches a webpage if link launching is enabled.
        /// </summary>
        /// <param name="url">Webpage url.</param>
        private void linkLaunch(string url)
        {
            // With online features off, link clicks do nothing. A launch failure shows an error
            // dialog but does not disable the panel.
            if (onlineEnabled)
            {
                try { Link.launch(url); }
                catch (Exception exp) { new ErrorForm("Webpage link failed", "Could not open the webpage " + url + " .\r\n\r\nAdditional Error Information:\r\n\r\n" + exp.ToString()).ShowDialog(); }
            }
        }
	}
}
