/*
 * Edits a UE9 device's power-up defaults: direction and state of 23 digital lines, both DAC
 * outputs, timer/counter setup and the watchdog. The device constructor calls myInit, which reads
 * calibration constants, wires handlers and builds control arrays, then reads the stored defaults
 * and watchdog settings into the controls. The write buttons confirm with a dialog and run the
 * device work on a new thread. That work reads controls through Invoke-wrapped get*UI helpers,
 * writes the device, reads everything back through set*UI helpers, and closes the form on failure
 * with the reason in error. Firmware below NEW_DEFAULTS_FW_VERSION uses raw ControlConfig packets
 * and gets no timer/counter defaults.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LabJack.LabJackUD;
using LabJackUD = LabJack.LabJackUD;

namespace MiraTix
{
    /// <summary>
    /// Form for reading and writing the UE9 power-up default values.
    /// </summary>
    public class UE9DefaultsForm : System.Windows.Forms.Form
    {


        /// <summary>
        /// Six timers and two counters; these sizes fix the length of the per-timer and per-counter
        /// control arrays and of the mode, value and enable arrays handed between the UI helpers
        /// and the device code.
        /// </summary>
        private const int TIMERS = 6;
        private const int COUNTERS = 2;
        /// <summary>
        /// Length of the ddLabel and dsLabel arrays; checkDigital recolors only these eight FIO
        /// number labels when timers or counters take lines.
        /// </summary>
        private const int FIOEIODigitalLines = 8;
        /// <summary>
        /// All digital lines in bit order: FIO0–7 are indexes 0–7, EIO0–7 are 8–15, CIO0–3 are
        /// 16–19 and MIO0–2 are 20–22, matching dioList and the bit packing used in the raw
        /// packets.
        /// </summary>
        private const int FIOEIOMIODigitalLines = 23;

        /// <summary>
        /// Open device wrapper; its ljhandle goes to every library call in this form and its
        /// cntfwver picks between the raw-packet path and the block-based path.
        /// </summary>
        private UE9 ourUE9;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The iodir and iostate boxes are declared out of order; the logic reaches them through
        /// ioDirsArray and ioStatesArray, which myInit fills by numeric suffix.
        /// </summary>
        private System.Windows.Forms.CheckBox iodir18;
        private System.Windows.Forms.CheckBox iodir17;
        private System.Windows.Forms.CheckBox iodir16;
        private System.Windows.Forms.CheckBox iodir15;
        private System.Windows.Forms.CheckBox iodir14;
        private System.Windows.Forms.CheckBox iodir13;
        private System.Windows.Forms.CheckBox iodir19;
        private System.Windows.Forms.CheckBox iodir20;
        private System.Windows.Forms.CheckBox iodir21;
        private System.Windows.Forms.CheckBox iodir22;
        private System.Windows.Forms.CheckBox iodir12;
        private System.Windows.Forms.CheckBox iodir11;
        private System.Windows.Forms.CheckBox iodir10;
        private System.Windows.Forms.CheckBox iodir03;
        private System.Windows.Forms.CheckBox iodir09;
        private System.Windows.Forms.CheckBox iodir08;
        private System.Windows.Forms.CheckBox iodir07;
        private System.Windows.Forms.CheckBox iodir06;
        private System.Windows.Forms.CheckBox iodir05;
        private System.Windows.Forms.CheckBox iodir04;
        private System.Windows.Forms.CheckBox iodir02;
        private System.Windows.Forms.CheckBox iodir01;
        private System.Windows.Forms.CheckBox iodir00;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.CheckBox iostate18;
        private System.Windows.Forms.CheckBox iostate17;
        private System.Windows.Forms.CheckBox iostate16;
        private System.Windows.Forms.CheckBox iostate15;
        private System.Windows.Forms.CheckBox iostate14;
        private System.Windows.Forms.CheckBox iostate13;
        private System.Windows.Forms.CheckBox iostate19;
        private System.Windows.Forms.CheckBox iostate20;
        private System.Windows.Forms.CheckBox iostate21;
        private System.Windows.Forms.CheckBox iostate22;
        private System.Windows.Forms.CheckBox iostate12;
        private System.Windows.Forms.CheckBox iostate11;
        private System.Windows.Forms.CheckBox iostate10;
        private System.Windows.Forms.CheckBox iostate03;
        private System.Windows.Forms.CheckBox iostate09;
        private System.Windows.Forms.CheckBox iostate08;
        private System.Windows.Forms.CheckBox iostate07;
        private System.Windows.Forms.CheckBox iostate06;
        private System.Windows.Forms.CheckBox iostate05;
        private System.Windows.Forms.CheckBox iostate04;
        private System.Windows.Forms.CheckBox iostate02;
        private System.Windows.Forms.CheckBox iostate01;
        private System.Windows.Forms.CheckBox iostate00;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Button wValButton;
        private System.Windows.Forms.Button exitBtn;
        private System.Windows.Forms.CheckBox dacEnabled00;
        private System.Windows.Forms.CheckBox dacEnabled01;
        private System.Windows.Forms.NumericUpDown dac00;
        private System.Windows.Forms.NumericUpDown dac01;
        private System.Windows.Forms.Button wFValButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label timeoutDWLabel;
        private System.Windows.Forms.NumericUpDown timeoutWD;
        private System.Windows.Forms.CheckBox setDIOAWD;
        private System.Windows.Forms.CheckBox resetConWD;
        private System.Windows.Forms.CheckBox resetComWD;
        private System.Windows.Forms.CheckBox setDIOBWD;
        private System.Windows.Forms.CheckBox setDAC0WD;
        private System.Windows.Forms.ComboBox dioAChanWD;
        private System.Windows.Forms.CheckBox dioAStateWD;
        private System.Windows.Forms.ComboBox dioBChanWD;
        private System.Windows.Forms.CheckBox dioBStateWD;
        private System.Windows.Forms.CheckBox dac1EnableWD;
        private System.Windows.Forms.CheckBox dac0EnableWD;
        private System.Windows.Forms.NumericUpDown dac0WD;
        private System.Windows.Forms.NumericUpDown dac1WD;
        private System.Windows.Forms.CheckBox setDAC1WD;
        private System.Windows.Forms.ComboBox timerModeBox03;
        private System.Windows.Forms.Label timerLabel03;
        private System.Windows.Forms.Label timerLabel02;
        private System.Windows.Forms.ComboBox timerModeBox02;
        private System.Windows.Forms.NumericUpDown timerVal02;
        private System.Windows.Forms.NumericUpDown timerVal03;
        private System.Windows.Forms.ComboBox timerModeBox01;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label timerLabel01;
        private System.Windows.Forms.Label timerLabel00;
        private System.Windows.Forms.ComboBox timerModeBox00;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Holds 0–6 and decides which timer rows are active and how many FIO labels checkDigital
        /// marks red; its ValueChanged handler is wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimerEnabled;
        private System.Windows.Forms.NumericUpDown timerCD;
        private System.Windows.Forms.ComboBox timerCBBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown timerVal00;
        private System.Windows.Forms.NumericUpDown timerVal01;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox timerModeBox05;
        private System.Windows.Forms.Label timerLabel05;
        private System.Windows.Forms.Label timerLabel04;
        private System.Windows.Forms.ComboBox timerModeBox04;
        private System.Windows.Forms.NumericUpDown timerVal04;
        private System.Windows.Forms.NumericUpDown timerVal05;
        private System.Windows.Forms.Label counterLabel00;
        private System.Windows.Forms.Label counterLabel01;
        private System.Windows.Forms.CheckBox counterCB00;
        private System.Windows.Forms.CheckBox counterCB01;
        /// <summary>
        /// ddLabel08 sits in the EIO row and is not put into ddLabel, so checkDigital never
        /// recolors it.
        /// </summary>
        private System.Windows.Forms.Label ddLabel08;
        private System.Windows.Forms.Label ddLabel07;
        private System.Windows.Forms.Label ddLabel06;
        private System.Windows.Forms.Label ddLabel05;
        private System.Windows.Forms.Label ddLabel04;
        private System.Windows.Forms.Label ddLabel03;
        private System.Windows.Forms.Label ddLabel02;
        private System.Windows.Forms.Label ddLabel01;
        private System.Windows.Forms.Label ddLabel00;
        private System.Windows.Forms.Label dsLabel07;
        private System.Windows.Forms.Label dsLabel06;
        private System.Windows.Forms.Label dsLabel05;
        private System.Windows.Forms.Label dsLabel04;
        private System.Windows.Forms.Label dsLabel03;
        private System.Windows.Forms.Label dsLabel02;
        private System.Windows.Forms.Label dsLabel01;
        private System.Windows.Forms.Label dsLabel00;
        /// <summary>
        /// Holds all timer/counter controls; myInit disables the whole group on firmware below
        /// NEW_DEFAULTS_FW_VERSION.
        /// </summary>
        private System.Windows.Forms.GroupBox tcGB;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Master switch for the watchdog controls; setWatchdogUI checks it whenever any watchdog
        /// action flag is set, and its handler enables or clears the rest of the group.
        /// </summary>
        private System.Windows.Forms.CheckBox enableWD;
        private System.Windows.Forms.Label secWDLabel;

        //Array of DIO state checkboxes on the form for easy access
        private CheckBox[] ioStatesArray;
        //Array of DIO direction checkboxes on the form for easy access
        private CheckBox[] ioDirsArray; 

        //Temporarily store DAC slope and offset values
        private double[] dacSlopes, dacOffsets;

        //Public error string
        public string error;

        //Strings used to populate drop-downs for digital lines
        private string[] dioList;        
        /// <summary>
        /// Text for timerCBBox; positions 0 and 1 are what getTimerClockBase maps to library clock
        /// constants and what getDefaultValues stores back as the selected index.
        /// </summary>
        private string[] timerCBList;
        /// <summary>
        /// Full mode names; an entry's position is the switch case in getTimerModesValues, although
        /// even-numbered timers show this list with position 9 removed.
        /// </summary>
        private string[] timerModeList;

        /// <summary>
        /// Per-timer controls indexed 0–5, filled in myInit so loops can address a timer by number.
        /// </summary>
        private ComboBox[] timerModeBox;
        private NumericUpDown[] timerVal;
        private Label[] timerLabel, counterLabel;
        private CheckBox[] counterCB;
        /// <summary>
        /// Number labels of the FIO row in the state group (dsLabel) and the direction group
        /// (ddLabel), in line order.
        /// </summary>
        private Label[] dsLabel, ddLabel;

        //Constructors
        public UE9DefaultsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Smoother graphics in j# version (Replacement for DoubleBuffering)
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint,
                true);
        }
        /// <summary>
        /// The designer layout must exist before myInit runs, because myInit indexes controls and
        /// reads the device straight into them.
        /// </summary>
        public UE9DefaultsForm(LabJackUD.UE9 ue9Dev)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Smoother graphics in j# version (Replacement for DoubleBuffering)
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint,
                true);

            // Stored before myInit, since each device call made there uses this handle and
            // firmware version.
            ourUE9 = ue9Dev;

            myInit();
        }

        /// <summary>
        /// Wires handlers, builds the control arrays, reads calibration, fills drop-downs and
        /// adjusts the UI to the firmware level, then loads stored defaults and watchdog settings.
        /// Arrays are built before the assignments that raise their events; a failed read closes
        /// the form and leaves the reason in error.
        /// </summary>
        public void myInit()
        {
            // Cleared first so the caller can tell afterwards whether a step failed; the
            // calibration read, getDefaultValues and watchdog write into it.
            error = "";

            panel1.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox1.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox3.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox4.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox5.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            tcGB.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);

            // Each NumericUpDown shares one Leave handler from CommonEventHandlers; the six timer
            // value boxes get the same handler in the loop further down.
            dac00.Leave +=new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            dac01.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            timeoutWD.Leave +=new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            dac0WD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            dac1WD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            numTimerEnabled.Leave +=new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            timerCD.Leave +=new EventHandler(CommonEventHandlers.NumericUpDown_Leave);

            // Index i of both arrays is digital line i in the 0–22 order of FIOEIOMIODigitalLines;
            // every get/set helper for lines relies on this mapping.
            ioStatesArray = new CheckBox[FIOEIOMIODigitalLines];
            ioDirsArray = new CheckBox[FIOEIOMIODigitalLines];
            ioStatesArray[0] = iostate00; ioStatesArray[1] = iostate01; ioStatesArray[2] = iostate02; ioStatesArray[3] = iostate03; ioStatesArray[4] = iostate04;
            ioStatesArray[5] = iostate05; ioStatesArray[6] = iostate06; ioStatesArray[7] = iostate07; ioStatesArray[8] = iostate08; ioStatesArray[9] = iostate09;
            ioStatesArray[10] = iostate10; ioStatesArray[11] = iostate11; ioStatesArray[12] = iostate12; ioStatesArray[13] = iostate13; ioStatesArray[14] = iostate14;
            ioStatesArray[15] = iostate15; ioStatesArray[16] = iostate16; ioStatesArray[17] = iostate17; ioStatesArray[18] = iostate18; ioStatesArray[19] = iostate19;
            ioStatesArray[20] = iostate20; ioStatesArray[21] = iostate21; ioStatesArray[22] = iostate22;
            ioDirsArray[0] = iodir00; ioDirsArray[1] = iodir01; ioDirsArray[2] = iodir02; ioDirsArray[3] = iodir03; ioDirsArray[4] = iodir04;
            ioDirsArray[5] = iodir05; ioDirsArray[6] = iodir06; ioDirsArray[7] = iodir07; ioDirsArray[8] = iodir08; ioDirsArray[9] = iodir09;
            ioDirsArray[10] = iodir10; ioDirsArray[11] = iodir11; ioDirsArray[12] = iodir12; ioDirsArray[13] = iodir13; ioDirsArray[14] = iodir14;
            ioDirsArray[15] = iodir15; ioDirsArray[16] = iodir16; ioDirsArray[17] = iodir17; ioDirsArray[18] = iodir18; ioDirsArray[19] = iodir19;
            ioDirsArray[20] = iodir20; ioDirsArray[21] = iodir21; ioDirsArray[22] = iodir22; 
            for (int i = 0; i < FIOEIOMIODigitalLines; i++)
            {
                // The handler is attached before Checked is set to true; since the designer leaves
                // these boxes unchecked, the change fires iodir_CheckedChanged and enables each
                // state box.
                ioDirsArray[i].CheckedChanged += new EventHandler(iodir_CheckedChanged);
                //Set everything to output so that the iostate checkboxes are all enables.
                ioDirsArray[i].Checked = true;
            }

            // Only the eight FIO number labels of each group, in line order.
            ddLabel = new Label[FIOEIODigitalLines];
            ddLabel[0] = ddLabel00; ddLabel[1] = ddLabel01; ddLabel[2] = ddLabel02; ddLabel[3] = ddLabel03;
            ddLabel[4] = ddLabel04; ddLabel[5] = ddLabel05; ddLabel[6] = ddLabel06; ddLabel[7] = ddLabel07;
            dsLabel = new Label[FIOEIODigitalLines];
            dsLabel[0] = dsLabel00; dsLabel[1] = dsLabel01; dsLabel[2] = dsLabel02; dsLabel[3] = dsLabel03;
            dsLabel[4] = dsLabel04; dsLabel[5] = dsLabel05; dsLabel[6] = dsLabel06; dsLabel[7] = dsLabel07;

            // Per-DAC calibration: counts = slope × volts + offset when encoding, volts = (counts
            // − offset) / slope when decoding; each DAC encode and decode in this form uses these
            // two arrays.
            dacSlopes = new double[2];
            dacOffsets = new double[2];

            //Get DAC slope and offset values
            double[] data = new double[16 * 8];
            double junk = 0;
            try
            {
                // A 128-entry table receives the calibration constants; DAC0 slope and offset,
                // then DAC1's, are taken from indexes 32–35. If the call throws, error keeps the
                // exception text and the table stays zero, so later decodes divide by zero: NaN
                // becomes 0 and infinity is clamped by correctDacValue.
                LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.GET_CONFIG, 
                    LabJackUD.LJUD.CHANNEL.CAL_CONSTANTS, ref junk, data);
            }
            catch (System.Exception except)
            {
                error = except.ToString();
            }
            dacSlopes[0] = data[16 * 2 + 0];
            dacOffsets[0] = data[16 * 2 + 1];
            dacSlopes[1] = data[16 * 2 + 2];
            dacOffsets[1] = data[16 * 2 + 3];

            
            // A drop-down position equals the line number used in the watchdog packet's channel
            // field, so SelectedIndex is written and read back as the raw channel.
            dioList = new string[] { "FIO0", "FIO1", "FIO2", "FIO3", "FIO4", "FIO5", "FIO6", "FIO7",
                    "EIO0", "EIO1", "EIO2", "EIO3", "EIO4", "EIO5", "EIO6", "EIO7",
                    "CIO0", "CIO1", "CIO2", "CIO3", "MIO0", "MIO1", "MIO2"
                                   };
            // Both watchdog channel boxes start on FIO0 so their SelectedIndex is valid before the
            // first watchdog read sets them.
            dioAChanWD.Items.AddRange(dioList);
            dioAChanWD.SelectedIndex = 0;
            dioBChanWD.Items.AddRange(dioList);
            dioBChanWD.SelectedIndex = 0;

            timerCBList = new string[] { "750 kHz", "System Clock (48 MHz)" 
                                   };
            timerModeList = new string[] { "PWM16", "PWM8", 
                        "RISINGEDGES32", "FALLINGEDGES32", 
                    "DUTYCYCLE", "FIRMCOUNTER", "FIRMCOUNTERDEBOUNCE", "FREQOUT", "QUAD",
                    "TIMERSTOP", "SYSTIMERLOW", "SYSTIMERHIGH", 
                        "RISINGEDGES16", "FALLINGEDGES16"
                                   };
            timerModeBox = new ComboBox[TIMERS];
            timerModeBox[0] = timerModeBox00; timerModeBox[1] = timerModeBox01; timerModeBox[2] = timerModeBox02;
            timerModeBox[3] = timerModeBox03; timerModeBox[4] = timerModeBox04; timerModeBox[5] = timerModeBox05;
            timerVal = new NumericUpDown[TIMERS];
            timerVal[0] = timerVal00; timerVal[1] = timerVal01; timerVal[2] = timerVal02;
            timerVal[3] = timerVal03; timerVal[4] = timerVal04; timerVal[5] = timerVal05;
            timerLabel = new Label[TIMERS];
            timerLabel[0] = timerLabel00; timerLabel[1] = timerLabel01; timerLabel[2] = timerLabel02;
            timerLabel[3] = timerLabel03; timerLabel[4] = timerLabel04; timerLabel[5] = timerLabel05;
            counterLabel = new Label[COUNTERS];
            counterLabel[0] = counterLabel00; counterLabel[1] = counterLabel01;
            counterCB = new CheckBox[COUNTERS];
            counterCB[0] = counterCB00; counterCB[1] = counterCB01;

            timerCBBox.Items.AddRange(timerCBList);
            // The timer and counter arrays are filled above before this assignment, because it
            // raises timerCBBox_SelectedIndexChanged, whose helper reads counterLabel00 and calls
            // enableCounter on the arrays.
            timerCBBox.SelectedIndex = 0;
            for (int i = 0; i < TIMERS; i++)
            {
                timerVal[i].Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
                // Value boxes start disabled; checkTimerModeBox enables them later for modes that
                // take a value.
                timerVal[i].Enabled = false;
                timerModeBox[i].Items.AddRange(timerModeList);
                // Even-numbered timers lose position 9 of the mode list, so on them index 9 is the
                // next entry. Both branches therefore start on the same mode name: even timers
                // select 9 after the removal, odd timers 10 in the full list, both SYSTIMERLOW.
                if ((i % 2) == 0)
                {
                    timerModeBox[i].Items.RemoveAt(9);
                    timerModeBox[i].SelectedIndex = 9;
                }
                else
                {
                    timerModeBox[i].SelectedIndex = 10;
                }
                // Attached after the initial selection, so choosing the defaults above does not
                // run checkTimerModeBox and reset values.
                timerModeBox[i].SelectedIndexChanged += new EventHandler(timerModeBox_SelectedIndexChanged);
            }
            // Counter boxes recolor the reserved FIO labels when toggled.
            counterCB[0].CheckedChanged += new EventHandler(counterCB_CheckedChanged);
            counterCB[1].CheckedChanged += new EventHandler(counterCB_CheckedChanged);


            //Check against the minimum usable firmware version number
            if (ourUE9.cntfwver < NEW_DEFAULTS_FW_VERSION)
            {
                // Older control firmware: the DAC enable boxes are shown because the raw
                // ControlConfig packet carries an enable bit per DAC, while timer/counter defaults
                // cannot be stored, so their group is disabled and its title names the required
                // version.
                dacEnabled00.Enabled = true;
                dacEnabled00.Visible = true;
                dacEnabled01.Enabled = true;
                dacEnabled01.Visible = true;

                tcGB.Enabled = false;
                tcGB.Text = "Timer/Counter (requires Control firmware > "+
                    string.Format("{0:F2}", NEW_DEFAULTS_FW_VERSION)+")";
            }
            else
            {
                // Newer firmware: DAC enable boxes are hidden and getDefaultValues always shows
                // both DACs as enabled.
                dacEnabled00.Enabled = false;
                dacEnabled00.Visible = false;
                dacEnabled01.Enabled = false;
                dacEnabled01.Visible = false;

                tcGB.Enabled = true;
                tcGB.Text = "Timer/Counter";
            }

            //Get the default values and display them
            if (getDefaultValues() == false)
            {
                // A failed read of the stored defaults closes the form with error set for the
                // caller; otherwise the watchdog settings are read next without writing anything.
                this.closeForm();
                return;
            }

            //Get the default watchdog values and display them
            watchdog(true, false);
        }
        /// <summary>
        /// Firmware threshold compared against cntfwver; as an instance field initializer it is
        /// assigned before any constructor body runs, so myInit sees it set even though it is
        /// declared below.
        /// </summary>
        private double NEW_DEFAULTS_FW_VERSION = 1.98;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard designer dispose: releases the components container when called from
            // Dispose(), then lets the base form free its controls.
            if( disposing )
            {
                if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UE9DefaultsForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.secWDLabel = new System.Windows.Forms.Label();
            this.enableWD = new System.Windows.Forms.CheckBox();
            this.dac1EnableWD = new System.Windows.Forms.CheckBox();
            this.dac0EnableWD = new System.Windows.Forms.CheckBox();
            this.dac0WD = new System.Windows.Forms.NumericUpDown();
            this.dac1WD = new System.Windows.Forms.NumericUpDown();
            this.dioBChanWD = new System.Windows.Forms.ComboBox();
            this.dioBStateWD = new System.Windows.Forms.CheckBox();
            this.setDAC1WD = new System.Windows.Forms.CheckBox();
            this.setDAC0WD = new System.Windows.Forms.CheckBox();
            this.setDIOBWD = new System.Windows.Forms.CheckBox();
            this.resetComWD = new System.Windows.Forms.CheckBox();
            this.dioAChanWD = new System.Windows.Forms.ComboBox();
            this.dioAStateWD = new System.Windows.Forms.CheckBox();
            this.timeoutDWLabel = new System.Windows.Forms.Label();
            this.timeoutWD = new System.Windows.Forms.NumericUpDown();
            this.setDIOAWD = new System.Windows.Forms.CheckBox();
            this.resetConWD = new System.Windows.Forms.CheckBox();
            this.wFValButton = new System.Windows.Forms.Button();
            this.exitBtn = new System.Windows.Forms.Button();
            this.wValButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dacEnabled01 = new System.Windows.Forms.CheckBox();
            this.dacEnabled00 = new System.Windows.Forms.CheckBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.dac00 = new System.Windows.Forms.NumericUpDown();
            this.dac01 = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.iodir18 = new System.Windows.Forms.CheckBox();
            this.iodir17 = new System.Windows.Forms.CheckBox();
            this.iodir16 = new System.Windows.Forms.CheckBox();
            this.iodir15 = new System.Windows.Forms.CheckBox();
            this.iodir14 = new System.Windows.Forms.CheckBox();
            this.iodir13 = new System.Windows.Forms.CheckBox();
            this.iodir19 = new System.Windows.Forms.CheckBox();
            this.iodir20 = new System.Windows.Forms.CheckBox();
            this.iodir21 = new System.Windows.Forms.CheckBox();
            this.iodir22 = new System.Windows.Forms.CheckBox();
            this.iodir12 = new System.Windows.Forms.CheckBox();
            this.iodir11 = new System.Windows.Forms.CheckBox();
            this.iodir10 = new System.Windows.Forms.CheckBox();
            this.iodir03 = new System.Windows.Forms.CheckBox();
            this.iodir09 = new System.Windows.Forms.CheckBox();
            this.iodir08 = new System.Windows.Forms.CheckBox();
            this.iodir07 = new System.Windows.Forms.CheckBox();
            this.iodir06 = new System.Windows.Forms.CheckBox();
            this.iodir05 = new System.Windows.Forms.CheckBox();
            this.iodir04 = new System.Windows.Forms.CheckBox();
            this.iodir02 = new System.Windows.Forms.CheckBox();
            this.iodir01 = new System.Windows.Forms.CheckBox();
            this.iodir00 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.ddLabel08 = new System.Windows.Forms.Label();
            this.ddLabel07 = new System.Windows.Forms.Label();
            this.ddLabel06 = new System.Windows.Forms.Label();
            this.ddLabel05 = new System.Windows.Forms.Label();
            this.ddLabel04 = new System.Windows.Forms.Label();
            this.ddLabel03 = new System.Windows.Forms.Label();
            this.ddLabel02 = new System.Windows.Forms.Label();
            this.ddLabel01 = new System.Windows.Forms.Label();
            this.ddLabel00 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.iostate18 = new System.Windows.Forms.CheckBox();
            this.iostate17 = new System.Windows.Forms.CheckBox();
            this.iostate16 = new System.Windows.Forms.CheckBox();
            this.iostate15 = new System.Windows.Forms.CheckBox();
            this.iostate14 = new System.Windows.Forms.CheckBox();
            this.iostate13 = new System.Windows.Forms.CheckBox();
            this.iostate19 = new System.Windows.Forms.CheckBox();
            this.iostate20 = new System.Windows.Forms.CheckBox();
            this.iostate21 = new System.Windows.Forms.CheckBox();
            this.iostate22 = new System.Windows.Forms.CheckBox();
            this.iostate12 = new System.Windows.Forms.CheckBox();
            this.iostate11 = new System.Windows.Forms.CheckBox();
            this.iostate10 = new System.Windows.Forms.CheckBox();
            this.iostate03 = new System.Windows.Forms.CheckBox();
            this.iostate09 = new System.Windows.Forms.CheckBox();
            this.iostate08 = new System.Windows.Forms.CheckBox();
            this.iostate07 = new System.Windows.Forms.CheckBox();
            this.iostate06 = new System.Windows.Forms.CheckBox();
            this.iostate05 = new System.Windows.Forms.CheckBox();
            this.iostate04 = new System.Windows.Forms.CheckBox();
            this.iostate02 = new System.Windows.Forms.CheckBox();
            this.iostate01 = new System.Windows.Forms.CheckBox();
            this.iostate00 = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.dsLabel07 = new System.Windows.Forms.Label();
            this.dsLabel06 = new System.Windows.Forms.Label();
            this.dsLabel05 = new System.Windows.Forms.Label();
            this.dsLabel04 = new System.Windows.Forms.Label();
            this.dsLabel03 = new System.Windows.Forms.Label();
            this.dsLabel02 = new System.Windows.Forms.Label();
            this.dsLabel01 = new System.Windows.Forms.Label();
            this.dsLabel00 = new System.Windows.Forms.Label();
            this.tcGB = new System.Windows.Forms.GroupBox();
            this.counterLabel00 = new System.Windows.Forms.Label();
            this.counterLabel01 = new System.Windows.Forms.Label();
            this.counterCB00 = new System.Windows.Forms.CheckBox();
            this.counterCB01 = new System.Windows.Forms.CheckBox();
            this.timerModeBox05 = new System.Windows.Forms.ComboBox();
            this.timerLabel05 = new System.Windows.Forms.Label();
            this.timerLabel04 = new System.Windows.Forms.Label();
            this.timerModeBox04 = new System.Windows.Forms.ComboBox();
            this.timerVal04 = new System.Windows.Forms.NumericUpDown();
            this.timerVal05 = new System.Windows.Forms.NumericUpDown();
            this.timerModeBox03 = new System.Windows.Forms.ComboBox();
            this.timerLabel03 = new System.Windows.Forms.Label();
            this.timerLabel02 = new System.Windows.Forms.Label();
            this.timerModeBox02 = new System.Windows.Forms.ComboBox();
            this.timerVal02 = new System.Windows.Forms.NumericUpDown();
            this.timerVal03 = new System.Windows.Forms.NumericUpDown();
            this.timerModeBox01 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timerLabel01 = new System.Windows.Forms.Label();
            this.timerLabel00 = new System.Windows.Forms.Label();
            this.timerModeBox00 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.numTimerEnabled = new System.Windows.Forms.NumericUpDown();
            this.timerCD = new System.Windows.Forms.NumericUpDown();
            this.timerCBBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.timerVal00 = new System.Windows.Forms.NumericUpDown();
            this.timerVal01 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dac0WD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac1WD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutWD)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tcGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal01)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.wFValButton);
            this.panel1.Controls.Add(this.exitBtn);
            this.panel1.Controls.Add(this.wValButton);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.tcGB);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 400);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.secWDLabel);
            this.groupBox1.Controls.Add(this.enableWD);
            this.groupBox1.Controls.Add(this.dac1EnableWD);
            this.groupBox1.Controls.Add(this.dac0EnableWD);
            this.groupBox1.Controls.Add(this.dac0WD);
            this.groupBox1.Controls.Add(this.dac1WD);
            this.groupBox1.Controls.Add(this.dioBChanWD);
            this.groupBox1.Controls.Add(this.dioBStateWD);
            this.groupBox1.Controls.Add(this.setDAC1WD);
            this.groupBox1.Controls.Add(this.setDAC0WD);
            this.groupBox1.Controls.Add(this.setDIOBWD);
            this.groupBox1.Controls.Add(this.resetComWD);
            this.groupBox1.Controls.Add(this.dioAChanWD);
            this.groupBox1.Controls.Add(this.dioAStateWD);
            this.groupBox1.Controls.Add(this.timeoutDWLabel);
            this.groupBox1.Controls.Add(this.timeoutWD);
            this.groupBox1.Controls.Add(this.setDIOAWD);
            this.groupBox1.Controls.Add(this.resetConWD);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(128, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 160);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Watchdog";
            // 
            // secWDLabel
            // 
            this.secWDLabel.Enabled = false;
            this.secWDLabel.ForeColor = System.Drawing.Color.Black;
            this.secWDLabel.Location = new System.Drawing.Point(70, 80);
            this.secWDLabel.Name = "secWDLabel";
            this.secWDLabel.Size = new System.Drawing.Size(40, 20);
            this.secWDLabel.TabIndex = 35;
            this.secWDLabel.Text = "sec.";
            this.secWDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // enableWD
            // 
            this.enableWD.BackColor = System.Drawing.Color.Transparent;
            this.enableWD.ForeColor = System.Drawing.Color.Black;
            this.enableWD.Location = new System.Drawing.Point(10, 20);
            this.enableWD.Name = "enableWD";
            this.enableWD.Size = new System.Drawing.Size(100, 30);
            this.enableWD.TabIndex = 34;
            this.enableWD.Text = "Enable Watchdog";
            this.enableWD.UseVisualStyleBackColor = false;
            this.enableWD.CheckedChanged += new System.EventHandler(this.enableWD_CheckedChanged);
            // 
            // dac1EnableWD
            // 
            this.dac1EnableWD.BackColor = System.Drawing.Color.Transparent;
            this.dac1EnableWD.Enabled = false;
            this.dac1EnableWD.ForeColor = System.Drawing.Color.Black;
            this.dac1EnableWD.Location = new System.Drawing.Point(220, 134);
            this.dac1EnableWD.Name = "dac1EnableWD";
            this.dac1EnableWD.Size = new System.Drawing.Size(72, 20);
            this.dac1EnableWD.TabIndex = 33;
            this.dac1EnableWD.Text = "Enable";
            this.dac1EnableWD.UseVisualStyleBackColor = false;
            this.dac1EnableWD.CheckedChanged += new System.EventHandler(this.dac1EnableWD_CheckedChanged);
            // 
            // dac0EnableWD
            // 
            this.dac0EnableWD.BackColor = System.Drawing.Color.Transparent;
            this.dac0EnableWD.Enabled = false;
            this.dac0EnableWD.ForeColor = System.Drawing.Color.Black;
            this.dac0EnableWD.Location = new System.Drawing.Point(220, 64);
            this.dac0EnableWD.Name = "dac0EnableWD";
            this.dac0EnableWD.Size = new System.Drawing.Size(72, 20);
            this.dac0EnableWD.TabIndex = 32;
            this.dac0EnableWD.Text = "Enable";
            this.dac0EnableWD.UseVisualStyleBackColor = false;
            // 
            // dac0WD
            // 
            this.dac0WD.DecimalPlaces = 4;
            this.dac0WD.Enabled = false;
            this.dac0WD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dac0WD.Location = new System.Drawing.Point(220, 42);
            this.dac0WD.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dac0WD.Name = "dac0WD";
            this.dac0WD.Size = new System.Drawing.Size(70, 20);
            this.dac0WD.TabIndex = 29;
            this.dac0WD.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // dac1WD
            // 
            this.dac1WD.DecimalPlaces = 4;
            this.dac1WD.Enabled = false;
            this.dac1WD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dac1WD.Location = new System.Drawing.Point(220, 112);
            this.dac1WD.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dac1WD.Name = "dac1WD";
            this.dac1WD.Size = new System.Drawing.Size(70, 20);
            this.dac1WD.TabIndex = 28;
            this.dac1WD.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // dioBChanWD
            // 
            this.dioBChanWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dioBChanWD.Enabled = false;
            this.dioBChanWD.Location = new System.Drawing.Point(130, 112);
            this.dioBChanWD.MaxDropDownItems = 23;
            this.dioBChanWD.Name = "dioBChanWD";
            this.dioBChanWD.Size = new System.Drawing.Size(70, 21);
            this.dioBChanWD.TabIndex = 27;
            // 
            // dioBStateWD
            // 
            this.dioBStateWD.BackColor = System.Drawing.Color.Transparent;
            this.dioBStateWD.Enabled = false;
            this.dioBStateWD.ForeColor = System.Drawing.Color.Black;
            this.dioBStateWD.Location = new System.Drawing.Point(130, 134);
            this.dioBStateWD.Name = "dioBStateWD";
            this.dioBStateWD.Size = new System.Drawing.Size(60, 20);
            this.dioBStateWD.TabIndex = 26;
            this.dioBStateWD.Text = "State";
            this.dioBStateWD.UseVisualStyleBackColor = false;
            // 
            // setDAC1WD
            // 
            this.setDAC1WD.BackColor = System.Drawing.Color.Transparent;
            this.setDAC1WD.Enabled = false;
            this.setDAC1WD.ForeColor = System.Drawing.Color.Black;
            this.setDAC1WD.Location = new System.Drawing.Point(210, 90);
            this.setDAC1WD.Name = "setDAC1WD";
            this.setDAC1WD.Size = new System.Drawing.Size(80, 20);
            this.setDAC1WD.TabIndex = 25;
            this.setDAC1WD.Text = "Set DAC1";
            this.setDAC1WD.UseVisualStyleBackColor = false;
            this.setDAC1WD.CheckedChanged += new System.EventHandler(this.setDAC1WD_CheckedChanged);
            // 
            // setDAC0WD
            // 
            this.setDAC0WD.BackColor = System.Drawing.Color.Transparent;
            this.setDAC0WD.Enabled = false;
            this.setDAC0WD.ForeColor = System.Drawing.Color.Black;
            this.setDAC0WD.Location = new System.Drawing.Point(210, 20);
            this.setDAC0WD.Name = "setDAC0WD";
            this.setDAC0WD.Size = new System.Drawing.Size(80, 20);
            this.setDAC0WD.TabIndex = 24;
            this.setDAC0WD.Text = "Set DAC0";
            this.setDAC0WD.UseVisualStyleBackColor = false;
            this.setDAC0WD.CheckedChanged += new System.EventHandler(this.setDAC0WD_CheckedChanged);
            // 
            // setDIOBWD
            // 
            this.setDIOBWD.BackColor = System.Drawing.Color.Transparent;
            this.setDIOBWD.Enabled = false;
            this.setDIOBWD.ForeColor = System.Drawing.Color.Black;
            this.setDIOBWD.Location = new System.Drawing.Point(120, 90);
            this.setDIOBWD.Name = "setDIOBWD";
            this.setDIOBWD.Size = new System.Drawing.Size(80, 20);
            this.setDIOBWD.TabIndex = 23;
            this.setDIOBWD.Text = "Set DIO B";
            this.setDIOBWD.UseVisualStyleBackColor = false;
            this.setDIOBWD.CheckedChanged += new System.EventHandler(this.setDIOBWD_CheckedChanged);
            // 
            // resetComWD
            // 
            this.resetComWD.BackColor = System.Drawing.Color.Transparent;
            this.resetComWD.Enabled = false;
            this.resetComWD.ForeColor = System.Drawing.Color.Black;
            this.resetComWD.Location = new System.Drawing.Point(10, 110);
            this.resetComWD.Name = "resetComWD";
            this.resetComWD.Size = new System.Drawing.Size(100, 20);
            this.resetComWD.TabIndex = 22;
            this.resetComWD.Text = "Reset Comm";
            this.resetComWD.UseVisualStyleBackColor = false;
            // 
            // dioAChanWD
            // 
            this.dioAChanWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dioAChanWD.Enabled = false;
            this.dioAChanWD.Location = new System.Drawing.Point(130, 42);
            this.dioAChanWD.MaxDropDownItems = 23;
            this.dioAChanWD.Name = "dioAChanWD";
            this.dioAChanWD.Size = new System.Drawing.Size(70, 21);
            this.dioAChanWD.TabIndex = 21;
            // 
            // dioAStateWD
            // 
            this.dioAStateWD.BackColor = System.Drawing.Color.Transparent;
            this.dioAStateWD.Enabled = false;
            this.dioAStateWD.ForeColor = System.Drawing.Color.Black;
            this.dioAStateWD.Location = new System.Drawing.Point(130, 64);
            this.dioAStateWD.Name = "dioAStateWD";
            this.dioAStateWD.Size = new System.Drawing.Size(60, 20);
            this.dioAStateWD.TabIndex = 20;
            this.dioAStateWD.Text = "State";
            this.dioAStateWD.UseVisualStyleBackColor = false;
            // 
            // timeoutDWLabel
            // 
            this.timeoutDWLabel.Enabled = false;
            this.timeoutDWLabel.ForeColor = System.Drawing.Color.Black;
            this.timeoutDWLabel.Location = new System.Drawing.Point(10, 58);
            this.timeoutDWLabel.Name = "timeoutDWLabel";
            this.timeoutDWLabel.Size = new System.Drawing.Size(100, 20);
            this.timeoutDWLabel.TabIndex = 18;
            this.timeoutDWLabel.Text = "Timeout Period";
            this.timeoutDWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeoutWD
            // 
            this.timeoutWD.Enabled = false;
            this.timeoutWD.Location = new System.Drawing.Point(10, 80);
            this.timeoutWD.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timeoutWD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeoutWD.Name = "timeoutWD";
            this.timeoutWD.Size = new System.Drawing.Size(60, 20);
            this.timeoutWD.TabIndex = 17;
            this.timeoutWD.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // setDIOAWD
            // 
            this.setDIOAWD.BackColor = System.Drawing.Color.Transparent;
            this.setDIOAWD.Enabled = false;
            this.setDIOAWD.ForeColor = System.Drawing.Color.Black;
            this.setDIOAWD.Location = new System.Drawing.Point(120, 20);
            this.setDIOAWD.Name = "setDIOAWD";
            this.setDIOAWD.Size = new System.Drawing.Size(80, 20);
            this.setDIOAWD.TabIndex = 16;
            this.setDIOAWD.Text = "Set DIO A";
            this.setDIOAWD.UseVisualStyleBackColor = false;
            this.setDIOAWD.CheckedChanged += new System.EventHandler(this.setDIOAWD_CheckedChanged);
            // 
            // resetConWD
            // 
            this.resetConWD.BackColor = System.Drawing.Color.Transparent;
            this.resetConWD.Enabled = false;
            this.resetConWD.ForeColor = System.Drawing.Color.Black;
            this.resetConWD.Location = new System.Drawing.Point(10, 132);
            this.resetConWD.Name = "resetConWD";
            this.resetConWD.Size = new System.Drawing.Size(100, 20);
            this.resetConWD.TabIndex = 15;
            this.resetConWD.Text = "Reset Control";
            this.resetConWD.UseVisualStyleBackColor = false;
            // 
            // wFValButton
            // 
            this.wFValButton.BackColor = System.Drawing.Color.Gray;
            this.wFValButton.ForeColor = System.Drawing.Color.White;
            this.wFValButton.Location = new System.Drawing.Point(528, 296);
            this.wFValButton.Name = "wFValButton";
            this.wFValButton.Size = new System.Drawing.Size(128, 24);
            this.wFValButton.TabIndex = 72;
            this.wFValButton.Text = "Write Factory Values";
            this.wFValButton.UseVisualStyleBackColor = false;
            this.wFValButton.Click += new System.EventHandler(this.wFValButton_Click);
            // 
            // exitBtn
            // 
            this.exitBtn.BackColor = System.Drawing.Color.Gray;
            this.exitBtn.ForeColor = System.Drawing.Color.White;
            this.exitBtn.Location = new System.Drawing.Point(544, 360);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(96, 24);
            this.exitBtn.TabIndex = 71;
            this.exitBtn.Text = "Exit";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // wValButton
            // 
            this.wValButton.BackColor = System.Drawing.Color.Gray;
            this.wValButton.ForeColor = System.Drawing.Color.White;
            this.wValButton.Location = new System.Drawing.Point(544, 328);
            this.wValButton.Name = "wValButton";
            this.wValButton.Size = new System.Drawing.Size(96, 24);
            this.wValButton.TabIndex = 70;
            this.wValButton.Text = "Write Values";
            this.wValButton.UseVisualStyleBackColor = false;
            this.wValButton.Click += new System.EventHandler(this.wValButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.dacEnabled01);
            this.groupBox4.Controls.Add(this.dacEnabled00);
            this.groupBox4.Controls.Add(this.label96);
            this.groupBox4.Controls.Add(this.label95);
            this.groupBox4.Controls.Add(this.dac00);
            this.groupBox4.Controls.Add(this.dac01);
            this.groupBox4.ForeColor = System.Drawing.Color.Red;
            this.groupBox4.Location = new System.Drawing.Point(8, 232);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(112, 160);
            this.groupBox4.TabIndex = 69;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Analog Outputs";
            // 
            // dacEnabled01
            // 
            this.dacEnabled01.BackColor = System.Drawing.Color.Transparent;
            this.dacEnabled01.ForeColor = System.Drawing.Color.Black;
            this.dacEnabled01.Location = new System.Drawing.Point(16, 130);
            this.dacEnabled01.Name = "dacEnabled01";
            this.dacEnabled01.Size = new System.Drawing.Size(72, 20);
            this.dacEnabled01.TabIndex = 5;
            this.dacEnabled01.Text = "Enable";
            this.dacEnabled01.UseVisualStyleBackColor = false;
            // 
            // dacEnabled00
            // 
            this.dacEnabled00.BackColor = System.Drawing.Color.Transparent;
            this.dacEnabled00.ForeColor = System.Drawing.Color.Black;
            this.dacEnabled00.Location = new System.Drawing.Point(16, 66);
            this.dacEnabled00.Name = "dacEnabled00";
            this.dacEnabled00.Size = new System.Drawing.Size(72, 20);
            this.dacEnabled00.TabIndex = 4;
            this.dacEnabled00.Text = "Enable";
            this.dacEnabled00.UseVisualStyleBackColor = false;
            // 
            // label96
            // 
            this.label96.BackColor = System.Drawing.Color.Transparent;
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.Location = new System.Drawing.Point(16, 88);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(72, 20);
            this.label96.TabIndex = 3;
            this.label96.Text = "DAC1";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label95
            // 
            this.label95.BackColor = System.Drawing.Color.Transparent;
            this.label95.ForeColor = System.Drawing.Color.Black;
            this.label95.Location = new System.Drawing.Point(16, 24);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(72, 20);
            this.label95.TabIndex = 2;
            this.label95.Text = "DAC0";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dac00
            // 
            this.dac00.DecimalPlaces = 4;
            this.dac00.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dac00.Location = new System.Drawing.Point(16, 44);
            this.dac00.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dac00.Name = "dac00";
            this.dac00.Size = new System.Drawing.Size(72, 20);
            this.dac00.TabIndex = 1;
            this.dac00.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // dac01
            // 
            this.dac01.DecimalPlaces = 4;
            this.dac01.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dac01.Location = new System.Drawing.Point(16, 108);
            this.dac01.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dac01.Name = "dac01";
            this.dac01.Size = new System.Drawing.Size(72, 20);
            this.dac01.TabIndex = 0;
            this.dac01.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.iodir18);
            this.groupBox5.Controls.Add(this.iodir17);
            this.groupBox5.Controls.Add(this.iodir16);
            this.groupBox5.Controls.Add(this.iodir15);
            this.groupBox5.Controls.Add(this.iodir14);
            this.groupBox5.Controls.Add(this.iodir13);
            this.groupBox5.Controls.Add(this.iodir19);
            this.groupBox5.Controls.Add(this.iodir20);
            this.groupBox5.Controls.Add(this.iodir21);
            this.groupBox5.Controls.Add(this.iodir22);
            this.groupBox5.Controls.Add(this.iodir12);
            this.groupBox5.Controls.Add(this.iodir11);
            this.groupBox5.Controls.Add(this.iodir10);
            this.groupBox5.Controls.Add(this.iodir03);
            this.groupBox5.Controls.Add(this.iodir09);
            this.groupBox5.Controls.Add(this.iodir08);
            this.groupBox5.Controls.Add(this.iodir07);
            this.groupBox5.Controls.Add(this.iodir06);
            this.groupBox5.Controls.Add(this.iodir05);
            this.groupBox5.Controls.Add(this.iodir04);
            this.groupBox5.Controls.Add(this.iodir02);
            this.groupBox5.Controls.Add(this.iodir01);
            this.groupBox5.Controls.Add(this.iodir00);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.label59);
            this.groupBox5.Controls.Add(this.label93);
            this.groupBox5.Controls.Add(this.ddLabel08);
            this.groupBox5.Controls.Add(this.ddLabel07);
            this.groupBox5.Controls.Add(this.ddLabel06);
            this.groupBox5.Controls.Add(this.ddLabel05);
            this.groupBox5.Controls.Add(this.ddLabel04);
            this.groupBox5.Controls.Add(this.ddLabel03);
            this.groupBox5.Controls.Add(this.ddLabel02);
            this.groupBox5.Controls.Add(this.ddLabel01);
            this.groupBox5.Controls.Add(this.ddLabel00);
            this.groupBox5.Controls.Add(this.label38);
            this.groupBox5.ForeColor = System.Drawing.Color.Red;
            this.groupBox5.Location = new System.Drawing.Point(64, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(176, 224);
            this.groupBox5.TabIndex = 68;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Digital Direction";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(100, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.label3.TabIndex = 172;
            this.label3.Text = "MIO";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 171;
            this.label6.Text = "CIO";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(10, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 170;
            this.label8.Text = "EIO";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.TabIndex = 169;
            this.label10.Text = "FIO";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iodir18
            // 
            this.iodir18.Location = new System.Drawing.Point(50, 160);
            this.iodir18.Name = "iodir18";
            this.iodir18.Size = new System.Drawing.Size(16, 16);
            this.iodir18.TabIndex = 168;
            // 
            // iodir17
            // 
            this.iodir17.Location = new System.Drawing.Point(30, 160);
            this.iodir17.Name = "iodir17";
            this.iodir17.Size = new System.Drawing.Size(16, 16);
            this.iodir17.TabIndex = 167;
            // 
            // iodir16
            // 
            this.iodir16.Location = new System.Drawing.Point(10, 160);
            this.iodir16.Name = "iodir16";
            this.iodir16.Size = new System.Drawing.Size(16, 16);
            this.iodir16.TabIndex = 166;
            // 
            // iodir15
            // 
            this.iodir15.Location = new System.Drawing.Point(150, 100);
            this.iodir15.Name = "iodir15";
            this.iodir15.Size = new System.Drawing.Size(16, 16);
            this.iodir15.TabIndex = 165;
            // 
            // iodir14
            // 
            this.iodir14.Location = new System.Drawing.Point(130, 100);
            this.iodir14.Name = "iodir14";
            this.iodir14.Size = new System.Drawing.Size(16, 16);
            this.iodir14.TabIndex = 164;
            // 
            // iodir13
            // 
            this.iodir13.Location = new System.Drawing.Point(110, 100);
            this.iodir13.Name = "iodir13";
            this.iodir13.Size = new System.Drawing.Size(16, 16);
            this.iodir13.TabIndex = 163;
            // 
            // iodir19
            // 
            this.iodir19.Location = new System.Drawing.Point(70, 160);
            this.iodir19.Name = "iodir19";
            this.iodir19.Size = new System.Drawing.Size(16, 16);
            this.iodir19.TabIndex = 162;
            // 
            // iodir20
            // 
            this.iodir20.Location = new System.Drawing.Point(110, 160);
            this.iodir20.Name = "iodir20";
            this.iodir20.Size = new System.Drawing.Size(16, 16);
            this.iodir20.TabIndex = 161;
            // 
            // iodir21
            // 
            this.iodir21.Location = new System.Drawing.Point(130, 160);
            this.iodir21.Name = "iodir21";
            this.iodir21.Size = new System.Drawing.Size(16, 16);
            this.iodir21.TabIndex = 160;
            // 
            // iodir22
            // 
            this.iodir22.Location = new System.Drawing.Point(150, 160);
            this.iodir22.Name = "iodir22";
            this.iodir22.Size = new System.Drawing.Size(16, 16);
            this.iodir22.TabIndex = 159;
            // 
            // iodir12
            // 
            this.iodir12.Location = new System.Drawing.Point(90, 100);
            this.iodir12.Name = "iodir12";
            this.iodir12.Size = new System.Drawing.Size(16, 16);
            this.iodir12.TabIndex = 158;
            // 
            // iodir11
            // 
            this.iodir11.Location = new System.Drawing.Point(70, 100);
            this.iodir11.Name = "iodir11";
            this.iodir11.Size = new System.Drawing.Size(16, 16);
            this.iodir11.TabIndex = 157;
            // 
            // iodir10
            // 
            this.iodir10.Location = new System.Drawing.Point(50, 100);
            this.iodir10.Name = "iodir10";
            this.iodir10.Size = new System.Drawing.Size(16, 16);
            this.iodir10.TabIndex = 156;
            // 
            // iodir03
            // 
            this.iodir03.Location = new System.Drawing.Point(70, 40);
            this.iodir03.Name = "iodir03";
            this.iodir03.Size = new System.Drawing.Size(16, 16);
            this.iodir03.TabIndex = 155;
            // 
            // iodir09
            // 
            this.iodir09.Location = new System.Drawing.Point(30, 100);
            this.iodir09.Name = "iodir09";
            this.iodir09.Size = new System.Drawing.Size(16, 16);
            this.iodir09.TabIndex = 154;
            // 
            // iodir08
            // 
            this.iodir08.Location = new System.Drawing.Point(10, 100);
            this.iodir08.Name = "iodir08";
            this.iodir08.Size = new System.Drawing.Size(16, 16);
            this.iodir08.TabIndex = 153;
            // 
            // iodir07
            // 
            this.iodir07.Location = new System.Drawing.Point(150, 40);
            this.iodir07.Name = "iodir07";
            this.iodir07.Size = new System.Drawing.Size(16, 16);
            this.iodir07.TabIndex = 152;
            // 
            // iodir06
            // 
            this.iodir06.Location = new System.Drawing.Point(130, 40);
            this.iodir06.Name = "iodir06";
            this.iodir06.Size = new System.Drawing.Size(16, 16);
            this.iodir06.TabIndex = 151;
            // 
            // iodir05
            // 
            this.iodir05.Location = new System.Drawing.Point(110, 40);
            this.iodir05.Name = "iodir05";
            this.iodir05.Size = new System.Drawing.Size(16, 16);
            this.iodir05.TabIndex = 150;
            // 
            // iodir04
            // 
            this.iodir04.Location = new System.Drawing.Point(90, 40);
            this.iodir04.Name = "iodir04";
            this.iodir04.Size = new System.Drawing.Size(16, 16);
            this.iodir04.TabIndex = 149;
            // 
            // iodir02
            // 
            this.iodir02.Location = new System.Drawing.Point(50, 40);
            this.iodir02.Name = "iodir02";
            this.iodir02.Size = new System.Drawing.Size(16, 16);
            this.iodir02.TabIndex = 148;
            // 
            // iodir01
            // 
            this.iodir01.Location = new System.Drawing.Point(30, 40);
            this.iodir01.Name = "iodir01";
            this.iodir01.Size = new System.Drawing.Size(16, 16);
            this.iodir01.TabIndex = 147;
            // 
            // iodir00
            // 
            this.iodir00.Location = new System.Drawing.Point(10, 40);
            this.iodir00.Name = "iodir00";
            this.iodir00.Size = new System.Drawing.Size(16, 16);
            this.iodir00.TabIndex = 146;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(146, 180);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 12);
            this.label14.TabIndex = 144;
            this.label14.Text = "02";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(126, 180);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 12);
            this.label16.TabIndex = 143;
            this.label16.Text = "01";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(106, 180);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 12);
            this.label18.TabIndex = 142;
            this.label18.Text = "00";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(66, 180);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 12);
            this.label20.TabIndex = 141;
            this.label20.Text = "03";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(46, 180);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 12);
            this.label22.TabIndex = 140;
            this.label22.Text = "02";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(26, 180);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(20, 12);
            this.label24.TabIndex = 139;
            this.label24.Text = "01";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(6, 180);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(20, 12);
            this.label26.TabIndex = 138;
            this.label26.Text = "00";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(146, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(20, 12);
            this.label28.TabIndex = 137;
            this.label28.Text = "07";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(126, 120);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(20, 12);
            this.label30.TabIndex = 136;
            this.label30.Text = "06";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(106, 120);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(20, 12);
            this.label32.TabIndex = 135;
            this.label32.Text = "05";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(86, 120);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(20, 12);
            this.label34.TabIndex = 134;
            this.label34.Text = "04";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(66, 120);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(20, 12);
            this.label36.TabIndex = 133;
            this.label36.Text = "03";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Location = new System.Drawing.Point(46, 120);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(20, 12);
            this.label59.TabIndex = 132;
            this.label59.Text = "02";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label93
            // 
            this.label93.BackColor = System.Drawing.Color.Transparent;
            this.label93.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label93.ForeColor = System.Drawing.Color.Black;
            this.label93.Location = new System.Drawing.Point(26, 120);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(20, 12);
            this.label93.TabIndex = 131;
            this.label93.Text = "01";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel08
            // 
            this.ddLabel08.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel08.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel08.ForeColor = System.Drawing.Color.Black;
            this.ddLabel08.Location = new System.Drawing.Point(6, 120);
            this.ddLabel08.Name = "ddLabel08";
            this.ddLabel08.Size = new System.Drawing.Size(20, 12);
            this.ddLabel08.TabIndex = 130;
            this.ddLabel08.Text = "00";
            this.ddLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel07
            // 
            this.ddLabel07.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel07.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel07.ForeColor = System.Drawing.Color.Black;
            this.ddLabel07.Location = new System.Drawing.Point(146, 60);
            this.ddLabel07.Name = "ddLabel07";
            this.ddLabel07.Size = new System.Drawing.Size(20, 12);
            this.ddLabel07.TabIndex = 129;
            this.ddLabel07.Text = "07";
            this.ddLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel06
            // 
            this.ddLabel06.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel06.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel06.ForeColor = System.Drawing.Color.Black;
            this.ddLabel06.Location = new System.Drawing.Point(126, 60);
            this.ddLabel06.Name = "ddLabel06";
            this.ddLabel06.Size = new System.Drawing.Size(20, 12);
            this.ddLabel06.TabIndex = 128;
            this.ddLabel06.Text = "06";
            this.ddLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel05
            // 
            this.ddLabel05.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel05.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel05.ForeColor = System.Drawing.Color.Black;
            this.ddLabel05.Location = new System.Drawing.Point(106, 60);
            this.ddLabel05.Name = "ddLabel05";
            this.ddLabel05.Size = new System.Drawing.Size(20, 12);
            this.ddLabel05.TabIndex = 127;
            this.ddLabel05.Text = "05";
            this.ddLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel04
            // 
            this.ddLabel04.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel04.ForeColor = System.Drawing.Color.Black;
            this.ddLabel04.Location = new System.Drawing.Point(86, 60);
            this.ddLabel04.Name = "ddLabel04";
            this.ddLabel04.Size = new System.Drawing.Size(20, 12);
            this.ddLabel04.TabIndex = 126;
            this.ddLabel04.Text = "04";
            this.ddLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel03
            // 
            this.ddLabel03.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel03.ForeColor = System.Drawing.Color.Black;
            this.ddLabel03.Location = new System.Drawing.Point(66, 60);
            this.ddLabel03.Name = "ddLabel03";
            this.ddLabel03.Size = new System.Drawing.Size(20, 12);
            this.ddLabel03.TabIndex = 125;
            this.ddLabel03.Text = "03";
            this.ddLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel02
            // 
            this.ddLabel02.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel02.ForeColor = System.Drawing.Color.Black;
            this.ddLabel02.Location = new System.Drawing.Point(46, 60);
            this.ddLabel02.Name = "ddLabel02";
            this.ddLabel02.Size = new System.Drawing.Size(20, 12);
            this.ddLabel02.TabIndex = 124;
            this.ddLabel02.Text = "02";
            this.ddLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel01
            // 
            this.ddLabel01.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel01.ForeColor = System.Drawing.Color.Black;
            this.ddLabel01.Location = new System.Drawing.Point(26, 60);
            this.ddLabel01.Name = "ddLabel01";
            this.ddLabel01.Size = new System.Drawing.Size(20, 12);
            this.ddLabel01.TabIndex = 123;
            this.ddLabel01.Text = "01";
            this.ddLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddLabel00
            // 
            this.ddLabel00.BackColor = System.Drawing.Color.Transparent;
            this.ddLabel00.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ddLabel00.ForeColor = System.Drawing.Color.Black;
            this.ddLabel00.Location = new System.Drawing.Point(6, 60);
            this.ddLabel00.Name = "ddLabel00";
            this.ddLabel00.Size = new System.Drawing.Size(20, 12);
            this.ddLabel00.TabIndex = 122;
            this.ddLabel00.Text = "00";
            this.ddLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(30, 200);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 20);
            this.label38.TabIndex = 173;
            this.label38.Text = "Checked = Output";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label92);
            this.groupBox3.Controls.Add(this.label91);
            this.groupBox3.Controls.Add(this.label90);
            this.groupBox3.Controls.Add(this.label89);
            this.groupBox3.Controls.Add(this.iostate18);
            this.groupBox3.Controls.Add(this.iostate17);
            this.groupBox3.Controls.Add(this.iostate16);
            this.groupBox3.Controls.Add(this.iostate15);
            this.groupBox3.Controls.Add(this.iostate14);
            this.groupBox3.Controls.Add(this.iostate13);
            this.groupBox3.Controls.Add(this.iostate19);
            this.groupBox3.Controls.Add(this.iostate20);
            this.groupBox3.Controls.Add(this.iostate21);
            this.groupBox3.Controls.Add(this.iostate22);
            this.groupBox3.Controls.Add(this.iostate12);
            this.groupBox3.Controls.Add(this.iostate11);
            this.groupBox3.Controls.Add(this.iostate10);
            this.groupBox3.Controls.Add(this.iostate03);
            this.groupBox3.Controls.Add(this.iostate09);
            this.groupBox3.Controls.Add(this.iostate08);
            this.groupBox3.Controls.Add(this.iostate07);
            this.groupBox3.Controls.Add(this.iostate06);
            this.groupBox3.Controls.Add(this.iostate05);
            this.groupBox3.Controls.Add(this.iostate04);
            this.groupBox3.Controls.Add(this.iostate02);
            this.groupBox3.Controls.Add(this.iostate01);
            this.groupBox3.Controls.Add(this.iostate00);
            this.groupBox3.Controls.Add(this.label62);
            this.groupBox3.Controls.Add(this.label63);
            this.groupBox3.Controls.Add(this.label64);
            this.groupBox3.Controls.Add(this.label65);
            this.groupBox3.Controls.Add(this.label66);
            this.groupBox3.Controls.Add(this.label67);
            this.groupBox3.Controls.Add(this.label68);
            this.groupBox3.Controls.Add(this.label69);
            this.groupBox3.Controls.Add(this.label70);
            this.groupBox3.Controls.Add(this.label71);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Controls.Add(this.label73);
            this.groupBox3.Controls.Add(this.label74);
            this.groupBox3.Controls.Add(this.label75);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.dsLabel07);
            this.groupBox3.Controls.Add(this.dsLabel06);
            this.groupBox3.Controls.Add(this.dsLabel05);
            this.groupBox3.Controls.Add(this.dsLabel04);
            this.groupBox3.Controls.Add(this.dsLabel03);
            this.groupBox3.Controls.Add(this.dsLabel02);
            this.groupBox3.Controls.Add(this.dsLabel01);
            this.groupBox3.Controls.Add(this.dsLabel00);
            this.groupBox3.ForeColor = System.Drawing.Color.Red;
            this.groupBox3.Location = new System.Drawing.Point(248, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(176, 224);
            this.groupBox3.TabIndex = 67;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Digital State";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(30, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 174;
            this.label1.Text = "Checked = High";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.Transparent;
            this.label92.ForeColor = System.Drawing.Color.Black;
            this.label92.Location = new System.Drawing.Point(100, 140);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(70, 20);
            this.label92.TabIndex = 121;
            this.label92.Text = "MIO";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.ForeColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(10, 140);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(70, 20);
            this.label91.TabIndex = 120;
            this.label91.Text = "CIO";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.ForeColor = System.Drawing.Color.Black;
            this.label90.Location = new System.Drawing.Point(10, 80);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(150, 20);
            this.label90.TabIndex = 119;
            this.label90.Text = "EIO";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.Location = new System.Drawing.Point(10, 20);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(150, 20);
            this.label89.TabIndex = 118;
            this.label89.Text = "FIO";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iostate18
            // 
            this.iostate18.Location = new System.Drawing.Point(50, 160);
            this.iostate18.Name = "iostate18";
            this.iostate18.Size = new System.Drawing.Size(16, 16);
            this.iostate18.TabIndex = 117;
            // 
            // iostate17
            // 
            this.iostate17.Location = new System.Drawing.Point(30, 160);
            this.iostate17.Name = "iostate17";
            this.iostate17.Size = new System.Drawing.Size(16, 16);
            this.iostate17.TabIndex = 116;
            // 
            // iostate16
            // 
            this.iostate16.Location = new System.Drawing.Point(10, 160);
            this.iostate16.Name = "iostate16";
            this.iostate16.Size = new System.Drawing.Size(16, 16);
            this.iostate16.TabIndex = 115;
            // 
            // iostate15
            // 
            this.iostate15.Location = new System.Drawing.Point(150, 100);
            this.iostate15.Name = "iostate15";
            this.iostate15.Size = new System.Drawing.Size(16, 16);
            this.iostate15.TabIndex = 114;
            // 
            // iostate14
            // 
            this.iostate14.Location = new System.Drawing.Point(130, 100);
            this.iostate14.Name = "iostate14";
            this.iostate14.Size = new System.Drawing.Size(16, 16);
            this.iostate14.TabIndex = 113;
            // 
            // iostate13
            // 
            this.iostate13.Location = new System.Drawing.Point(110, 100);
            this.iostate13.Name = "iostate13";
            this.iostate13.Size = new System.Drawing.Size(16, 16);
            this.iostate13.TabIndex = 112;
            // 
            // iostate19
            // 
            this.iostate19.Location = new System.Drawing.Point(70, 160);
            this.iostate19.Name = "iostate19";
            this.iostate19.Size = new System.Drawing.Size(16, 16);
            this.iostate19.TabIndex = 111;
            // 
            // iostate20
            // 
            this.iostate20.Location = new System.Drawing.Point(110, 160);
            this.iostate20.Name = "iostate20";
            this.iostate20.Size = new System.Drawing.Size(16, 16);
            this.iostate20.TabIndex = 110;
            // 
            // iostate21
            // 
            this.iostate21.Location = new System.Drawing.Point(130, 160);
            this.iostate21.Name = "iostate21";
            this.iostate21.Size = new System.Drawing.Size(16, 16);
            this.iostate21.TabIndex = 109;
            // 
            // iostate22
            // 
            this.iostate22.Location = new System.Drawing.Point(150, 160);
            this.iostate22.Name = "iostate22";
            this.iostate22.Size = new System.Drawing.Size(16, 16);
            this.iostate22.TabIndex = 108;
            // 
            // iostate12
            // 
            this.iostate12.Location = new System.Drawing.Point(90, 100);
            this.iostate12.Name = "iostate12";
            this.iostate12.Size = new System.Drawing.Size(16, 16);
            this.iostate12.TabIndex = 107;
            // 
            // iostate11
            // 
            this.iostate11.Location = new System.Drawing.Point(70, 100);
            this.iostate11.Name = "iostate11";
            this.iostate11.Size = new System.Drawing.Size(16, 16);
            this.iostate11.TabIndex = 106;
            // 
            // iostate10
            // 
            this.iostate10.Location = new System.Drawing.Point(50, 100);
            this.iostate10.Name = "iostate10";
            this.iostate10.Size = new System.Drawing.Size(16, 16);
            this.iostate10.TabIndex = 105;
            // 
            // iostate03
            // 
            this.iostate03.Location = new System.Drawing.Point(70, 40);
            this.iostate03.Name = "iostate03";
            this.iostate03.Size = new System.Drawing.Size(16, 16);
            this.iostate03.TabIndex = 104;
            // 
            // iostate09
            // 
            this.iostate09.Location = new System.Drawing.Point(30, 100);
            this.iostate09.Name = "iostate09";
            this.iostate09.Size = new System.Drawing.Size(16, 16);
            this.iostate09.TabIndex = 103;
            // 
            // iostate08
            // 
            this.iostate08.Location = new System.Drawing.Point(10, 100);
            this.iostate08.Name = "iostate08";
            this.iostate08.Size = new System.Drawing.Size(16, 16);
            this.iostate08.TabIndex = 102;
            // 
            // iostate07
            // 
            this.iostate07.Location = new System.Drawing.Point(150, 40);
            this.iostate07.Name = "iostate07";
            this.iostate07.Size = new System.Drawing.Size(16, 16);
            this.iostate07.TabIndex = 101;
            // 
            // iostate06
            // 
            this.iostate06.Location = new System.Drawing.Point(130, 40);
            this.iostate06.Name = "iostate06";
            this.iostate06.Size = new System.Drawing.Size(16, 16);
            this.iostate06.TabIndex = 100;
            // 
            // iostate05
            // 
            this.iostate05.Location = new System.Drawing.Point(110, 40);
            this.iostate05.Name = "iostate05";
            this.iostate05.Size = new System.Drawing.Size(16, 16);
            this.iostate05.TabIndex = 99;
            // 
            // iostate04
            // 
            this.iostate04.Location = new System.Drawing.Point(90, 40);
            this.iostate04.Name = "iostate04";
            this.iostate04.Size = new System.Drawing.Size(16, 16);
            this.iostate04.TabIndex = 98;
            // 
            // iostate02
            // 
            this.iostate02.Location = new System.Drawing.Point(50, 40);
            this.iostate02.Name = "iostate02";
            this.iostate02.Size = new System.Drawing.Size(16, 16);
            this.iostate02.TabIndex = 97;
            // 
            // iostate01
            // 
            this.iostate01.Location = new System.Drawing.Point(30, 40);
            this.iostate01.Name = "iostate01";
            this.iostate01.Size = new System.Drawing.Size(16, 16);
            this.iostate01.TabIndex = 96;
            // 
            // iostate00
            // 
            this.iostate00.Location = new System.Drawing.Point(10, 40);
            this.iostate00.Name = "iostate00";
            this.iostate00.Size = new System.Drawing.Size(16, 16);
            this.iostate00.TabIndex = 95;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(146, 180);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(20, 12);
            this.label62.TabIndex = 93;
            this.label62.Text = "02";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(126, 180);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(20, 12);
            this.label63.TabIndex = 92;
            this.label63.Text = "01";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(106, 180);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(20, 12);
            this.label64.TabIndex = 91;
            this.label64.Text = "00";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Location = new System.Drawing.Point(66, 180);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(20, 12);
            this.label65.TabIndex = 90;
            this.label65.Text = "03";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label66
            // 
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(46, 180);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(20, 12);
            this.label66.TabIndex = 89;
            this.label66.Text = "02";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.Black;
            this.label67.Location = new System.Drawing.Point(26, 180);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(20, 12);
            this.label67.TabIndex = 88;
            this.label67.Text = "01";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(6, 180);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(20, 12);
            this.label68.TabIndex = 87;
            this.label68.Text = "00";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label69
            // 
            this.label69.BackColor = System.Drawing.Color.Transparent;
            this.label69.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(146, 120);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(20, 12);
            this.label69.TabIndex = 86;
            this.label69.Text = "07";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label70
            // 
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Location = new System.Drawing.Point(126, 120);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(20, 12);
            this.label70.TabIndex = 85;
            this.label70.Text = "06";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label71.ForeColor = System.Drawing.Color.Black;
            this.label71.Location = new System.Drawing.Point(106, 120);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(20, 12);
            this.label71.TabIndex = 84;
            this.label71.Text = "05";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label72
            // 
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.Location = new System.Drawing.Point(86, 120);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(20, 12);
            this.label72.TabIndex = 83;
            this.label72.Text = "04";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.Black;
            this.label73.Location = new System.Drawing.Point(66, 120);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(20, 12);
            this.label73.TabIndex = 82;
            this.label73.Text = "03";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Location = new System.Drawing.Point(46, 120);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(20, 12);
            this.label74.TabIndex = 81;
            this.label74.Text = "02";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(26, 120);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(20, 12);
            this.label75.TabIndex = 80;
            this.label75.Text = "01";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Location = new System.Drawing.Point(6, 120);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(20, 12);
            this.label76.TabIndex = 79;
            this.label76.Text = "00";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel07
            // 
            this.dsLabel07.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel07.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel07.ForeColor = System.Drawing.Color.Black;
            this.dsLabel07.Location = new System.Drawing.Point(146, 60);
            this.dsLabel07.Name = "dsLabel07";
            this.dsLabel07.Size = new System.Drawing.Size(20, 12);
            this.dsLabel07.TabIndex = 78;
            this.dsLabel07.Text = "07";
            this.dsLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel06
            // 
            this.dsLabel06.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel06.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel06.ForeColor = System.Drawing.Color.Black;
            this.dsLabel06.Location = new System.Drawing.Point(126, 60);
            this.dsLabel06.Name = "dsLabel06";
            this.dsLabel06.Size = new System.Drawing.Size(20, 12);
            this.dsLabel06.TabIndex = 77;
            this.dsLabel06.Text = "06";
            this.dsLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel05
            // 
            this.dsLabel05.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel05.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel05.ForeColor = System.Drawing.Color.Black;
            this.dsLabel05.Location = new System.Drawing.Point(106, 60);
            this.dsLabel05.Name = "dsLabel05";
            this.dsLabel05.Size = new System.Drawing.Size(20, 12);
            this.dsLabel05.TabIndex = 76;
            this.dsLabel05.Text = "05";
            this.dsLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel04
            // 
            this.dsLabel04.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel04.ForeColor = System.Drawing.Color.Black;
            this.dsLabel04.Location = new System.Drawing.Point(86, 60);
            this.dsLabel04.Name = "dsLabel04";
            this.dsLabel04.Size = new System.Drawing.Size(20, 12);
            this.dsLabel04.TabIndex = 75;
            this.dsLabel04.Text = "04";
            this.dsLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel03
            // 
            this.dsLabel03.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel03.ForeColor = System.Drawing.Color.Black;
            this.dsLabel03.Location = new System.Drawing.Point(66, 60);
            this.dsLabel03.Name = "dsLabel03";
            this.dsLabel03.Size = new System.Drawing.Size(20, 12);
            this.dsLabel03.TabIndex = 74;
            this.dsLabel03.Text = "03";
            this.dsLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel02
            // 
            this.dsLabel02.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel02.ForeColor = System.Drawing.Color.Black;
            this.dsLabel02.Location = new System.Drawing.Point(46, 60);
            this.dsLabel02.Name = "dsLabel02";
            this.dsLabel02.Size = new System.Drawing.Size(20, 12);
            this.dsLabel02.TabIndex = 73;
            this.dsLabel02.Text = "02";
            this.dsLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel01
            // 
            this.dsLabel01.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel01.ForeColor = System.Drawing.Color.Black;
            this.dsLabel01.Location = new System.Drawing.Point(26, 60);
            this.dsLabel01.Name = "dsLabel01";
            this.dsLabel01.Size = new System.Drawing.Size(20, 12);
            this.dsLabel01.TabIndex = 72;
            this.dsLabel01.Text = "01";
            this.dsLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dsLabel00
            // 
            this.dsLabel00.BackColor = System.Drawing.Color.Transparent;
            this.dsLabel00.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dsLabel00.ForeColor = System.Drawing.Color.Black;
            this.dsLabel00.Location = new System.Drawing.Point(6, 60);
            this.dsLabel00.Name = "dsLabel00";
            this.dsLabel00.Size = new System.Drawing.Size(20, 12);
            this.dsLabel00.TabIndex = 71;
            this.dsLabel00.Text = "00";
            this.dsLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcGB
            // 
            this.tcGB.BackColor = System.Drawing.Color.Transparent;
            this.tcGB.Controls.Add(this.counterLabel00);
            this.tcGB.Controls.Add(this.counterLabel01);
            this.tcGB.Controls.Add(this.counterCB00);
            this.tcGB.Controls.Add(this.counterCB01);
            this.tcGB.Controls.Add(this.timerModeBox05);
            this.tcGB.Controls.Add(this.timerLabel05);
            this.tcGB.Controls.Add(this.timerLabel04);
            this.tcGB.Controls.Add(this.timerModeBox04);
            this.tcGB.Controls.Add(this.timerVal04);
            this.tcGB.Controls.Add(this.timerVal05);
            this.tcGB.Controls.Add(this.timerModeBox03);
            this.tcGB.Controls.Add(this.timerLabel03);
            this.tcGB.Controls.Add(this.timerLabel02);
            this.tcGB.Controls.Add(this.timerModeBox02);
            this.tcGB.Controls.Add(this.timerVal02);
            this.tcGB.Controls.Add(this.timerVal03);
            this.tcGB.Controls.Add(this.timerModeBox01);
            this.tcGB.Controls.Add(this.label2);
            this.tcGB.Controls.Add(this.timerLabel01);
            this.tcGB.Controls.Add(this.timerLabel00);
            this.tcGB.Controls.Add(this.timerModeBox00);
            this.tcGB.Controls.Add(this.label33);
            this.tcGB.Controls.Add(this.numTimerEnabled);
            this.tcGB.Controls.Add(this.timerCD);
            this.tcGB.Controls.Add(this.timerCBBox);
            this.tcGB.Controls.Add(this.label5);
            this.tcGB.Controls.Add(this.label31);
            this.tcGB.Controls.Add(this.timerVal00);
            this.tcGB.Controls.Add(this.timerVal01);
            this.tcGB.Controls.Add(this.label21);
            this.tcGB.ForeColor = System.Drawing.Color.Red;
            this.tcGB.Location = new System.Drawing.Point(432, 8);
            this.tcGB.Name = "tcGB";
            this.tcGB.Size = new System.Drawing.Size(344, 280);
            this.tcGB.TabIndex = 75;
            this.tcGB.TabStop = false;
            this.tcGB.Text = "Timer/Counter";
            // 
            // counterLabel00
            // 
            this.counterLabel00.BackColor = System.Drawing.Color.Transparent;
            this.counterLabel00.ForeColor = System.Drawing.Color.Black;
            this.counterLabel00.Location = new System.Drawing.Point(8, 232);
            this.counterLabel00.Name = "counterLabel00";
            this.counterLabel00.Size = new System.Drawing.Size(56, 20);
            this.counterLabel00.TabIndex = 82;
            this.counterLabel00.Text = "Counter 0";
            this.counterLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // counterLabel01
            // 
            this.counterLabel01.BackColor = System.Drawing.Color.Transparent;
            this.counterLabel01.ForeColor = System.Drawing.Color.Black;
            this.counterLabel01.Location = new System.Drawing.Point(8, 256);
            this.counterLabel01.Name = "counterLabel01";
            this.counterLabel01.Size = new System.Drawing.Size(56, 20);
            this.counterLabel01.TabIndex = 83;
            this.counterLabel01.Text = "Counter 1";
            this.counterLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // counterCB00
            // 
            this.counterCB00.BackColor = System.Drawing.Color.Transparent;
            this.counterCB00.ForeColor = System.Drawing.Color.Black;
            this.counterCB00.Location = new System.Drawing.Point(72, 232);
            this.counterCB00.Name = "counterCB00";
            this.counterCB00.Size = new System.Drawing.Size(72, 20);
            this.counterCB00.TabIndex = 80;
            this.counterCB00.Text = "Enable";
            this.counterCB00.UseVisualStyleBackColor = false;
            // 
            // counterCB01
            // 
            this.counterCB01.BackColor = System.Drawing.Color.Transparent;
            this.counterCB01.ForeColor = System.Drawing.Color.Black;
            this.counterCB01.Location = new System.Drawing.Point(72, 256);
            this.counterCB01.Name = "counterCB01";
            this.counterCB01.Size = new System.Drawing.Size(72, 20);
            this.counterCB01.TabIndex = 81;
            this.counterCB01.Text = "Enable";
            this.counterCB01.UseVisualStyleBackColor = false;
            // 
            // timerModeBox05
            // 
            this.timerModeBox05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox05.Enabled = false;
            this.timerModeBox05.Location = new System.Drawing.Point(72, 208);
            this.timerModeBox05.Name = "timerModeBox05";
            this.timerModeBox05.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox05.TabIndex = 76;
            // 
            // timerLabel05
            // 
            this.timerLabel05.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel05.Enabled = false;
            this.timerLabel05.ForeColor = System.Drawing.Color.Black;
            this.timerLabel05.Location = new System.Drawing.Point(8, 208);
            this.timerLabel05.Name = "timerLabel05";
            this.timerLabel05.Size = new System.Drawing.Size(56, 20);
            this.timerLabel05.TabIndex = 79;
            this.timerLabel05.Text = "Timer 5";
            this.timerLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerLabel04
            // 
            this.timerLabel04.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel04.Enabled = false;
            this.timerLabel04.ForeColor = System.Drawing.Color.Black;
            this.timerLabel04.Location = new System.Drawing.Point(8, 184);
            this.timerLabel04.Name = "timerLabel04";
            this.timerLabel04.Size = new System.Drawing.Size(56, 20);
            this.timerLabel04.TabIndex = 78;
            this.timerLabel04.Text = "Timer 4";
            this.timerLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerModeBox04
            // 
            this.timerModeBox04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox04.Enabled = false;
            this.timerModeBox04.Location = new System.Drawing.Point(72, 184);
            this.timerModeBox04.Name = "timerModeBox04";
            this.timerModeBox04.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox04.TabIndex = 74;
            // 
            // timerVal04
            // 
            this.timerVal04.Enabled = false;
            this.timerVal04.Location = new System.Drawing.Point(248, 184);
            this.timerVal04.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal04.Name = "timerVal04";
            this.timerVal04.Size = new System.Drawing.Size(80, 20);
            this.timerVal04.TabIndex = 75;
            this.timerVal04.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerVal05
            // 
            this.timerVal05.Enabled = false;
            this.timerVal05.Location = new System.Drawing.Point(248, 208);
            this.timerVal05.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal05.Name = "timerVal05";
            this.timerVal05.Size = new System.Drawing.Size(80, 20);
            this.timerVal05.TabIndex = 77;
            this.timerVal05.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerModeBox03
            // 
            this.timerModeBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox03.Enabled = false;
            this.timerModeBox03.Location = new System.Drawing.Point(72, 160);
            this.timerModeBox03.Name = "timerModeBox03";
            this.timerModeBox03.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox03.TabIndex = 17;
            // 
            // timerLabel03
            // 
            this.timerLabel03.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel03.Enabled = false;
            this.timerLabel03.ForeColor = System.Drawing.Color.Black;
            this.timerLabel03.Location = new System.Drawing.Point(8, 160);
            this.timerLabel03.Name = "timerLabel03";
            this.timerLabel03.Size = new System.Drawing.Size(56, 20);
            this.timerLabel03.TabIndex = 68;
            this.timerLabel03.Text = "Timer 3";
            this.timerLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerLabel02
            // 
            this.timerLabel02.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel02.Enabled = false;
            this.timerLabel02.ForeColor = System.Drawing.Color.Black;
            this.timerLabel02.Location = new System.Drawing.Point(8, 136);
            this.timerLabel02.Name = "timerLabel02";
            this.timerLabel02.Size = new System.Drawing.Size(56, 20);
            this.timerLabel02.TabIndex = 67;
            this.timerLabel02.Text = "Timer 2";
            this.timerLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerModeBox02
            // 
            this.timerModeBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox02.Enabled = false;
            this.timerModeBox02.Location = new System.Drawing.Point(72, 136);
            this.timerModeBox02.Name = "timerModeBox02";
            this.timerModeBox02.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox02.TabIndex = 15;
            // 
            // timerVal02
            // 
            this.timerVal02.Enabled = false;
            this.timerVal02.Location = new System.Drawing.Point(248, 136);
            this.timerVal02.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal02.Name = "timerVal02";
            this.timerVal02.Size = new System.Drawing.Size(80, 20);
            this.timerVal02.TabIndex = 16;
            this.timerVal02.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerVal03
            // 
            this.timerVal03.Enabled = false;
            this.timerVal03.Location = new System.Drawing.Point(248, 160);
            this.timerVal03.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal03.Name = "timerVal03";
            this.timerVal03.Size = new System.Drawing.Size(80, 20);
            this.timerVal03.TabIndex = 18;
            this.timerVal03.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerModeBox01
            // 
            this.timerModeBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox01.Enabled = false;
            this.timerModeBox01.Location = new System.Drawing.Point(72, 112);
            this.timerModeBox01.Name = "timerModeBox01";
            this.timerModeBox01.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox01.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(80, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 20);
            this.label2.TabIndex = 46;
            this.label2.Text = "Mode";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // timerLabel01
            // 
            this.timerLabel01.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel01.Enabled = false;
            this.timerLabel01.ForeColor = System.Drawing.Color.Black;
            this.timerLabel01.Location = new System.Drawing.Point(8, 112);
            this.timerLabel01.Name = "timerLabel01";
            this.timerLabel01.Size = new System.Drawing.Size(56, 20);
            this.timerLabel01.TabIndex = 45;
            this.timerLabel01.Text = "Timer 1";
            this.timerLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerLabel00
            // 
            this.timerLabel00.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel00.Enabled = false;
            this.timerLabel00.ForeColor = System.Drawing.Color.Black;
            this.timerLabel00.Location = new System.Drawing.Point(8, 88);
            this.timerLabel00.Name = "timerLabel00";
            this.timerLabel00.Size = new System.Drawing.Size(56, 20);
            this.timerLabel00.TabIndex = 44;
            this.timerLabel00.Text = "Timer 0";
            this.timerLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerModeBox00
            // 
            this.timerModeBox00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerModeBox00.Enabled = false;
            this.timerModeBox00.Location = new System.Drawing.Point(72, 88);
            this.timerModeBox00.Name = "timerModeBox00";
            this.timerModeBox00.Size = new System.Drawing.Size(168, 21);
            this.timerModeBox00.TabIndex = 11;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(8, 16);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 20);
            this.label33.TabIndex = 63;
            this.label33.Text = "# Timers";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numTimerEnabled
            // 
            this.numTimerEnabled.Location = new System.Drawing.Point(8, 40);
            this.numTimerEnabled.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numTimerEnabled.Name = "numTimerEnabled";
            this.numTimerEnabled.Size = new System.Drawing.Size(56, 20);
            this.numTimerEnabled.TabIndex = 10;
            this.numTimerEnabled.ValueChanged += new System.EventHandler(this.numTimerEnabled_ValueChanged);
            // 
            // timerCD
            // 
            this.timerCD.Location = new System.Drawing.Point(240, 40);
            this.timerCD.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.timerCD.Name = "timerCD";
            this.timerCD.Size = new System.Drawing.Size(64, 20);
            this.timerCD.TabIndex = 20;
            this.timerCD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerCBBox
            // 
            this.timerCBBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerCBBox.Location = new System.Drawing.Point(80, 40);
            this.timerCBBox.Name = "timerCBBox";
            this.timerCBBox.Size = new System.Drawing.Size(144, 21);
            this.timerCBBox.TabIndex = 19;
            this.timerCBBox.SelectedIndexChanged += new System.EventHandler(this.timerCBBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label5.Location = new System.Drawing.Point(224, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 20);
            this.label5.TabIndex = 59;
            this.label5.Text = "TimerClockDivisor";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label31.Location = new System.Drawing.Point(80, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 20);
            this.label31.TabIndex = 58;
            this.label31.Text = "TimerClockBase";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // timerVal00
            // 
            this.timerVal00.Enabled = false;
            this.timerVal00.Location = new System.Drawing.Point(248, 88);
            this.timerVal00.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal00.Name = "timerVal00";
            this.timerVal00.Size = new System.Drawing.Size(80, 20);
            this.timerVal00.TabIndex = 12;
            this.timerVal00.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timerVal01
            // 
            this.timerVal01.Enabled = false;
            this.timerVal01.Location = new System.Drawing.Point(248, 112);
            this.timerVal01.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timerVal01.Name = "timerVal01";
            this.timerVal01.Size = new System.Drawing.Size(80, 20);
            this.timerVal01.TabIndex = 14;
            this.timerVal01.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(256, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 20);
            this.label21.TabIndex = 47;
            this.label21.Text = "Value";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UE9DefaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 418);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UE9DefaultsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Defaults";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dac0WD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac1WD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutWD)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tcGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timerVal04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerVal01)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Event Handlers
        //Handles the Exit button
        private void exitBtn_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; nothing is written to the device here.
            Close();
        }

        //Handles the write default values button.
        private void wValButton_Click(object sender, System.EventArgs e)
        {
            AcceptChanges acceptChanges;

            //Display the dac values in voltage since no exact dac value may be specified
            dac00.Value = dac00.Value;
            // Reading NumericUpDown.Value makes the control parse any text still being typed, so
            // both DAC boxes hold the number they show before the worker thread reads them.
            dac01.Value = dac01.Value;

            // The write only starts if the dialog's change field is true after it is dismissed.
            acceptChanges = new AcceptChanges("Do you wish to save these default IO and DAC values on the device?",
                "Accept default values?");
            acceptChanges.ShowDialog();
            if (acceptChanges.change == true)
            {
                // Device I/O runs on a new thread; the control reads and writes it needs go
                // through the Invoke-based get/set helpers and closeForm.
                System.Threading.Thread threadObj = new System.Threading.Thread(
                  new System.Threading.ThreadStart(writeGetDefaultValues));
                threadObj.Start();
            }

        }

        //Helper for wValButton_Click that writes out the defaults on a seperate
        //thread to prevent a deadlock.
        private void writeGetDefaultValues()
        {

            // Three steps in fixed order: save the controls as defaults, read them back so the
            // form shows what the device stored, then write and re-read the watchdog from the
            // controls. Any failure closes the form and stops, leaving the reason in error.
            if (this.writeDefaultValues() == false)
            {
                this.closeForm();
                return;
            }

            if (this.getDefaultValues() == false)
            {
                this.closeForm();
                return;
            }
            if (this.watchdog(false, false) == false)
            {
                this.closeForm();
                return;
            }

            // The success dialog is created on the UI thread through Invoke, which is synchronous,
            // so this worker waits until the dialog is dismissed.
            Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
        }

        //Handles the write factory default IO values button.
        private void wFValButton_Click(object sender, System.EventArgs e)
        {
            AcceptChanges acceptChanges;

            acceptChanges = new AcceptChanges("Do you wish to set the LabJack to factory default IO and DAC values?", "Accept default values?");
            acceptChanges.ShowDialog();
            if (acceptChanges.change == true)
            {
                // Same confirm-then-thread pattern as the Write Values button, but the worker
                // restores factory settings instead of reading the controls.
                System.Threading.Thread threadObj = new System.Threading.Thread(
                  new System.Threading.ThreadStart(writeGetFactoryValues));
                threadObj.Start();
            }

        }

        #endregion

        #region UI Modifying Methods

        //Gets the DAC UI values.
        //Requires: reference to array of doubles for DAC values and array of bools for enables
        //Effects: sets those arrays to the DAC values and enable states in the UI
        private void getDacsUI(ref double[] dacs, ref bool[] dacsEn)
        {
            //Delegate stuff
            // Create the delegate.
            MethodInvoker getValues;
            // Values are copied into locals inside the UI-thread delegate, then into the caller's
            // arrays once Invoke returns; Invoke is synchronous, so the locals are filled by then.
            // Caller arrays need at least two entries.
            double[] pdacs = new double[2];
            bool[] pdacsEn = new bool[2];

            if (this.InvokeRequired)
            {
                // Create an instance of the delegate.
                getValues = delegate
                {
                    pdacs[0] = Convert.ToDouble(dac00.Value);
                    pdacs[1] = Convert.ToDouble(dac01.Value);
                    pdacsEn[0] = dacEnabled00.Checked;
                    pdacsEn[1] = dacEnabled01.Checked;
                    return;
                };
                // Invoke the delegate.
                this.Invoke(getValues);
            }
            else
            {
                pdacs[0] = Convert.ToDouble(dac00.Value);
                pdacs[1] = Convert.ToDouble(dac01.Value);
                pdacsEn[0] = dacEnabled00.Checked;
                pdacsEn[1] = dacEnabled01.Checked;
            }
            dacs[0] = pdacs[0];
            dacs[1] = pdacs[1];
            dacsEn[0] = pdacsEn[0];
            dacsEn[1] = pdacsEn[1];
        }

        /// <summary>
        /// Same signature as setDacsUI so the method can re-enter itself on the UI thread.
        /// </summary>
        private delegate void setDacsUIDelegate(double[] dacs, bool[] dacsEn);

        //Sets the DAC UI values.
        //Requires: array of doubles for expected DAC values
        //Effects: sets dac00, etc. to values in dacs
        private void setDacsUI(double[] dacs, bool[] dacsEn)
        {
            // From a worker thread the method calls itself through Invoke with the same arrays; on
            // the UI thread it writes the controls. Values outside 0–5 would make NumericUpDown
            // throw, which is why callers clamp with correctDacValue first.
            if (this.InvokeRequired)
            {
                //Create an instance of the delegate and run it.
                object[] args = new object[] { dacs, dacsEn };
                this.Invoke(new setDacsUIDelegate(setDacsUI), args);
            }
            else
            {
                dac00.Value = Convert.ToDecimal(dacs[0]);
                dac01.Value = Convert.ToDecimal(dacs[1]);

                dacEnabled00.Checked = dacsEn[0];
                dacEnabled01.Checked = dacsEn[1];
            }
        }

        //Gets the DIO line states and directions UI values.
        //Requries: reference to array of 23 booleans for direction
        //  reference to array of 23 booleans for state
        //Effects: sets those arrays to the appropriate DIO line space values
        //  directions signify input = 0, output = 1 for each line
        //  states signify low state = 0, high state = 1 for each line
        private void getDirStatesUI(ref bool[] ioDirs, ref bool[] ioStates)
        {
            int i;

            //Delegate stuff
            // Create the delegate.
            MethodInvoker getValues;
            // Same marshal-and-copy pattern as getDacsUI over the 23 lines; caller arrays need at
            // least 23 entries.
            bool[] pdir = new bool[FIOEIOMIODigitalLines];
            bool[] pst = new bool[FIOEIOMIODigitalLines];

            if (this.InvokeRequired)
            {
                // Create an instance of the delegate.
                getValues = delegate
                {
                    for (int j = 0; j < FIOEIOMIODigitalLines; j++)
                    {
                        pdir[j] = ioDirsArray[j].Checked;
                        pst[j] = ioStatesArray[j].Checked;
                    }
                    return;
                };

                // Invoke the delegate.
                this.Invoke(getValues);
            }
            else
            {
                for (i = 0; i < FIOEIOMIODigitalLines; i++)
                {
                    pdir[i] = ioDirsArray[i].Checked;
                    pst[i] = ioStatesArray[i].Checked;
                }
            }

            //Try setting the directions and states
            for (i = 0; i < FIOEIOMIODigitalLines; i++)
            {
                ioDirs[i] = pdir[i];
                ioStates[i] = pst[i];
            }
        }

        private delegate void setDirStatesUIDelegate(bool[] ioDirs, bool[] ioStates);

        //Sets the IO State and Direction UI values.
        //Requires: array of 23 booleans for expected directions, same for states
        //Effects: sets ioDirsArray[i], ioStatesArray[i] to ioDirs[i], ioStates[i] resp. for i = 0...22
        private void setDirStatesUI(bool[] ioDirs, bool[] ioStates)
        {
            if (this.InvokeRequired)
            {
                //Create an instance of the delegate and run it.
                object[] args = new object[] { ioDirs, ioStates };
                this.Invoke(new setDirStatesUIDelegate(setDirStatesUI), args);
            }
            else
            {
                for (int i = 0; i < FIOEIOMIODigitalLines; i++)
                {
                    // Setting a direction box to a new value raises iodir_CheckedChanged, so each
                    // state box becomes editable or not to match the loaded direction.
                    ioDirsArray[i].Checked = ioDirs[i];
                    ioStatesArray[i].Checked = ioStates[i];
                }
            }
        }

        //Gets the timer and counter UI values.
        //Requires: int reference for number of timers, array of bools for counter enabled/disabled,
        //  references for timer clock base and divisor, array for the timer modes,
        //  array for timer values
        //Effects: sets those values to the ones in the UI
        private void getTimerCountersUI(ref int numTimers, ref bool[] countersEn, ref int timerClockBase, ref int timerClockDivisor,
            ref int[] timerModes, ref int[] timerValues)
        {
            int i;

            //Delegate stuff
            // Create the delegate.
            MethodInvoker getValues;
            // getTimerModesValues fills only the first numTimerEnabled entries, so modes and
            // values of unused timers come back as 0. getTimerClockBase throws on an unknown
            // selection, and Invoke rethrows that on this thread, inside writeDefaultValues' try
            // block.
            int pnt = 0, ptcb = 0, ptcd = 0;
            bool[] pce = new bool[COUNTERS];
            int[] ptm = new int[TIMERS];
            int[] ptv = new int[TIMERS];

            if (this.InvokeRequired)
            {
                // Create an instance of the delegate.
                getValues = delegate
                {
                    pnt = Convert.ToInt32(numTimerEnabled.Value);
                    pce[0] = counterCB[0].Checked;
                    pce[1] = counterCB[1].Checked;
                    ptcb = getTimerClockBase();
                    ptcd = Convert.ToInt32(timerCD.Value);
                    getTimerModesValues(ref ptm, ref ptv);
                    return;
                };
                // Invoke the delegate.
                this.Invoke(getValues);
            }
            else
            {
                pnt = Convert.ToInt32(numTimerEnabled.Value);
                pce[0] = counterCB[0].Checked;
                pce[1] = counterCB[1].Checked;
                ptcb = getTimerClockBase();
                ptcd = Convert.ToInt32(timerCD.Value);
                getTimerModesValues(ref ptm, ref ptv);
            }
            numTimers = pnt;
            countersEn[0] = pce[0];
            countersEn[1] = pce[1];
            timerClockDivisor = ptcd;
            timerClockBase = ptcb;
            for (i = 0; i < TIMERS; i++)
            {
                timerModes[i] = ptm[i];
                timerValues[i] = ptv[i];
            }
            return;
        }

        private delegate void setTimerCountersUIDelegate(int numTimers, bool[] countersEn, int timerClockBase, int timerClockDivisor,
            int[] timerModes, int[] timerValues);

        //Sets the timer & counter UI values.
        //Requires: int for numTimers enabled, bool array for counters flags,
        //  ints for clock base and dividor, array of ints for timer modes,
        //  array of ints for the timer values
        //Effects: set the numTimerEnabled to numTimers, same for the counters, etc.
        private void setTimerCountersUI(int numTimers, bool[] countersEn, int timerClockBase, int timerClockDivisor,
            int[] timerModes, int[] timerValues)
        {
            //Prevent invoking loops
            if (this.InvokeRequired)
            {
                //Create an instance of the delegate and run it.
                object[] args = new object[] { numTimers, countersEn, timerClockBase,
                        timerClockDivisor, timerModes, timerValues};
                this.Invoke(new setTimerCountersUIDelegate(setTimerCountersUI), args);
            }
            else
            {
                // Order matters: the count goes first because its ValueChanged handler enables
                // timers and resets their values to defaults; the mode and value assignments after
                // it overwrite those defaults. Math.Min keeps a stored count above six from
                // throwing.
                numTimerEnabled.Value = Math.Min((decimal)numTimers, numTimerEnabled.Maximum);

                counterCB[0].Checked = countersEn[0];
                counterCB[1].Checked = countersEn[1];
                // timerClockBase here is a list position (0 or 1) as produced by getDefaultValues,
                // not the library constant getTimerClockBase returns.
                timerCBBox.SelectedIndex = timerClockBase;
                // The divisor comes from one device byte, so it never exceeds the box's Maximum of
                // 255.
                timerCD.Value = timerClockDivisor;
                for (int i = 0; i < TIMERS; i++)
                {
                    // A changed selection raises timerModeBox_SelectedIndexChanged, which can
                    // change the partner timer for quadrature and resets this timer's value; the
                    // value assignment right after restores the stored one, capped at the new
                    // Maximum.
                    timerModeBox[i].SelectedIndex = timerModes[i];
                    timerVal[i].Value = Math.Min((decimal)timerValues[i], timerVal[i].Maximum);
                }
            }
        }

        //Sets all of the timers to their default checked values.
        private void checkAllTimersUI()
        {
            int i;

            if (this.InvokeRequired)
            {
                MethodInvoker pcatu = delegate
                {
                    // Option 1 only pulls each enabled timer's value into its mode's range without
                    // resetting it to the default, so writeDefaultValues reads in-range values.
                    for (i = 0; i < numTimerEnabled.Value; i++)
                    {
                        checkTimerModeBox(1, i);
                    }
                    return;
                };
                this.Invoke(pcatu);
            }
            else
            {
                for (i = 0; i < numTimerEnabled.Value; i++)
                {
                    checkTimerModeBox(1, i);
                }
            }
        }

        //Gets the watchdog values from the UI
        //Requires: properly references to bools, ints, and arrays
        //Effects: sets those values to the UI's values
        private void getWatchdogUI(ref bool resetCom, ref bool resetCon, ref bool[] setDIO, ref bool[] setDAC,
            ref int timeout, ref int[] dioChan, ref bool[] dioState, ref double[] dac, ref bool[] dacEn)
        {
            MethodInvoker getValues;
            // Same marshal-and-copy pattern; the DIO channel is the drop-down position 0–22 and
            // the DAC values are volts, converted to counts later in watchdog.
            bool prc = false, prn = false;
            bool[] psdio = new bool[2];
            bool[] psdac = new bool[2];
            int pto = 0;
            int[] pdioc = new int[2];
            bool[] pdios = new bool[2];
            double[] pdac = new double[2];
            bool[] pdacen = new bool[2];

            if (this.InvokeRequired)
            {
                // Create an instance of the delegate.
                getValues = delegate
                {
                    prc = resetComWD.Checked;
                    prn = resetConWD.Checked;
                    psdio[0] = setDIOAWD.Checked;
                    psdio[1] = setDIOBWD.Checked;
                    psdac[0] = setDAC0WD.Checked;
                    psdac[1] = setDAC1WD.Checked;
                    pto = Convert.ToInt32(timeoutWD.Value);
                    pdioc[0] = dioAChanWD.SelectedIndex;
                    pdioc[1] = dioBChanWD.SelectedIndex;
                    pdios[0] = dioAStateWD.Checked;
                    pdios[1] = dioBStateWD.Checked;
                    pdac[0] = Convert.ToDouble(dac0WD.Value);
                    pdac[1] = Convert.ToDouble(dac1WD.Value);
                    pdacen[0] = dac0EnableWD.Checked;
                    pdacen[1] = dac1EnableWD.Checked;
                    return;
                };
                // Invoke the delegate.
                this.Invoke(getValues);
            }
            else
            {
                prc = resetComWD.Checked;
                prn = resetConWD.Checked;
                psdio[0] = setDIOAWD.Checked;
                psdio[1] = setDIOBWD.Checked;
                psdac[0] = setDAC0WD.Checked;
                psdac[1] = setDAC1WD.Checked;
                pto = Convert.ToInt32(timeoutWD.Value);
                pdioc[0] = dioAChanWD.SelectedIndex;
                pdioc[1] = dioBChanWD.SelectedIndex;
                pdios[0] = dioAStateWD.Checked;
                pdios[1] = dioBStateWD.Checked;
                pdac[0] = Convert.ToDouble(dac0WD.Value);
                pdac[1] = Convert.ToDouble(dac1WD.Value);
                pdacen[0] = dac0EnableWD.Checked;
                pdacen[1] = dac1EnableWD.Checked;
            }
            resetCom = prc;
            resetCon = prn;
            setDIO[0] = psdio[0];
            setDIO[1] = psdio[1];
            setDAC[0] = psdac[0];
            setDAC[1] = psdac[1];
            timeout = pto;
            dioChan[0] = pdioc[0];
            dioChan[1] = pdioc[1];
            dioState[0] = pdios[0];
            dioState[1] = pdios[1];
            dac[0] = pdac[0];
            dac[1] = pdac[1];
            dacEn[0] = pdacen[0];
            dacEn[1] = pdacen[1];
        }

        private delegate void setWatchdogUIDelegate(bool resetCom, bool resetCon, bool[] setDIO, bool[] setDAC,
            int timeout, int[] dioChan, bool[] dioState, double[] dac, bool[] dacEn);

        //Sets the Watchdog values on the form from the method parameters
        //Requires: see method parameters
        //Effects: sets the watchdog values in the UI to the values supplied
        private void setWatchdogUI(bool resetCom, bool resetCon, bool[] setDIO, bool[] setDAC,
            int timeout, int[] dioChan, bool[] dioState, double[] dac, bool[] dacEn)
        {
            if (this.InvokeRequired)
            {
                //Create an instance of the delegate and run it.
                object[] args = new object[] { resetCom, resetCon, setDIO, setDAC, timeout,
                        dioChan, dioState, dac, dacEn};
                this.Invoke(new setWatchdogUIDelegate(setWatchdogUI), args);
            }
            else
            {
                // Flags are set before enableWD, so when the master box turns off, its handler
                // clears flags that are already false, and when it turns on, the sub-handlers see
                // the final flags.
                resetComWD.Checked = resetCom;
                resetConWD.Checked = resetCon;
                setDIOAWD.Checked = setDIO[0];
                setDIOBWD.Checked = setDIO[1];
                setDAC0WD.Checked = setDAC[0];
                setDAC1WD.Checked = setDAC[1];

                //Uncheck the watchdog enable checkbox if no watchdog action is set
                if (!resetComWD.Checked && !resetConWD.Checked && !setDIOBWD.Checked &&
                    !setDIOAWD.Checked && !setDAC1WD.Checked && !setDAC0WD.Checked)
                {
                    enableWD.Checked = false;
                }
                else
                {
                    enableWD.Checked = true;
                }
                // watchdog forces the timeout to at least 1 and the channel below 23, matching
                // this box's Minimum and the 23 drop-down entries, so these assignments do not
                // throw.
                timeoutWD.Value = (decimal)timeout;
                dioAChanWD.SelectedIndex = dioChan[0];
                dioAStateWD.Checked = dioState[0];
                dioBChanWD.SelectedIndex = dioChan[1];
                dioBStateWD.Checked = dioState[1];
                dac0WD.Value = Convert.ToDecimal(dac[0]);
                dac0EnableWD.Checked = dacEn[0];
                dac1WD.Value = Convert.ToDecimal(dac[1]);
                dac1EnableWD.Checked = dacEn[1];
            }
        }

        //Helper for wFValButton_Click that writes out the defaults on a seperate
        //thread to prevent a deadlock.
        private void writeGetFactoryValues()
        {

            // Same sequence as writeGetDefaultValues, but writes factory defaults and the fixed
            // hardware watchdog settings (setDefault true) before reading back.
            if (this.writeFactoryDefaults() == false)
            {
                this.closeForm();
                return;
            }

            if (this.getDefaultValues() == false)
            {
                this.closeForm();
                return;
            }
            if (this.watchdog(false, true) == false)
            {
                this.closeForm();
                return;
            }

            Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
        }


        #endregion

        #region Internal Methods

        //Get the default values and display it on the UI
        //Requires: Assumes the device is already open
        //Returns: true if successful, false otherwise
        //Effects: sets error to a relevant message if fail
        private bool getDefaultValues()
        {
            // Both branches decode into these 23-entry direction and state arrays; only the newer
            // branch also loads timer/counter settings.
            bool[] dirs = new bool[FIOEIOMIODigitalLines];
            bool[] states = new bool[FIOEIOMIODigitalLines];

            if (ourUE9.cntfwver < NEW_DEFAULTS_FW_VERSION)
            {
                // Old firmware: a ControlConfig request whose data bytes are all zero, so nothing
                // is changed; 18 bytes go out and 24 come back.
                byte[] sendBuffer = new byte[18];
                byte[] respBuffer = new byte[24];
                double[] dacOut = new double[2];
                double junk = 0;
                char[] errBuffer = new char[255];

                sendBuffer[1] = 0xF8;  //Command byte
                sendBuffer[2] = 0x06;  //Number of data words
                sendBuffer[3] = 0x08;  //Extended command number

                for (int i = 6; i < 18; i++)
                {
                    sendBuffer[i] = 0;   //No intial value
                }

                // Checksum fields are filled after the payload is final; any later change to
                // sendBuffer would need a new checksum.
                Checksum.extendedChecksum(ref sendBuffer, 18);
                try
                {
                    // junk carries the byte count of each raw transfer: 18 to send, then 24 to
                    // receive.
                    junk = 18;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_OUT, 0, ref junk, sendBuffer);
                    junk = 24;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_IN, 0, ref junk, respBuffer);
                }
                catch (System.Exception e)
                {
                    error = e.ToString();
                    return false;
                }

                // The 16-bit checksum over the response must match byte 5 (high) and byte 4 (low),
                // and the 8-bit one byte 0. Example: a sum of 0x1234 requires byte 5 = 0x12 and
                // byte 4 = 0x34.
                ushort respChk = Checksum.extendedChecksum16(respBuffer, 24);
                if (respChk / 256 != respBuffer[5] || respChk % 256 != respBuffer[4]
                    || Checksum.extendedChecksum8(respBuffer) != respBuffer[0])
                {
                    LabJackUD.LJUD.ErrorToString(LabJackUD.LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
                    error = new string(errBuffer);
                    return false;
                }
                // Bytes 1–3 must echo the command byte, the reply's data word count and the
                // extended command; byte 6 is the device's error code and any nonzero value is
                // reported.
                if (respBuffer[1] != 0xF8 || respBuffer[2] != 0x09 || respBuffer[3] != 0x08)
                {
                    error = "Incorrect ControlConfig response packet received";
                    return false;
                }
                if (respBuffer[6] != 0x00)
                {
                    error = "ControlConfig error #" + (int)respBuffer[6];
                    return false;
                }

                //On the response packet;
                //Byte #14 holds the directions, #15 the states of those lines 0 -7
                //Byte #16 holds the directions, #17 the states of those lines 8-15
                //The upper 4 bits of Byte #18 hold the directions, 
                //  and the lower four bits hold the states of CIO 0-3
                //And the upper bits of Byte #19 hold the directions, and
                //  the lower three bits hold the states of MIO 0-2
                for (int i = 0; i < 8; i++)
                {
                    // Bit i of a byte is taken by dividing by 2^i and masking with 1. Example:
                    // byte 14 = 0x05 makes FIO0 and FIO2 outputs and the other FIO lines inputs.
                    dirs[i] = Convert.ToBoolean((respBuffer[14] / (int)Math.Pow(2, i)) & 1);
                    states[i] = Convert.ToBoolean((respBuffer[15] / (int)Math.Pow(2, i)) & 1);
                    dirs[i + 8] = Convert.ToBoolean((respBuffer[16] / (int)Math.Pow(2, i)) & 1);
                    states[i + 8] = Convert.ToBoolean((respBuffer[17] / (int)Math.Pow(2, i)) & 1);
                    if (i < 4)
                    {
                        // CIO directions come from bits 4–7 of byte 18 and states from bits 0–3;
                        // MIO uses byte 19 the same way for three lines. Example: byte 18 = 0x31
                        // makes CIO0 and CIO1 outputs, with CIO0 high.
                        dirs[i + 16] = Convert.ToBoolean((respBuffer[18] / (int)Math.Pow(2, i + 4)) & 1);
                        states[i + 16] = Convert.ToBoolean((respBuffer[18] / (int)Math.Pow(2, i)) & 1);
                    }
                    if (i < 3)
                    {
                        dirs[i + 20] = Convert.ToBoolean((respBuffer[19] / (int)Math.Pow(2, i + 4)) & 1);
                        states[i + 20] = Convert.ToBoolean((respBuffer[19] / (int)Math.Pow(2, i)) & 1);
                    }
                }
                //Set the UI state
		        setDirStatesUI(dirs, states);


                //Display the analog values
                //Analog Outputs
                bool[] enab = new bool[2];
                // Bit 7 of bytes 21 and 23 is each DAC's enable flag; their low nibble is the
                // upper four bits of the 12-bit count, and bytes 20 and 22 hold the lower eight.
                enab[0] = Convert.ToBoolean((respBuffer[21] / 128) & 0x1);
                enab[1] = Convert.ToBoolean((respBuffer[23] / 128) & 0x1);
                // Example: byte 20 = 0x34 and byte 21 = 0x82 give enable on and count 52 + 2×256 =
                // 564; with slope 800 and offset 0 that decodes to 0.705 V, then the clamp keeps
                // it within 0–5 so setDacsUI cannot throw.
                dacOut[0] = (respBuffer[20] + (respBuffer[21] & 0xF) * 256);
                dacOut[0] = ((dacOut[0] - dacOffsets[0]) / dacSlopes[0]);
                this.correctDacValue(ref dacOut[0], false);
                dacOut[1] = (respBuffer[22] + (respBuffer[23] & 0xF) * 256);
                dacOut[1] = ((dacOut[1] - dacOffsets[1]) / dacSlopes[1]);
                this.correctDacValue(ref dacOut[1], false);
                this.setDacsUI(dacOut, enab);
            }
            else
            {
                double[] dacOut;
                byte[] recBuffer;
                int numTimers;
                int tcd;

                //Dac Outputs and timer/counter information
                dacOut = new double[2];
                // Newer firmware: stored defaults are read as 32-byte blocks with
                // Defaults.getBlock, whose return value goes straight into error and must be empty
                // for the read to continue.
                recBuffer = new byte[32];
                if ((this.error = Defaults.getBlock(ourUE9.ljhandle, 0, recBuffer)) != "")
                    return false;

                //Set the UI state
                for(int i = 0; i < 8; i++)
                {
                    // Block 0 has one direction and one state byte per port: bytes 4/5 FIO, 6/7
                    // EIO, 8/9 CIO and 10/11 MIO, with bit i belonging to line i of that port,
                    // unlike the nibble split in the old packet.
                    dirs[i] = Convert.ToBoolean((recBuffer[4] / (int)Math.Pow(2, i)) & 1);
                    states[i] = Convert.ToBoolean((recBuffer[5] / (int)Math.Pow(2, i)) & 1);
                    dirs[i+8] = Convert.ToBoolean((recBuffer[6] / (int)Math.Pow(2, i)) & 1);
                    states[i+8] = Convert.ToBoolean((recBuffer[7] / (int)Math.Pow(2, i)) & 1);
                    if (i < 4)
                    {
                        dirs[i+16] = Convert.ToBoolean((recBuffer[8] / (int)Math.Pow(2, i)) & 1);
                        states[i+16] = Convert.ToBoolean((recBuffer[9] / (int)Math.Pow(2, i)) & 1);
                    }
                    if (i < 3)
                    {
                        dirs[i+20] = Convert.ToBoolean((recBuffer[10] / (int)Math.Pow(2, i)) & 1);
                        states[i+20] = Convert.ToBoolean((recBuffer[11] / (int)Math.Pow(2, i)) & 1);
                    }
                }

                this.setDirStatesUI(dirs, states);

                //Display the analog values
                bool[] countersEn = new bool[COUNTERS];
                int[] timerModes = new int[TIMERS];
                int[] timerValues = new int[TIMERS];
                // Block 0 byte 17 is the number of enabled timers and bits 0 and 1 of byte 18 the
                // two counter enables; setTimerCountersUI caps the count at six.
                numTimers = recBuffer[17];
                countersEn[0] = Convert.ToBoolean(recBuffer[18] & 1);
                countersEn[1] = Convert.ToBoolean((recBuffer[18] & 2) / 2);

                //Timer/Counter Outputs
                if ((this.error = Defaults.getBlock(ourUE9.ljhandle, 1, recBuffer)) != "")
                    return false;

                int modeIndex, timerClockBase;
                // Block 1 byte 0 is the clock base; anything past the two listed choices falls
                // back to position 0. Byte 1 is the clock divisor.
                if (recBuffer[0] >= 2)
                    timerClockBase = 0;
                else
                    timerClockBase = recBuffer[0];
                tcd = recBuffer[1];

                modeIndex = 0;
                // Timers 0–3 sit at bytes 16, 20, 24 and 28 of block 1, each a mode byte followed
                // by a little-endian 16-bit value. Example: bytes 28–30 = 7, 0x10, 0x27 give timer
                // 3 position 7 and value 16 + 39×256 = 10000.
                for (int i = 16; i < 29; i += 4)
                {
                    int timerNum = (i - 16) / 4;
                    // The stored mode is used as a list position; 14 and up falls back to 10. Even
                    // timers lack list entry 9, so their positions above 9 shift down one: stored
                    // 12 on timer 2 becomes 11.
                    if (recBuffer[i] >= 14)
                        modeIndex = 10;
                    else
                        modeIndex = recBuffer[i];
                    if ((timerNum % 2) == 0 && modeIndex > 9)
                        modeIndex--;
                    timerModes[timerNum] = modeIndex;
                    timerValues[timerNum] = (recBuffer[i + 1] + recBuffer[i + 2] * 256);
                }
                if ((this.error = Defaults.getBlock(ourUE9.ljhandle, 2, recBuffer)) != "")
                    return false;

                int modeIndex2;
                modeIndex2 = 0;
                // Timers 4 and 5 sit at bytes 0 and 4 of block 2 in the same layout; the loop runs
                // for i = 0 and i = 4 only.
                for (int i = 0; i < 5; i += 4)
                {
                    int timerNum = (i / 4) + 4;
                    if (recBuffer[i] >= 14)
                        modeIndex2 = 10;
                    else
                        modeIndex2 = recBuffer[i];
                    if ((timerNum % 2) == 0 && modeIndex2 > 9)
                        modeIndex2--;
                    timerModes[timerNum] = modeIndex2;
                    timerValues[timerNum] = (recBuffer[i + 1] + recBuffer[i + 2] * 256);
                }
                // Timer settings are applied first; recBuffer still holds block 2, whose bytes
                // 16–17 and 20–21 are decoded as the DAC counts next.
                this.setTimerCountersUI(numTimers, countersEn, timerClockBase, tcd, timerModes, timerValues);

                //Convert the DAC base 10
                dacOut[0] = recBuffer[16] + (recBuffer[17] & 0xF) * 256;
                // Same 12-bit decode and clamp as the old path; no enable flag is read here and
                // both DACs are shown enabled, their enable boxes being hidden on this firmware.
                dacOut[0] = ((dacOut[0] - dacOffsets[0]) / dacSlopes[0]);
                this.correctDacValue(ref dacOut[0], false);
                dacOut[1] = recBuffer[20] + (recBuffer[21] & 0xF) * 256;
                dacOut[1] = ((dacOut[1] - dacOffsets[1]) / dacSlopes[1]);
                this.correctDacValue(ref dacOut[1], false);
                this.setDacsUI(dacOut, new bool[] { true, true });
            }

            return true;
        }


        //Write the default values from UI
        //Requires: Assumes the device is already open
        //Returns: true if successful, false otherwise
        //Effects: sets error to a relevant message if fail
        private bool writeDefaultValues()
        {
            // Old firmware packs the controls into one ControlConfig write; newer firmware sets
            // the live device state through library calls and then saves it as defaults.
            double[] dacOut = new double[2];
            bool[] dacsEn = new bool[2];
            bool[] dirs = new bool[FIOEIOMIODigitalLines];
            bool[] states = new bool[FIOEIOMIODigitalLines];

            if (ourUE9.cntfwver < NEW_DEFAULTS_FW_VERSION)
            {
                byte[] sendBuffer = new byte[18];
                byte[] respBuffer = new byte[24];
                double dacConverted = 0, junk = 0;
                char[] errBuffer = new char[255];

                sendBuffer[1] = 0xF8;  //Command byte
                sendBuffer[2] = 0x06;  //Number of data words
                sendBuffer[3] = 0x08;  //Extended command number

                for (int i = 6; i < 18; i++)
                {
                    sendBuffer[i] = 0;
                }
                sendBuffer[6] = 0x06;    //Write defaults

                //Set the IO directions and states
                getDirStatesUI(ref dirs, ref states);
                for (int i = 0; i < 8; i++)
                {
                    // Mirror of the read decoding at offsets 8–13 instead of 14–19: bit i is set
                    // by adding 2^i. Example: FIO0 and FIO2 as outputs give byte 8 = 1 + 4 = 5.
                    // CIO and MIO directions go to the upper nibble of bytes 12 and 13, states to
                    // the lower.
                    sendBuffer[8] += (byte)(Convert.ToByte(dirs[i]) * (int)Math.Pow(2, i));
                    sendBuffer[9] += (byte)(Convert.ToByte(states[i]) * (int)Math.Pow(2, i));
                    sendBuffer[10] += (byte)(Convert.ToByte(dirs[i + 8]) * (int)Math.Pow(2, i));
                    sendBuffer[11] += (byte)(Convert.ToByte(states[i + 8]) * (int)Math.Pow(2, i));
                    if (i < 4)
                    {
                        sendBuffer[12] += (byte)(Convert.ToByte(dirs[i + 16]) * (int)Math.Pow(2, i + 4));
                        sendBuffer[12] += (byte)(Convert.ToByte(states[i + 16]) * (int)Math.Pow(2, i));
                    }
                    if (i < 3)
                    {
                        sendBuffer[13] += (byte)(Convert.ToByte(dirs[i + 20]) * (int)Math.Pow(2, i + 4));
                        sendBuffer[13] += (byte)(Convert.ToByte(states[i + 20]) * (int)Math.Pow(2, i));
                    }
                }

                //Set the DAC output and on/off
                getDacsUI(ref dacOut, ref dacsEn);
                //Pass on the enableDACs checkbox values
                sendBuffer[15] += (byte)(Convert.ToInt32(dacsEn[0]) * 128);
                // Bit 7 of bytes 15 and 17 carries each DAC's enable flag; the upper count bits
                // are added into the same bytes below, so both use += on a byte that started at
                // zero.
                sendBuffer[17] += (byte)(Convert.ToInt32(dacsEn[1]) * 128);

                //Make sure that the values are right on the edge
                dacConverted = dacSlopes[0] * (dacOut[0]) + dacOffsets[0];
                // Volts become counts by slope × volts + offset, clamped to 0–4095 before
                // splitting; Convert.ToInt32 rounds to nearest. Example: 2.0 V with slope 800 and
                // offset 0 gives 1600 counts, so byte 14 = 64 and byte 15 gains 6, or 134 with the
                // enable bit.
                this.correctDacValue(ref dacConverted, true);
                sendBuffer[14] = Convert.ToByte((Convert.ToInt32(dacConverted)) & 255);
                sendBuffer[15] += Convert.ToByte((Convert.ToInt32(dacConverted) / 256) & 15);
                dacConverted = dacSlopes[1] * (dacOut[1]) + dacOffsets[1];
                this.correctDacValue(ref dacConverted, true);
                sendBuffer[16] = Convert.ToByte((Convert.ToInt32(dacConverted)) & 255);
                sendBuffer[17] += Convert.ToByte((Convert.ToInt32(dacConverted) / 256) & 15);

                // The checksum is computed only after every payload byte, including both DAC
                // bytes, is set.
                Checksum.extendedChecksum(ref sendBuffer, 18);
                try
                {
                    junk = 18;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_OUT, 0, ref junk, sendBuffer);
                    junk = 24;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_IN, 0, ref junk, respBuffer);
                }
                catch (System.Exception e)
                {
                    error = e.ToString();
                    return false;
                }

                // The reply is validated exactly as in getDefaultValues: both checksums, the F8 09
                // 08 header and a zero error byte.
                ushort respChk = Checksum.extendedChecksum16(respBuffer, 24);
                if (respChk / 256 != respBuffer[5] || respChk % 256 != respBuffer[4]
                    || Checksum.extendedChecksum8(respBuffer) != respBuffer[0])
                {
                    LabJackUD.LJUD.ErrorToString(LabJackUD.LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
                    error = new string(errBuffer);
                    return false;
                }
                if (respBuffer[1] != 0xF8 || respBuffer[2] != 0x09 || respBuffer[3] != 0x08)
                {
                    error = "Incorrect ControlConfig response packet received";
                    return false;
                }
                if (respBuffer[6] != 0x00)
                {
                    error = "ControlConfig error #" + (int)respBuffer[6];
                    return false;
                }

                return true;
            }
            else
            {
                int numTimers;
                bool[] countersEn;
                int timerClockInput;
                int timerClockDivisor;
                int[] timerModes;
                int[] timerValues;

                // Everything up to the timer configuration runs in one try, so any library
                // exception, including one rethrown from a UI-thread Invoke, becomes an error
                // message and a false return.
                try
                {
                    //Reset the pin configuration
                    LabJackUD.LJUD.ePut(ourUE9.ljhandle, LabJackUD.LJUD.IO.PIN_CONFIGURATION_RESET, 0, 0, 0);

                    //Passes DAC UI values to the appropriate arrays
                    getDacsUI(ref dacOut, ref dacsEn);
                    // The pin configuration is reset before the requests are queued; DAC requests
                    // here take volts directly, unlike the raw path, which converts to counts with
                    // dacSlopes.
                    LabJackUD.LJUD.AddRequest(ourUE9.ljhandle, LabJackUD.LJUD.IO.PUT_DAC,
                            0, dacOut[0], 0, 0);
                    LabJackUD.LJUD.AddRequest(ourUE9.ljhandle, LabJackUD.LJUD.IO.PUT_DAC,
                            1, dacOut[1], 0, 0);

                    //Passes DIO UI values to the appropriate arrays
                    getDirStatesUI(ref dirs, ref states);
                    for (int i = 0; i < FIOEIOMIODigitalLines; i++)
                    {
                        // Output lines are queued as writes of their state and input lines as
                        // reads; GoOne then runs the whole queue in one call.
                        if (dirs[i])
                        {
                            LabJackUD.LJUD.AddRequest(ourUE9.ljhandle, LabJackUD.LJUD.IO.PUT_DIGITAL_BIT,
                                i, Convert.ToDouble(states[i]), 0, 0);
                        }
                        else
                        {
                            LabJackUD.LJUD.AddRequest(ourUE9.ljhandle, LabJackUD.LJUD.IO.GET_DIGITAL_BIT,
                                i, (double)0, 0, 0);
                        }
                    }

                    //Write out at once
                    LabJackUD.LJUD.GoOne(ourUE9.ljhandle);

                    //Set timers and counters
                    numTimers = 0;
                    // Locals are zeroed before the UI read; checkAllTimersUI first pulls each
                    // enabled timer's value into its mode's range so the configuration sent is
                    // consistent.
                    countersEn = new bool[COUNTERS];
                    timerClockInput = 0;
                    timerClockDivisor = 0;
                    timerModes = new int[TIMERS];
                    timerValues = new int[TIMERS];

                    checkAllTimersUI();
                    getTimerCountersUI(ref numTimers, ref countersEn, ref timerClockInput, ref timerClockDivisor,
                        ref timerModes, ref timerValues);

                    //Set up the new state
                    TimerCounter tc = new TimerCounter(ourUE9.ljhandle, (int)LabJackUD.LJUD.DEVICE.UE9);
                    // Passes the timer count, counter enables, clock base constant, divisor and
                    // per-timer modes and values to TimerCounter.setConfig; timers whose value box
                    // is disabled carry -1.
                    tc.setConfig(numTimers, countersEn, 0,
                        timerClockInput, timerClockDivisor, timerModes, timerValues);
                }
                catch (System.Exception e)
                {
                    this.error = "Error writing default values: " +
                        e.ToString();
                    return false;
                }

                //Write out the values as defaults
                this.error = Defaults.saveDefaultConfig(ourUE9.ljhandle, false);
                // saveDefaultConfig is called with false here and with true on the factory path;
                // an empty string means success, anything else is the error text.
                if (this.error == "")
                    return true;
                else
                    return false;
            }

        }

        //Clamps the given DAC value to its valid range
        private void correctDacValue(ref double voltValue, bool binary)
        {
            // NaN, which a zero slope can produce, becomes 0. binary picks the range: counts
            // 0–4095 for packing into 12 bits, or volts 0–5 to stay within the DAC boxes' limits.
            // Infinite values are caught by the bounds, e.g. +∞ becomes 4095 or 5.
            if (double.IsNaN(voltValue))
            {
                voltValue = 0;
                return;
            }
            if (binary)
            {
                if (voltValue > 4095)
                {
                    voltValue = 4095;
                }
                if (voltValue < 0)
                {
                    voltValue = 0;
                }
                return;
            }
            else
            {
                if (voltValue > 5)
                {
                    voltValue = 5;
                }
                if (voltValue < 0)
                {
                    voltValue = 0;
                }
                return;
            }
        }

        //Write out the factory default values
        //Requires: Assumes the device is already open
        //Returns: true if successful, false otherwise
        //Effects: sets error to a relevant message if fail
        private bool writeFactoryDefaults()
        {
            // Old firmware sends a ControlConfig write with byte 6 = 0x06 and every other data
            // byte zero.
            if (ourUE9.cntfwver < NEW_DEFAULTS_FW_VERSION)
            {
                byte[] sendBuffer = new byte[18];
                byte[] respBuffer = new byte[24];
                double junk = 0;
                char[] errBuffer = new char[255];

                sendBuffer[1] = 0xF8;  //Command byte
                sendBuffer[2] = 0x06;  //Number of data words
                sendBuffer[3] = 0x08;  //Extended command number

                for (int i = 6; i < 18; i++)
                {
                    sendBuffer[i] = 0;
                }
                sendBuffer[6] = 0x06;    //Write defaults

                Checksum.extendedChecksum(ref sendBuffer, 18);
                try
                {
                    junk = 18;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_OUT, 0, ref junk, sendBuffer);
                    junk = 24;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_IN, 0, ref junk, respBuffer);
                }
                catch (System.Exception er)
                {
                    // On this path transport and checksum failures go to a message box rather than
                    // into error; the caller still closes the form on a false return.
                    System.Windows.Forms.MessageBox.Show(er.Message);
                    return false;
                }

                ushort respChk = Checksum.extendedChecksum16(respBuffer, 24);
                if (respChk / 256 != respBuffer[5] || respChk % 256 != respBuffer[4]
                    || Checksum.extendedChecksum8(respBuffer) != respBuffer[0])
                {
                    LabJackUD.LJUD.ErrorToString(LabJackUD.LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
                    System.Windows.Forms.MessageBox.Show(new string(errBuffer));
                    return false;
                }
                if (respBuffer[1] != 0xF8 || respBuffer[2] != 0x09 || respBuffer[3] != 0x08)
                {
                    error = "Incorrect ControlConfig response packet received";
                    return false;
                }
                if (respBuffer[6] != 0x00)
                {
                    error = "ControlConfig error #" + (int)respBuffer[6];
                    return false;
                }

                return true;
            }
            else
            {
                // Newer firmware: saveDefaultConfig with true; an empty string means success,
                // otherwise error holds its text.
                this.error = Defaults.saveDefaultConfig(ourUE9.ljhandle, true);
                if (this.error == "")
                    return true;
                else
                    return false;
            }
        }

        //Read/write the watch dog settings.
        //Requires: Assumes the device is already open.
        //Effects: Prints out settings to UI if readOnly is true, and also reads the
        //new values. If setDefault is set to false then it takes its values from
        //the UI, and writes defaults according to them.
        //Returns: true if successful, false otherwise
        //Effects: sets error to a relevant message if fail
        private bool watchdog(bool readOnly, bool setDefault)
        {
            // Optionally writes, then reads back and shows the watchdog configuration. readOnly
            // skips the write; setDefault picks fixed values over the controls' values. The
            // read-back runs whenever the write is skipped or succeeds, so the form shows the
            // device's settings.
            byte[] sendBuffer = new byte[16];
            byte[] respBuffer = new byte[16];
            ushort respChk;
            double junk = 0;
            double tempDouble = 0;
            char[] errBuffer = new char[255];
            bool resetCon = false, resetCom = false;
            bool[] setDIOWD = new bool[2];
            bool[] setDACWD = new bool[2];
            int timeout = 0;
            int[] dioChanWD = new int[2];
            bool[] dioStateWD = new bool[2];
            double[] dacWD = new double[2];
            bool[] dacEnWD = new bool[2];

            //If we are not simply reading the defaults from the UI, then we
            //should write its current values
            if (!readOnly)
            {

                //Build the write buffer.
                sendBuffer[1] = 0xF8;    //command byte
                sendBuffer[2] = 0x05;    //Number of data words.
                sendBuffer[3] = 0x09;    //Extended command number.
                sendBuffer[6] = 0x00;    //Disable system timeout

                if (setDefault)
                {
                    //Use hardware default settings
                    for (int i = 7; i < 16; i++)
                        sendBuffer[i] = 0;
                    // Fixed settings: every field after byte 6 is cleared and the timeout low byte
                    // (byte 8) is set to 100, so each action flag ends up off.
                    sendBuffer[8] = 100;
                }
                else
                {
                    //Get dio/state lines, dac line, and timeout value 
                    //from the UI.
                    this.getWatchdogUI(ref resetCom, ref resetCon,
                        ref setDIOWD, ref setDACWD, ref timeout,
                        ref dioChanWD, ref dioStateWD, ref dacWD,
                        ref dacEnWD);
                    // Flag bits: 64 reset control, 32 reset comm, 16 DIO B, 8 DIO A, 2 DAC1, 1
                    // DAC0, the same bits the decode below tests. Example: reset control plus DIO
                    // A gives 72.
                    sendBuffer[7] = Convert.ToByte((Convert.ToByte(resetCon)) * 64
                        + (Convert.ToByte(resetCom)) * 32
                        + (Convert.ToByte(setDIOWD[1])) * 16
                        + (Convert.ToByte(setDIOWD[0])) * 8
                        + (Convert.ToByte(setDACWD[1])) * 2
                        + (Convert.ToByte(setDACWD[0])));
                    // The timeout is little-endian: 300 gives byte 8 = 44 and byte 9 = 1. The box
                    // limits it to 1–65535, so the high byte fits.
                    sendBuffer[8] = Convert.ToByte(timeout & 255);
                    sendBuffer[9]
                        = Convert.ToByte(timeout / 256);
                    // Bit 7 is the line's state and the low bits the line number from the
                    // drop-down position. Example: EIO3 high is 128 + 11 = 139.
                    sendBuffer[10] =
                        Convert.ToByte((Convert.ToByte(dioStateWD[0])) * 128
                        + (Convert.ToByte(dioChanWD[0])));
                    sendBuffer[11] =
                        Convert.ToByte((Convert.ToByte(dioStateWD[1])) * 128
                        + (Convert.ToByte(dioChanWD[1])));
                    // DAC values use the same volts-to-counts conversion and 0–4095 clamp as
                    // writeDefaultValues; bit 7 of bytes 13 and 15 holds the enable flag beside
                    // the count's upper nibble.
                    tempDouble = dacSlopes[0] * dacWD[0] + dacOffsets[0];
                    this.correctDacValue(ref tempDouble, true);
                    sendBuffer[12] = Convert.ToByte(Convert.ToUInt32(tempDouble) & 255);
                    sendBuffer[13] = Convert.ToByte(Convert.ToUInt32(dacEnWD[0]) * 128
                        + ((Convert.ToUInt32(tempDouble) / 256) & 15));
                    tempDouble = dacSlopes[1] * dacWD[1] + dacOffsets[1];
                    this.correctDacValue(ref tempDouble, true);
                    sendBuffer[14] = Convert.ToByte(Convert.ToInt32(tempDouble) & 255);
                    sendBuffer[15] = Convert.ToByte(Convert.ToUInt32(dacEnWD[1]) * 128
                        + ((Convert.ToUInt32(tempDouble) / 256) & 15));
                }

                Checksum.extendedChecksum(ref sendBuffer, 16);
                try
                {
                    junk = 16;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_OUT, 0, ref junk, sendBuffer);
                    // The write reply is only 8 bytes, so its checksum is computed over 8 bytes
                    // and its expected data word count is 0x01, not the read reply's 0x05.
                    junk = 8;
                    LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_IN, 0, ref junk, respBuffer);
                }
                catch (System.Exception e)
                {
                    error = e.ToString();
                    return false;
                }

                //Check the Response
                respChk = Checksum.extendedChecksum16(respBuffer, 8);
                if (respChk / 256 != respBuffer[5] || respChk % 256 != respBuffer[4]
                    || Checksum.extendedChecksum8(respBuffer) != respBuffer[0])
                {
                    LabJackUD.LJUD.ErrorToString(LabJackUD.LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
                    error = new string(errBuffer);
                    return false;
                }
                if (respBuffer[1] != 0xF8 || respBuffer[2] != 0x01 || respBuffer[3] != 0x09)
                {
                    error = "Incorrect Watchdog Config response packet received";
                    return false;
                }
                if (respBuffer[6] != 0x00)
                {
                    error = "Watchdog Config error #" + (int)respBuffer[6];
                    return false;
                }
            }

            //Build the read buffer.
            sendBuffer[1] = 0xF8;    //command byte
            // The read request reuses sendBuffer; only its first 6 bytes are sent and bytes 1–3
            // are rewritten before the checksum, so data left from a preceding write does not
            // matter.
            sendBuffer[2] = 0x00;    //Number of data words.
            sendBuffer[3] = 0x09;    //Extended command number.
            Checksum.extendedChecksum(ref sendBuffer, 6);
            try
            {
                junk = 6;
                LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_OUT, 0, ref junk, sendBuffer);
                junk = 16;
                LabJackUD.LJUD.eGet(ourUE9.ljhandle, LabJackUD.LJUD.IO.RAW_IN, 0, ref junk, respBuffer);
            }
            catch (System.Exception e)
            {
                error = e.ToString();
                return false;
            }

            //Check the response
            respChk = Checksum.extendedChecksum16(respBuffer, 16);
            if (respChk / 256 != respBuffer[5] || respChk % 256 != respBuffer[4]
                || Checksum.extendedChecksum8(respBuffer) != respBuffer[0])
            {
                LabJackUD.LJUD.ErrorToString(LabJackUD.LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
                error = new string(errBuffer);
                return false;
            }
            if (respBuffer[1] != 0xF8 || respBuffer[2] != 0x05 || respBuffer[3] != 0x09)
            {
                error = "Incorrect Watchdog read response packet received";
                return false;
            }
            if (respBuffer[6] != 0x00)
            {
                error = "Watchdog read error #" + (int)respBuffer[6];
                return false;
            }

            //5-ff gives the same results as 0x00, so let's make it 0x00.
            if (respBuffer[7] == 255)
            {
                respBuffer[7] = 0;
            }

            //Display values.

            //Flags
            resetCon = ((respBuffer[7] & 64) != 0);
            resetCom = ((respBuffer[7] & 32) != 0);
            setDIOWD[1] = ((respBuffer[7] & 16) != 0);
            setDIOWD[0] = ((respBuffer[7] & 8) != 0);
            setDACWD[1] = ((respBuffer[7] & 2) != 0);
            setDACWD[0] = ((respBuffer[7] & 1) != 0);

            //Timeout Period
            timeout = (respBuffer[8] + respBuffer[9] * 256) > 0 ? (respBuffer[8] + respBuffer[9] * 256) : 1;

            //dioChanWD and dioStateWD
            dioStateWD[0] = ((respBuffer[10] & 0x80) != 0);
            // Line numbers are masked to five bits (0–31) and anything 23 or above becomes 0, so
            // the value is always a valid drop-down position.
            dioChanWD[0] = ((respBuffer[10] & 0x1F) < FIOEIOMIODigitalLines) ? (respBuffer[10] & 0x1F) : 0;
            dioStateWD[1] = ((respBuffer[11] & 0x80) != 0);
            dioChanWD[1] = ((respBuffer[11] & 0x1F) < FIOEIOMIODigitalLines) ? (respBuffer[11] & 0x1F) : 0;

            //DACs
            tempDouble = (respBuffer[12] + (respBuffer[13] & 0x0F) * 256);
            // Same 12-bit decode and 0–5 V clamp as getDefaultValues, with bit 7 of bytes 13 and
            // 15 as the enable flags.
            tempDouble = ((tempDouble - dacOffsets[0]) / dacSlopes[0]);
            this.correctDacValue(ref tempDouble, false);
            dacWD[0] = tempDouble;
            dacEnWD[0] = ((respBuffer[13] & 128) != 0);
            tempDouble = (respBuffer[14] + (respBuffer[15] & 0x0F) * 256);
            tempDouble = ((tempDouble - dacOffsets[1]) / dacSlopes[1]);
            this.correctDacValue(ref tempDouble, false);
            dacWD[1] = tempDouble;
            dacEnWD[1] = ((respBuffer[15] & 128) != 0);

            //Set values in UI
            this.setWatchdogUI(resetCom, resetCon, setDIOWD, setDACWD, timeout,
                    dioChanWD, dioStateWD, dacWD, dacEnWD);

            return true;
        }

        //Closes the form from another thread
        //Effects: Calls this method which closes the form
        private delegate void closeFormDelegate();
        /// <summary>
        /// Called from myInit and from worker threads; off the UI thread it queues itself with
        /// BeginInvoke, which returns at once so the worker can carry on to its return.
        /// </summary>
        private void closeForm()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new closeFormDelegate(closeForm));
                return;
            }
            Close();
        }

        //Checks for after an iodir change.
        private void iodirCheck(int dLine)
        {
            // A line's state box is editable only while its direction box says output; a disabled
            // box keeps its Checked value, which getDirStatesUI still reads.
            if (ioDirsArray[dLine].Checked)
                ioStatesArray[dLine].Enabled = true;
            else
                ioStatesArray[dLine].Enabled = false;
        }

        //Gets the timer clock base based on the combo box
        //Requires: timetCBBox is set to a valid value.
        //Returns: a timer clock base in UD format that can be put into the output array.
        private int getTimerClockBase()
        {
            // Maps list position 0 or 1 to the library's TIMERCLOCKS constant; any other selection
            // throws, and the write path turns that into an error message.
            switch (timerCBBox.SelectedIndex)
            {
                case 0:
                    return Convert.ToInt32(LabJackUD.LJUD.TIMERCLOCKS.KHZ750);
                case 1:
                    return Convert.ToInt32(LabJackUD.LJUD.TIMERCLOCKS.SYS);
                default:
                    throw new System.Exception("Invalid TimerClockBase");
            }
        }

        //Gets the modes for the timers from the combobox
        //Requires: both parameter arrays to be of at least size TIMERS
        //Effects: sets TIMERMODEs in timerModes and values in timerValues
        private void getTimerModesValues(ref int[] timerModes, ref int[] timerValues)
        {
            int mode = 0;
            int i;
            int j;
            for (i = 0; i < (int)numTimerEnabled.Value; i++)
            {
                j = timerModeBox[i].SelectedIndex;
                // Even timers' lists lack the TIMERSTOP entry, so their positions above 8 are
                // shifted up one to index the full list: position 9 on timer 0 becomes case 10,
                // SYSTIMERLOW.
                if ((i % 2) == 0 && timerModeBox[i].SelectedIndex > 8)
                    j++;
                switch (j)
                {
                    case 0:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.PWM16); break;
                    case 1:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.PWM8); break;
                    case 2:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.RISINGEDGES32); break;
                    case 3:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.FALLINGEDGES32); break;
                    case 4:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.DUTYCYCLE); break;
                    case 5:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.FIRMCOUNTER); break;
                    case 6:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.FIRMCOUNTERDEBOUNCE); break;
                    case 7:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.FREQOUT); break;
                    case 8:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.QUAD); break;
                    case 9:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.TIMERSTOP); break;
                    case 10:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.SYSTIMERLOW); break;
                    case 11:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.SYSTIMERHIGH); break;
                    case 12:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.RISINGEDGES16); break;
                    case 13:
                        mode = Convert.ToInt32(LabJackUD.LJUD.TIMERMODE.FALLINGEDGES16); break;
                    default:
                        throw new System.Exception("Invalid Timer Mode");
                }
                timerModes[i] = mode;

                //Get the timer value
                if (timerVal[i].Enabled)
                {
                    // Modes without a value, whose value box checkTimerModeBox disabled, send -1
                    // instead of the box's number.
                    timerValues[i] = Convert.ToInt32(timerVal[i].Value);
                }
                else
                    timerValues[i] = -1;
            }
        }

        //Helper method for checkTimerCounterEnabled that grays out and suggests
        //another timer base clock if necessary
        //Requires: Does not enable the timer base clock box in this method
        //  so call it first in checkTimerCountersEnabled
        //Effects: may gray out both counters and choose the other timer base clock
        private void checkTimerCBBox()
        {
            // Counter 0 follows the clock choice: selections at position 3 or above uncheck and
            // disable it, lower ones re-enable it if its label had been disabled.
            if (timerCBBox.SelectedIndex >= 3)
            {
                counterCB[0].Checked = false;

                //Set counter 0 to "Not Set" and disable it
                enableCounter(0, false);
            }
            else if (!counterLabel00.Enabled)
            {
                //if it's bigger than three, it automatically gets
                //handled above
                enableCounter(0, true);
            }
        }

        //Helper method for checkTimersEnabled that disables the timer with index timer
        //and its timer box.
        //Requires: timer to be a valid index
        //Effects: grays out the timerBox and enables/disables label, val, and box
        private void enableTimer(int timer, bool enable)
        {
            // Acts only when the requested state differs from the mode box's current one, so
            // repeated calls from checkNumTimerEnabled leave active timers untouched. Disabling
            // resets the value to Minimum; enabling reapplies the selected mode with option 0,
            // which sets that mode's default value.
            if (timer >= 0 && timer < TIMERS && timerModeBox[timer].Enabled != enable)
            {
                timerLabel[timer].Enabled = enable;
                timerModeBox[timer].Enabled = enable;
                timerVal[timer].Enabled = enable;

                //Reset the timer value
                if (!enable)
                    timerVal[timer].Value = timerVal[timer].Minimum;

                if (enable)
                    checkTimerModeBox(0, timer);
            }
        }

        //Helper method for checkTimerCounterEnabled that disables the counter with the index given
        //Requires: counter to be a valid index
        //Effects: grays out the counter and its label, and the register boxes as well
        private void enableCounter(int counter, bool enable)
        {
            counterLabel[counter].Enabled = enable;
            counterCB[counter].Enabled = enable;
        }

        //Fixes timerModeBox options so that the correct timerModes are legal
        //Requires: timernum should be a valid index for a timer
        //Effects: grays out timerVal[timerNum] and sets it to the default
        //  value for that timer, and gray and add remove options from the associated timerModeBox
        private void checkTimerModeBox(int option, int timerNum)
        {
            int j = 0;
            bool odd = Convert.ToBoolean(timerNum % 2);

            if (timerNum < TIMERS || timerNum >= 0)
            {
                // option 0, a user change, resets the value to the mode's default; option 1 keeps
                // the current value and only pulls it back into range. j is the partner timer of
                // the pair 0/1, 2/3 or 4/5.
                if (timerNum % 2 == 0)
                    j = timerNum + 1;
                else
                    j = timerNum - 1;

                //Set the value minimum to be 0 always.
                timerVal[timerNum].Minimum = 0;

                //To do for both Quadrature combo boxes at the same time
                if (timerModeBox[timerNum].SelectedIndex == 8 && timerLabel[timerNum].Enabled == true)
                {
                    // Quadrature (position 8) uses both timers of a pair. If this is the even
                    // timer and its partner lies past the enabled count, the count is raised to
                    // timerNum + 2, e.g. timer 2 with two timers enabled makes it four. Setting
                    // the partner to 8 raises its own event, whose mirrored call finds this timer
                    // already at 8.
                    if (j > timerNum && j > numTimerEnabled.Value - 1)
                        numTimerEnabled.Value = (timerNum + 2);

                    timerModeBox[j].SelectedIndex = 8;
                }

                //Deal with first timer being normal, but the 2nd not
                if (timerModeBox[timerNum].SelectedIndex != 8 &&
                    timerModeBox[j].SelectedIndex == 8 &&
                    (numTimerEnabled.Value - 1) > (j - 1))
                {
                    // Leaving quadrature on one timer moves an enabled partner off it as well, to
                    // SYSTIMERLOW: position 10 on odd timers, 9 on even ones, whose list is one
                    // shorter.
                    timerModeBox[j].SelectedIndex = (Convert.ToBoolean(j % 2)) ? 10 : 9;
                }

                //PWM16
                if (timerModeBox[timerNum].SelectedIndex == 0 ||
                    timerModeBox[timerNum].SelectedIndex == 1)
                {
                    if (timerLabel[timerNum].Enabled == true)
                        timerVal[timerNum].Enabled = true;

                    // Positions 0 and 1 take a value up to 65535 and default to 32768 (2×32767/2 +
                    // 1).
                    timerVal[timerNum].Maximum = new decimal(2 * 32767 + 1);
                    //Make sure the value stays in spec
                    if (option == 0)
                        timerVal[timerNum].Value = new decimal(2 * 32767 / 2 + 1);
                    else if (timerVal[timerNum].Value > timerVal[timerNum].Maximum ||
                        timerVal[timerNum].Value < timerVal[timerNum].Minimum)
                        timerVal[timerNum].Value = new decimal(2 * 32767 / 2 + 1);
                }
                //Period for Freqouts
                else if (timerModeBox[timerNum].SelectedIndex == 6 ||
                    timerModeBox[timerNum].SelectedIndex == 7)
                {
                    if (timerLabel[timerNum].Enabled == true)
                        timerVal[timerNum].Enabled = true;

                    // Position 6 allows up to 511 and position 7 up to 255; both default to 1.
                    if (timerModeBox[timerNum].SelectedIndex == 6)
                        timerVal[timerNum].Maximum = new decimal(2 * 0xff + 1);
                    else
                        timerVal[timerNum].Maximum = new decimal(0xff);

                    //Make sure the value stays in spec
                    if (option == 0)
                        timerVal[timerNum].Value = new decimal(1);
                    else if (timerVal[timerNum].Value > timerVal[timerNum].Maximum ||
                        timerVal[timerNum].Value < timerVal[timerNum].Minimum)
                        timerVal[timerNum].Value = new decimal(1);
                }
                //Clearing Edge Counter
                else if (timerModeBox[timerNum].SelectedIndex == 8)
                {
                    // Position 8 allows up to 65535 and defaults to 0.
                    if (timerLabel[timerNum].Enabled == true)
                        timerVal[timerNum].Enabled = true;
                    timerVal[timerNum].Maximum = new decimal(2 * 32767 + 1);
                    //Make sure the value stays in spec
                    if (option == 0)
                        timerVal[timerNum].Value = new decimal(0);
                    else if (timerVal[timerNum].Value > timerVal[timerNum].Maximum ||
                        timerVal[timerNum].Value < timerVal[timerNum].Minimum)
                        timerVal[timerNum].Value = new decimal(0);
                }
                //Freq_out stop (only on odd timer nums)
                else if (timerModeBox[timerNum].SelectedIndex == 9 && odd != false)
                {
                    // Position 9 is TIMERSTOP only on odd timers, which show the full list; it
                    // needs at least 1, allows up to 65535 and defaults to 32786 (2×16393). On
                    // even timers position 9 is another mode and falls through to the branch
                    // below.
                    if (timerLabel[timerNum].Enabled == true)
                        timerVal[timerNum].Enabled = true;
                    timerVal[timerNum].Minimum = new decimal(1);
                    timerVal[timerNum].Maximum = new decimal(2 * 32767 + 1);
                    //Make sure the value stays in spec
                    if (option == 0)
                        timerVal[timerNum].Value = new decimal(2 * 16393);
                    else if (timerVal[timerNum].Value > timerVal[timerNum].Maximum ||
                        timerVal[timerNum].Value < timerVal[timerNum].Minimum)
                        timerVal[timerNum].Value = new decimal(2 * 16393);
                }
                //All others
                else
                {
                    // Modes without a value keep the 65535 limit but have their value box
                    // disabled, so getTimerModesValues sends -1 for them.
                    timerVal[timerNum].Maximum = new decimal((2 * 32767 + 1));

                    if (timerLabel[timerNum].Enabled == true)
                        timerVal[timerNum].Enabled = false;
                }
            }
        }

        //Changes the number of lines that can be used for digital I/O
        //based on the number of timers and counters that are enabled
        //Requires: numTimerEnabled, counterCB[0], counterCB[1] to be valid.
        //Effects: Grays out the correct number of digital lines in the control.
        private void checkDigital()
        {
            int numReserved = 0;

            // Enabled timers plus checked counters give the number of FIO lines marked red in both
            // groups. Example: three timers and counter 1 make FIO0–3 red. Labels past the count
            // turn black only if they were red.
            numReserved = Convert.ToInt32(numTimerEnabled.Value) +
                Convert.ToInt32(counterCB[0].Checked)
                + Convert.ToInt32(counterCB[1].Checked);

            for (int i = 0; i < FIOEIODigitalLines; i++)
            {
                if (i < numReserved)
                {
                    ddLabel[i].ForeColor = Color.Red;
                    dsLabel[i].ForeColor = Color.Red;
                }
                else if (ddLabel[i].ForeColor == Color.Red)
                {
                    ddLabel[i].ForeColor = Color.Black;
                    dsLabel[i].ForeColor = Color.Black;
                }

            }

        }

        //Changes which timers are enabled based on the value of
        //numTimerEnabled
        //Requires: numTimerEnabled to be valid.
        //Effects: Grays out the UI and sets value to the default
        private void checkNumTimerEnabled()
        {
            //Check each combo box and value to the number of timers enabled
            for (int i = 0; i < (int)numTimerEnabled.Value; i++)
            {
                // Timers below the count are enabled and the rest disabled; enableTimer ignores
                // those already in the requested state.
                this.enableTimer(i, true);
            }
            for (int i = Convert.ToInt32(numTimerEnabled.Value); i < TIMERS; i++)
            {
                this.enableTimer(i, false);
            }
        }
        #endregion

        #region Events

        //Enables or disables the state checkbox of a line whose direction changed.
        private void iodir_CheckedChanged(object sender, System.EventArgs e)
        {
            // Finds which of the 23 direction boxes fired by reference, then updates that line's
            // state box.
            for (int i = 0; i < FIOEIOMIODigitalLines; i++)
            {
                if ((CheckBox)sender == ioDirsArray[i])
                    iodirCheck(i);
            }
        }

        //Automatically sets the checkbox for the TimerClockBase in the
        //timer/counter pane.
        private void timerCBBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Wired in the designer; also fires when myInit selects the first entry.
            checkTimerCBBox();

        }

        //Updates all combo boxes that contain a quadrature change.
        private void timerModeBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Option 0 resets the value to the new mode's default, unlike the clamp-only pass in
            // checkAllTimersUI.
            for (int i = 0; i < TIMERS; i++)
            {
                if (timerModeBox[i].Equals(sender))
                {
                    checkTimerModeBox(0, i);
                    break;
                }
            }
        }

        //Maintians a list of lines occupied in DigitalIO
        private void counterCB_CheckedChanged(object sender, System.EventArgs e)
        {
            // Counter enables reserve FIO lines just as timers do, so the label coloring is
            // redone.
            checkDigital();
        }

        //Events required for numTimerEnabled and the box next to it
        private void numTimerEnabled_ValueChanged(object sender, System.EventArgs e)
        {
            // Updates the timer rows for the new count, then recolors FIO labels; a quadrature
            // selection in a newly enabled row can raise the count again and re-enter this
            // handler.
            this.checkNumTimerEnabled();
            this.checkDigital();
        }

        /// <summary>
        /// Enables each watchdog control together with the master box; turning it off also clears
        /// all six action flags, whose own handlers then do nothing because enableWD is already
        /// unchecked.
        /// </summary>
        private void enableWD_CheckedChanged(object sender, System.EventArgs e)
        {
            //Enable everything else in the control (everything should start off un-checked)
            timeoutDWLabel.Enabled = enableWD.Checked;
            timeoutWD.Enabled = enableWD.Checked;
            secWDLabel.Enabled = enableWD.Checked;
            resetComWD.Enabled = enableWD.Checked;
            resetConWD.Enabled = enableWD.Checked;
            setDIOAWD.Enabled = enableWD.Checked;
            dioAChanWD.Enabled = enableWD.Checked;
            dioAStateWD.Enabled = enableWD.Checked;
            setDIOBWD.Enabled = enableWD.Checked;
            dioBChanWD.Enabled = enableWD.Checked;
            dioBStateWD.Enabled = enableWD.Checked;
            setDAC0WD.Enabled = enableWD.Checked;
            dac0WD.Enabled = enableWD.Checked;
            dac0EnableWD.Enabled = enableWD.Checked;
            setDAC1WD.Enabled = enableWD.Checked;
            dac1WD.Enabled = enableWD.Checked;
            dac1EnableWD.Enabled = enableWD.Checked;

            //Disable everything else in the UI if the enable checkbox was just unchecked.
            if ((enableWD.Checked != true))
            {
                resetComWD.Checked = false;
                resetConWD.Checked = false;
                setDIOAWD.Checked = false;
                setDIOBWD.Checked = false;
                setDAC0WD.Checked = false;
                setDAC1WD.Checked = false;
            }
            // Called with null arguments, which these handlers ignore. When the watchdog turns on,
            // everything was enabled above; these calls then disable the channel, state and DAC
            // controls whose action box is unchecked. When it turns off they do nothing.
            this.setDIOAWD_CheckedChanged(null, null);
            this.setDIOBWD_CheckedChanged(null, null);
            this.setDAC0WD_CheckedChanged(null, null);
            this.setDAC1WD_CheckedChanged(null, null);
        }

        /// <summary>
        /// Channel and state stay editable only while both the watchdog and the DIO A action are
        /// on; with the watchdog off, enableWD_CheckedChanged has already disabled them.
        /// </summary>
        private void setDIOAWD_CheckedChanged(object sender, System.EventArgs e)
        {
            //If the watchdog is enabled, then it's legal to enable the controls
            //if the box is checked.
            if (enableWD.Checked == true)
            {
                dioAChanWD.Enabled = setDIOAWD.Checked;
                dioAStateWD.Enabled = setDIOAWD.Checked;
            }
        }

        /// <summary>
        /// Same rule as setDIOAWD_CheckedChanged, for the DIO B channel and state.
        /// </summary>
        private void setDIOBWD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (enableWD.Checked == true)
            {
                dioBChanWD.Enabled = setDIOBWD.Checked;
                dioBStateWD.Enabled = setDIOBWD.Checked;
            }
        }

        /// <summary>
        /// Same rule for DAC0: its value and enable box follow the action box while the watchdog is
        /// on.
        /// </summary>
        private void setDAC0WD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (enableWD.Checked == true)
            {
                dac0WD.Enabled = setDAC0WD.Checked;
                dac0EnableWD.Enabled = setDAC0WD.Checked;
            }
        }

        /// <summary>
        /// Same rule for DAC1: its value and enable box follow the action box while the watchdog is
        /// on.
        /// </summary>
        private void setDAC1WD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (enableWD.Checked == true)
            {
                dac1WD.Enabled = setDAC1WD.Checked;
                dac1EnableWD.Enabled = setDAC1WD.Checked;
            }
        }

        private void dac1EnableWD_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
