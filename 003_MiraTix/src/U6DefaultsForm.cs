/*
 * Reads and edits the power-up defaults of a U6 through the LabJackUD driver: the direction and
 * state of 20 digital lines, two DAC outputs, and the timer and counter setup. On construction it
 * reads the calibration constants, then reads default blocks 0-2 and unpacks them into the
 * controls. Each write button asks for confirmation and starts a worker thread. That thread either
 * applies the UI settings to the device and saves them as defaults, or saves the factory defaults,
 * and in both cases then reads the blocks back to refresh the controls. Change handlers keep the
 * timer controls consistent with the clock base, the timer count and each mode, including QUAD
 * partners. Failures are recorded in the public error string, and a failure on the worker closes
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using LabJack.LabJackUD;

namespace MiraTix
{
    /// <summary>
    /// Form for reading and writing the U6 power-up default values. Device exchanges run in the
    /// constructor or on a worker thread; a worker reaches the controls only through the
    /// Invoke-based get/set helpers below.
    /// </summary>
    public class U6DefaultsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Number of timer rows; also the upper limit of the timer count control and the length of
        /// the timer arrays.
        /// </summary>
        private const int TIMERS = 4;
        /// <summary>
        /// Number of counters; the counter code addresses indexes 0 and 1 directly.
        /// </summary>
        private const int COUNTERS = 2;
        //FIO0-7, EIO0-7 and CIO0-3
        private const int DIGITAL_LINES = 20;

        /// <summary>
        /// Device whose ljhandle is passed to every driver call on this form.
        /// </summary>
        private U6 ourU6;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox tcGB;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.NumericUpDown dac00;
        private System.Windows.Forms.NumericUpDown dac01;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Number of enabled timers, 0 to TIMERS; a change enables timer rows from timer 0 upward
        /// and disables the rest.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimerEnabled;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown pinOffset;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Clock base choice; its index plus 20 is the driver code, and index 3 and up are divisor
        /// bases.
        /// </summary>
        private System.Windows.Forms.ComboBox timerCBBox;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Clock divisor, 0-255, enabled only while a divisor clock base is selected.
        /// </summary>
        private System.Windows.Forms.NumericUpDown timerCD;
        private System.Windows.Forms.Button wValButton;
        private System.Windows.Forms.Button wFValButton;
        private System.Windows.Forms.Button exitBtn;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        //Arrays of DIO direction and state checkboxes, indexed by channel 0-19
        private CheckBox[] ioDirsArray;
        /// <summary>
        /// A state box is enabled only while the matching direction box is checked.
        /// </summary>
        private CheckBox[] ioStatesArray;

        //DAC slope and offset values from the calibration constants
        private double[] dacSlopes, dacOffsets;

        //Public error string, "" when there is no error
        public string error;

        //Strings used to populate the drop-downs
        private string[] timerCBList;
        private string[] timerModeList;

        /// <summary>
        /// Per-timer controls indexed by timer 0-3; the mode logic tests a timer's label Enabled
        /// flag to decide whether that timer is in use.
        /// </summary>
        private ComboBox[] timerModeBox;
        private NumericUpDown[] timerVal;
        private Label[] timerLabel, counterLabel;
        private CheckBox[] counterCB;

        /// <summary>
        /// Builds the controls, then reads the device; if a read fails the form is still
        /// constructed, with error set.
        /// </summary>
        public U6DefaultsForm(U6 dev)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint makes the form paint itself and skip the
            // separate background erase, which lessens flicker.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint,
                true);

            ourU6 = dev;

            // myInit uses ourU6, so it must run after the device is stored.
            myInit();
        }

        private void myInit()
        {
            // error starts empty; each later failure overwrites it with its own text.
            error = "";

            // Clicks on the panel and group boxes go to a shared handler, as do Leave events of
            // the numeric boxes below.
            panel1.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox3.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox4.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            groupBox5.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);
            tcGB.Click += new System.EventHandler(CommonEventHandlers.Control_FocusClick);

            dac00.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            dac01.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            numTimerEnabled.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            pinOffset.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
            timerCD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);

            // Only the direction boxes get a handler, because only they change whether a state box
            // is enabled.
            for (int i = 0; i < DIGITAL_LINES; i++)
            {
                ioDirsArray[i].CheckedChanged += new EventHandler(iodir_CheckedChanged);
            }

            //Get the DAC slopes and offsets: [16],[17] DAC0 and [18],[19] DAC1
            dacSlopes = new double[2];
            dacOffsets = new double[2];
            // The driver fills a 40-entry array of calibration constants; only entries 16-19 are
            // used here.
            double[] calConstants = new double[40];
            double junk = 0;
            try
            {
                LJUD.eGet(ourU6.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref junk, calConstants);
            }
            catch (Exception ex)
            {
                // Nothing else is read; the caller sees the error and does not show the form.
                error = ex.ToString();
                return;
            }
            dacSlopes[0] = calConstants[16];
            dacOffsets[0] = calConstants[17];
            dacSlopes[1] = calConstants[18];
            dacOffsets[1] = calConstants[19];

            // The clock bases are the driver codes 20-26 in this order, as in U6ConfigTCForm.
            timerCBList = new string[] { "4 MHz", "12 MHz", "48 MHz", "1 MHz/Divisor",
                    "4 MHz/Divisor", "12 MHz/Divisor", "48 MHz/Divisor" };
            // The list has no TIMERSTOP (mode 9): index 9 and up are the modes 10-13.
            timerModeList = new string[] { "PWM16", "PWM8", "RISINGEDGES32", "FALLINGEDGES32",
                    "DUTYCYCLE", "FIRMCOUNTER", "FIRMCOUNTERDEBOUNCE", "FREQOUT", "QUAD",
                    "SYSTIMERLOW", "SYSTIMERHIGH", "RISINGEDGES16", "FALLINGEDGES16" };

            // Selecting index 2 is a change from -1, so it fires timerCBBox_SelectedIndexChanged,
            // attached in InitializeComponent, which disables the divisor box.
            timerCBBox.Items.AddRange(timerCBList);
            timerCBBox.SelectedIndex = 2;
            for (int i = 0; i < TIMERS; i++)
            {
                timerVal[i].Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
                timerModeBox[i].Items.AddRange(timerModeList);
                // Index 9 is SYSTIMERLOW, a mode that takes no value.
                timerModeBox[i].SelectedIndex = 9;
                // Attached after the default selection, so filling the lists runs no checks.
                timerModeBox[i].SelectedIndexChanged += new EventHandler(timerModeBox_SelectedIndexChanged);
            }

            //Get the default values and display them; a failure leaves its text in error
            getDefaultValues();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
        /// Required method for Designer support. The rows of line and timer controls are built
        /// in loops.
        /// </summary>
        private void InitializeComponent()
        {
            string[] rowNames = new string[] { "FIO", "EIO", "CIO" };
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.dac00 = new System.Windows.Forms.NumericUpDown();
            this.dac01 = new System.Windows.Forms.NumericUpDown();
            this.tcGB = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.numTimerEnabled = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.pinOffset = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.timerCBBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.timerCD = new System.Windows.Forms.NumericUpDown();
            this.wValButton = new System.Windows.Forms.Button();
            this.wFValButton = new System.Windows.Forms.Button();
            this.exitBtn = new System.Windows.Forms.Button();
            this.ioDirsArray = new System.Windows.Forms.CheckBox[DIGITAL_LINES];
            this.ioStatesArray = new System.Windows.Forms.CheckBox[DIGITAL_LINES];
            this.timerLabel = new System.Windows.Forms.Label[TIMERS];
            this.timerModeBox = new System.Windows.Forms.ComboBox[TIMERS];
            this.timerVal = new System.Windows.Forms.NumericUpDown[TIMERS];
            this.counterLabel = new System.Windows.Forms.Label[COUNTERS];
            this.counterCB = new System.Windows.Forms.CheckBox[COUNTERS];
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tcGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerCD)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.tcGB);
            this.panel1.Controls.Add(this.wValButton);
            this.panel1.Controls.Add(this.wFValButton);
            this.panel1.Controls.Add(this.exitBtn);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 320);
            this.panel1.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.ForeColor = System.Drawing.Color.Red;
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(216, 152);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Digital Direction (checked = output)";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.ForeColor = System.Drawing.Color.Red;
            this.groupBox3.Location = new System.Drawing.Point(232, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 152);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Digital State (checked = high)";
            // 
            // iodir00-19, iostate00-19 and their labels: one row each for FIO, EIO and CIO
            // 
            for (int i = 0; i < DIGITAL_LINES; i++)
            {
                this.ioDirsArray[i] = new System.Windows.Forms.CheckBox();
                this.ioDirsArray[i].Name = "iodir" + i.ToString("00");
                this.ioStatesArray[i] = new System.Windows.Forms.CheckBox();
                this.ioStatesArray[i].Name = "iostate" + i.ToString("00");
            }
            for (int g = 0; g < 2; g++)
            {
                GroupBox gb = (g == 0 ? this.groupBox5 : this.groupBox3);
                CheckBox[] boxes = (g == 0 ? this.ioDirsArray : this.ioStatesArray);
                for (int row = 0; row < 3; row++)
                {
                    Label rowLabel = new System.Windows.Forms.Label();
                    rowLabel.BackColor = System.Drawing.Color.Transparent;
                    rowLabel.ForeColor = System.Drawing.Color.Black;
                    rowLabel.Location = new System.Drawing.Point(8, 38 + row * 40);
                    rowLabel.Size = new System.Drawing.Size(32, 16);
                    rowLabel.Text = rowNames[row];
                    gb.Controls.Add(rowLabel);
                }
                for (int i = 0; i < DIGITAL_LINES; i++)
                {
                    Label lineLabel = new System.Windows.Forms.Label();
                    lineLabel.BackColor = System.Drawing.Color.Transparent;
                    lineLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                    lineLabel.ForeColor = System.Drawing.Color.Black;
                    lineLabel.Location = new System.Drawing.Point(42 + (i % 8) * 20, 24 + (i / 8) * 40);
                    lineLabel.Size = new System.Drawing.Size(20, 12);
                    lineLabel.Text = (i % 8).ToString();
                    lineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    boxes[i].Location = new System.Drawing.Point(44 + (i % 8) * 20, 38 + (i / 8) * 40);
                    boxes[i].Size = new System.Drawing.Size(16, 16);
                    boxes[i].TabIndex = i;
                    gb.Controls.Add(lineLabel);
                    gb.Controls.Add(boxes[i]);
                }
            }
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.label95);
            this.groupBox4.Controls.Add(this.dac00);
            this.groupBox4.Controls.Add(this.label96);
            this.groupBox4.Controls.Add(this.dac01);
            this.groupBox4.ForeColor = System.Drawing.Color.Red;
            this.groupBox4.Location = new System.Drawing.Point(8, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(112, 136);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Analog Outputs";
            // 
            // label95
            // 
            this.label95.BackColor = System.Drawing.Color.Transparent;
            this.label95.ForeColor = System.Drawing.Color.Black;
            this.label95.Location = new System.Drawing.Point(16, 24);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(72, 20);
            this.label95.Text = "DAC0";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dac00
            // 
            this.dac00.DecimalPlaces = 4;
            this.dac00.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.dac00.Location = new System.Drawing.Point(16, 44);
            this.dac00.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.dac00.Name = "dac00";
            this.dac00.Size = new System.Drawing.Size(72, 20);
            this.dac00.TabIndex = 0;
            // 
            // label96
            // 
            this.label96.BackColor = System.Drawing.Color.Transparent;
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.Location = new System.Drawing.Point(16, 76);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(72, 20);
            this.label96.Text = "DAC1";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dac01
            // 
            this.dac01.DecimalPlaces = 4;
            this.dac01.Increment = new decimal(new int[] {1, 0, 0, 65536});
            this.dac01.Location = new System.Drawing.Point(16, 96);
            this.dac01.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.dac01.Name = "dac01";
            this.dac01.Size = new System.Drawing.Size(72, 20);
            this.dac01.TabIndex = 1;
            // 
            // tcGB
            // 
            this.tcGB.BackColor = System.Drawing.Color.Transparent;
            this.tcGB.Controls.Add(this.label33);
            this.tcGB.Controls.Add(this.numTimerEnabled);
            this.tcGB.Controls.Add(this.label34);
            this.tcGB.Controls.Add(this.pinOffset);
            this.tcGB.Controls.Add(this.label31);
            this.tcGB.Controls.Add(this.timerCBBox);
            this.tcGB.Controls.Add(this.label5);
            this.tcGB.Controls.Add(this.timerCD);
            this.tcGB.ForeColor = System.Drawing.Color.Red;
            this.tcGB.Location = new System.Drawing.Point(456, 8);
            this.tcGB.Name = "tcGB";
            this.tcGB.Size = new System.Drawing.Size(240, 296);
            this.tcGB.TabIndex = 4;
            this.tcGB.TabStop = false;
            this.tcGB.Text = "Timer/Counter";
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(8, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(104, 20);
            this.label33.Text = "# Timers";
            // 
            // numTimerEnabled
            // 
            this.numTimerEnabled.Location = new System.Drawing.Point(168, 22);
            this.numTimerEnabled.Maximum = new decimal(new int[] {TIMERS, 0, 0, 0});
            this.numTimerEnabled.Name = "numTimerEnabled";
            this.numTimerEnabled.Size = new System.Drawing.Size(56, 20);
            this.numTimerEnabled.TabIndex = 0;
            this.numTimerEnabled.ValueChanged += new System.EventHandler(this.numTimerEnabled_ValueChanged);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(8, 50);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(104, 20);
            this.label34.Text = "Pin Offset";
            // 
            // pinOffset
            // 
            this.pinOffset.Location = new System.Drawing.Point(168, 48);
            this.pinOffset.Maximum = new decimal(new int[] {8, 0, 0, 0});
            this.pinOffset.Name = "pinOffset";
            this.pinOffset.Size = new System.Drawing.Size(56, 20);
            this.pinOffset.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(8, 76);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 20);
            this.label31.Text = "TimerClockBase";
            // 
            // timerCBBox
            // 
            this.timerCBBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerCBBox.Location = new System.Drawing.Point(96, 74);
            this.timerCBBox.Name = "timerCBBox";
            this.timerCBBox.Size = new System.Drawing.Size(128, 21);
            this.timerCBBox.TabIndex = 2;
            this.timerCBBox.SelectedIndexChanged += new System.EventHandler(this.timerCBBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 20);
            this.label5.Text = "TimerClockDivisor";
            // 
            // timerCD
            // 
            this.timerCD.Location = new System.Drawing.Point(168, 100);
            this.timerCD.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.timerCD.Name = "timerCD";
            this.timerCD.Size = new System.Drawing.Size(56, 20);
            this.timerCD.TabIndex = 3;
            this.timerCD.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // counterLabel00-01, counterCB00-01
            // 
            for (int i = 0; i < COUNTERS; i++)
            {
                this.counterLabel[i] = new System.Windows.Forms.Label();
                this.counterLabel[i].BackColor = System.Drawing.Color.Transparent;
                this.counterLabel[i].ForeColor = System.Drawing.Color.Black;
                this.counterLabel[i].Location = new System.Drawing.Point(8, 128 + i * 24);
                this.counterLabel[i].Name = "counterLabel" + i.ToString("00");
                this.counterLabel[i].Size = new System.Drawing.Size(64, 20);
                this.counterLabel[i].Text = "Counter " + i;
                this.counterCB[i] = new System.Windows.Forms.CheckBox();
                this.counterCB[i].BackColor = System.Drawing.Color.Transparent;
                this.counterCB[i].ForeColor = System.Drawing.Color.Black;
                this.counterCB[i].Location = new System.Drawing.Point(96, 128 + i * 24);
                this.counterCB[i].Name = "counterCB" + i.ToString("00");
                this.counterCB[i].Size = new System.Drawing.Size(72, 20);
                this.counterCB[i].TabIndex = 4 + i;
                this.counterCB[i].Text = "Enable";
                this.tcGB.Controls.Add(this.counterLabel[i]);
                this.tcGB.Controls.Add(this.counterCB[i]);
            }
            // 
            // timerLabel00-03, timerModeBox00-03, timerVal00-03
            // 
            for (int i = 0; i < TIMERS; i++)
            {
                this.timerLabel[i] = new System.Windows.Forms.Label();
                this.timerLabel[i].BackColor = System.Drawing.Color.Transparent;
                this.timerLabel[i].Enabled = false;
                this.timerLabel[i].ForeColor = System.Drawing.Color.Black;
                this.timerLabel[i].Location = new System.Drawing.Point(8, 186 + i * 26);
                this.timerLabel[i].Name = "timerLabel" + i.ToString("00");
                this.timerLabel[i].Size = new System.Drawing.Size(48, 20);
                this.timerLabel[i].Text = "Timer " + i;
                this.timerModeBox[i] = new System.Windows.Forms.ComboBox();
                this.timerModeBox[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.timerModeBox[i].Enabled = false;
                this.timerModeBox[i].Location = new System.Drawing.Point(56, 184 + i * 26);
                this.timerModeBox[i].Name = "timerModeBox" + i.ToString("00");
                this.timerModeBox[i].Size = new System.Drawing.Size(112, 21);
                this.timerModeBox[i].TabIndex = 6 + 2 * i;
                this.timerVal[i] = new System.Windows.Forms.NumericUpDown();
                ((System.ComponentModel.ISupportInitialize)(this.timerVal[i])).BeginInit();
                this.timerVal[i].Enabled = false;
                this.timerVal[i].Location = new System.Drawing.Point(168, 184 + i * 26);
                this.timerVal[i].Maximum = new decimal(new int[] {65535, 0, 0, 0});
                this.timerVal[i].Name = "timerVal" + i.ToString("00");
                this.timerVal[i].Size = new System.Drawing.Size(64, 20);
                this.timerVal[i].TabIndex = 7 + 2 * i;
                ((System.ComponentModel.ISupportInitialize)(this.timerVal[i])).EndInit();
                this.tcGB.Controls.Add(this.timerLabel[i]);
                this.tcGB.Controls.Add(this.timerModeBox[i]);
                this.tcGB.Controls.Add(this.timerVal[i]);
            }
            // 
            // wValButton
            // 
            this.wValButton.BackColor = System.Drawing.Color.Gray;
            this.wValButton.ForeColor = System.Drawing.Color.White;
            this.wValButton.Location = new System.Drawing.Point(200, 200);
            this.wValButton.Name = "wValButton";
            this.wValButton.Size = new System.Drawing.Size(128, 24);
            this.wValButton.TabIndex = 5;
            this.wValButton.Text = "Write Values";
            this.wValButton.UseVisualStyleBackColor = false;
            this.wValButton.Click += new System.EventHandler(this.wValButton_Click);
            // 
            // wFValButton
            // 
            this.wFValButton.BackColor = System.Drawing.Color.Gray;
            this.wFValButton.ForeColor = System.Drawing.Color.White;
            this.wFValButton.Location = new System.Drawing.Point(200, 232);
            this.wFValButton.Name = "wFValButton";
            this.wFValButton.Size = new System.Drawing.Size(128, 24);
            this.wFValButton.TabIndex = 6;
            this.wFValButton.Text = "Write Factory Values";
            this.wFValButton.UseVisualStyleBackColor = false;
            this.wFValButton.Click += new System.EventHandler(this.wFValButton_Click);
            // 
            // exitBtn
            // 
            this.exitBtn.BackColor = System.Drawing.Color.Gray;
            this.exitBtn.ForeColor = System.Drawing.Color.White;
            this.exitBtn.Location = new System.Drawing.Point(216, 264);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(96, 24);
            this.exitBtn.TabIndex = 7;
            this.exitBtn.Text = "Exit";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // U6DefaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(728, 336);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "U6DefaultsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Defaults";
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tcGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerCD)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Event Handlers
        //Handles the Exit button
        private void exitBtn_Click(object sender, System.EventArgs e)
        {
            // Closing from the UI thread; the worker closes through closeForm instead.
            Close();
        }

        //Handles the write default values button.
        private void wValButton_Click(object sender, System.EventArgs e)
        {
            //Commit typed DAC values before they are read
            dac00.Value = dac00.Value;
            dac01.Value = dac01.Value;

            // AcceptChanges is shown modally, and its change flag tells whether the user agreed.
            AcceptChanges acceptChanges = new AcceptChanges("Do you wish to save these default IO and DAC values on the device?",
                "Accept default values?");
            acceptChanges.ShowDialog();
            if (acceptChanges.change == true)
            {
                // The device exchange runs on a new thread so the form keeps responding; all
                // control access there goes through the Invoke-based helpers.
                Thread writeThread = new Thread(new ThreadStart(writeGetDefaultValues));
                writeThread.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread: applies the settings and saves them as defaults, then reads
        /// the defaults back into the UI. Any failure closes the form and leaves the reason in
        /// error.
        /// </summary>
        private void writeGetDefaultValues()
        {
            try
            {
                // Short-circuit: the read-back runs only after a successful write, and either
                // failure has already set error.
                if (!writeDefaultValues() || !getDefaultValues())
                {
                    closeForm();
                    return;
                }
                // Invoke blocks the worker until the ChangesMade dialog, shown on the UI thread,
                // is closed.
                Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                closeForm();
            }
        }

        //Handles the write factory default values button.
        private void wFValButton_Click(object sender, System.EventArgs e)
        {
            // No DAC commit is needed here, because the factory path reads nothing from the
            // controls before refreshing them.
            AcceptChanges acceptChanges = new AcceptChanges("Do you wish to set the LabJack to factory default IO and DAC values?",
                "Accept default values?");
            acceptChanges.ShowDialog();
            if (acceptChanges.change == true)
            {
                Thread writeThread = new Thread(new ThreadStart(writeGetFactoryValues));
                writeThread.Start();
            }
        }

        //Same sequence as writeGetDefaultValues with the factory values.
        private void writeGetFactoryValues()
        {
            try
            {
                // saveDefaultConfig returns an empty string on success and the error text
                // otherwise; the text is kept in error.
                if ((error = Defaults.saveDefaultConfig(ourU6.ljhandle, true)) != "" || !getDefaultValues())
                {
                    closeForm();
                    return;
                }
                Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                closeForm();
            }
        }
        #endregion

        #region UI Modifying Methods

        //Gets the DAC UI values in volts.
        private void getDacsUI(ref double[] dacs)
        {
            // The delegate fills a local array, which is copied out after Invoke returns, since
            // Invoke runs the delegate synchronously on the UI thread.
            double[] pdacs = new double[2];

            if (this.InvokeRequired)
            {
                MethodInvoker getValues = delegate
                {
                    pdacs[0] = Convert.ToDouble(dac00.Value);
                    pdacs[1] = Convert.ToDouble(dac01.Value);
                };
                this.Invoke(getValues);
            }
            else
            {
                pdacs[0] = Convert.ToDouble(dac00.Value);
                pdacs[1] = Convert.ToDouble(dac01.Value);
            }
            dacs[0] = pdacs[0];
            dacs[1] = pdacs[1];
        }

        /// <summary>
        /// These delegate types let each setter re-invoke itself on the UI thread with its own
        /// arguments.
        /// </summary>
        private delegate void setDacsUIDelegate(double[] dacs);

        //Sets the DAC UI values in volts.
        private void setDacsUI(double[] dacs)
        {
            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread with the same array, then returns so the
                // controls are never touched from the worker.
                this.Invoke(new setDacsUIDelegate(setDacsUI), new object[] { dacs });
                return;
            }
            // getDefaultValues passes values already clamped to 0-5 V, the range the DAC boxes
            // allow.
            dac00.Value = Convert.ToDecimal(dacs[0]);
            dac01.Value = Convert.ToDecimal(dacs[1]);
        }

        //Gets the directions (output = true) and states (high = true) of lines 0-19.
        private void getDirStatesUI(ref bool[] ioDirs, ref bool[] ioStates)
        {
            bool[] pdir = new bool[DIGITAL_LINES];
            bool[] pst = new bool[DIGITAL_LINES];

            if (this.InvokeRequired)
            {
                MethodInvoker getValues = delegate
                {
                    for (int j = 0; j < DIGITAL_LINES; j++)
                    {
                        pdir[j] = ioDirsArray[j].Checked;
                        pst[j] = ioStatesArray[j].Checked;
                    }
                };
                this.Invoke(getValues);
            }
            else
            {
                for (int j = 0; j < DIGITAL_LINES; j++)
                {
                    pdir[j] = ioDirsArray[j].Checked;
                    pst[j] = ioStatesArray[j].Checked;
                }
            }
            // Copies into the caller's arrays, which must each hold at least DIGITAL_LINES
            // entries.
            for (int i = 0; i < DIGITAL_LINES; i++)
            {
                ioDirs[i] = pdir[i];
                ioStates[i] = pst[i];
            }
        }

        private delegate void setDirStatesUIDelegate(bool[] ioDirs, bool[] ioStates);

        //Sets the directions and states of lines 0-19.
        private void setDirStatesUI(bool[] ioDirs, bool[] ioStates)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDirStatesUIDelegate(setDirStatesUI), new object[] { ioDirs, ioStates });
                return;
            }
            // Setting Checked raises CheckedChanged only when the value changes, so iodirCheck is
            // called for every line to make each state box match its direction.
            for (int i = 0; i < DIGITAL_LINES; i++)
            {
                ioDirsArray[i].Checked = ioDirs[i];
                ioStatesArray[i].Checked = ioStates[i];
                iodirCheck(i);
            }
        }

        /// <summary>
        /// timerClockBase comes back as the driver code 20-26, timerModes as driver modes and
        /// timerValues as -1 for a mode that takes no value.
        /// </summary>
        private void getTimerCountersUI(ref int numTimers, ref bool[] countersEn, ref int pinOffsetValue, ref int timerClockBase,
            ref int timerClockDivisor, ref int[] timerModes, ref int[] timerValues)
        {
            // These arrays start at zero, and getTimerModesValues fills only the enabled timers,
            // so disabled timers come back as mode 0 and value 0.
            int pnt = 0, ppo = 0, ptcb = 0, ptcd = 0;
            bool[] pce = new bool[COUNTERS];
            int[] ptm = new int[TIMERS];
            int[] ptv = new int[TIMERS];

            // All reads run in one delegate on the UI thread; an exception from getTimerClockBase
            // or getTimerModesValues reaches the caller through Invoke.
            MethodInvoker getValues = delegate
            {
                pnt = Convert.ToInt32(numTimerEnabled.Value);
                pce[0] = counterCB[0].Checked;
                pce[1] = counterCB[1].Checked;
                ppo = Convert.ToInt32(pinOffset.Value);
                ptcb = getTimerClockBase();
                ptcd = Convert.ToInt32(timerCD.Value);
                getTimerModesValues(ref ptm, ref ptv);
            };
            if (this.InvokeRequired)
                this.Invoke(getValues);
            else
                getValues();

            numTimers = pnt;
            countersEn[0] = pce[0];
            countersEn[1] = pce[1];
            pinOffsetValue = ppo;
            timerClockBase = ptcb;
            timerClockDivisor = ptcd;
            for (int i = 0; i < TIMERS; i++)
            {
                timerModes[i] = ptm[i];
                timerValues[i] = ptv[i];
            }
        }

        private delegate void setTimerCountersUIDelegate(int numTimers, bool[] countersEn, int pinOffsetValue, int timerClockBase,
            int timerClockDivisor, int[] timerModes, int[] timerValues);

        //Sets the timer and counter UI values. timerClockBase and timerModes are combo indexes.
        private void setTimerCountersUI(int numTimers, bool[] countersEn, int pinOffsetValue, int timerClockBase,
            int timerClockDivisor, int[] timerModes, int[] timerValues)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTimerCountersUIDelegate(setTimerCountersUI), new object[] { numTimers, countersEn,
                        pinOffsetValue, timerClockBase, timerClockDivisor, timerModes, timerValues });
                return;
            }
            // Stored values above the control limits are capped, so setting Value cannot throw.
            numTimerEnabled.Value = Math.Min((decimal)numTimers, numTimerEnabled.Maximum);
            counterCB[0].Checked = countersEn[0];
            counterCB[1].Checked = countersEn[1];
            pinOffset.Value = Math.Min((decimal)pinOffsetValue, pinOffset.Maximum);
            // This runs after the counter boxes are set, so when the index changes to a divisor
            // base, checkTimerCBBox unchecks and disables counter 0 again.
            timerCBBox.SelectedIndex = timerClockBase;
            timerCD.Value = timerClockDivisor;
            for (int i = 0; i < TIMERS; i++)
            {
                // A changed selection fires timerModeBox_SelectedIndexChanged, which loads the
                // mode's range and default value; the stored value is written on the next line, so
                // it wins.
                timerModeBox[i].SelectedIndex = timerModes[i];
                timerVal[i].Value = Math.Min((decimal)timerValues[i], timerVal[i].Maximum);
            }
        }

        //Brings every enabled timer's value into its mode's range, keeping values already in range.
        private void checkAllTimersUI()
        {
            MethodInvoker check = delegate
            {
                // Only timers below the enabled count are checked, and option 1 keeps a value that
                // is already in range.
                for (int i = 0; i < numTimerEnabled.Value; i++)
                {
                    checkTimerModeBox(1, i);
                }
            };
            if (this.InvokeRequired)
                this.Invoke(check);
            else
                check();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads power-up default blocks 0-2 and shows them. Returns false and sets error if a
        /// read fails.
        /// </summary>
        private bool getDefaultValues()
        {
            // Arrays for the UI setters; the 32-byte buffer is reused for each block read.
            bool[] dirs = new bool[DIGITAL_LINES];
            bool[] states = new bool[DIGITAL_LINES];
            bool[] countersEn = new bool[COUNTERS];
            int[] timerModes = new int[TIMERS];
            int[] timerValues = new int[TIMERS];
            double[] dacOut = new double[2];
            byte[] block = new byte[32];
            int numTimers, pinOffsetValue, clockBase, clockDivisor;

            //Block 0: directions and states, timers, counters and pin offset
            if ((error = Defaults.getBlock(ourU6.ljhandle, 0, block)) != "")
                return false;
            for (int i = 0; i < 8; i++)
            {
                dirs[i] = ((block[4] >> i) & 1) == 1;
                states[i] = ((block[5] >> i) & 1) == 1;
                dirs[i + 8] = ((block[8] >> i) & 1) == 1;
                states[i + 8] = ((block[9] >> i) & 1) == 1;
                if (i < 4)
                {
                    dirs[i + 16] = ((block[12] >> i) & 1) == 1;
                    states[i + 16] = ((block[13] >> i) & 1) == 1;
                }
            }
            // Byte 17 is the timer count, bits 0 and 1 of byte 18 enable counters 0 and 1, and
            // byte 19 is the pin offset.
            numTimers = block[17];
            countersEn[0] = (block[18] & 1) != 0;
            countersEn[1] = (block[18] & 2) != 0;
            pinOffsetValue = block[19];

            //Block 1: clock base index (code - 20) and divisor, then one 4-byte record per timer
            if ((error = Defaults.getBlock(ourU6.ljhandle, 1, block)) != "")
                return false;
            // An index with no combo entry is shown as 48 MHz.
            clockBase = (block[0] >= 7 ? 2 : block[0]);
            clockDivisor = block[1];
            for (int i = 0; i < TIMERS; i++)
            {
                // Modes of 14 and up have no entry and are shown as SYSTIMERLOW. The list lacks
                // TIMERSTOP, so modes above 9 sit one index lower (stored 10 is index 9).
                int mode = (block[16 + 4 * i] >= 14 ? 10 : block[16 + 4 * i]);
                // Example: a stored 12 gives index 11 (RISINGEDGES16), and a stored 9 stays at
                // index 9.
                timerModes[i] = (mode > 9 ? mode - 1 : mode);
                // The value is the little-endian word at record bytes 1-2; a low byte 16 and high
                // byte 39 give 16 + 39*256 = 10000.
                timerValues[i] = block[17 + 4 * i] + block[18 + 4 * i] * 256;
            }

            //Block 2: the DAC words, 16-bit little-endian
            if ((error = Defaults.getBlock(ourU6.ljhandle, 2, block)) != "")
                return false;
            // Volts = (word - offset) / slope, using the calibration constants. For example, word
            // 42000 with offset 2000 and slope 8000 gives 5.0 V, and correctDacValue then clamps
            // the result into the box range.
            dacOut[0] = ((block[16] + block[17] * 256) - dacOffsets[0]) / dacSlopes[0];
            correctDacValue(ref dacOut[0]);
            dacOut[1] = ((block[20] + block[21] * 256) - dacOffsets[1]) / dacSlopes[1];
            correctDacValue(ref dacOut[1]);

            // The setters run last, so the controls change only after all three block reads
            // succeed.
            setDirStatesUI(dirs, states);
            // clockBase and timerModes are combo indexes here, not driver codes.
            setTimerCountersUI(numTimers, countersEn, pinOffsetValue, clockBase, clockDivisor, timerModes, timerValues);
            setDacsUI(dacOut);
            return true;
        }

        /// <summary>
        /// Applies the UI settings to the U6, then saves its present configuration as the
        /// power-up defaults. Returns false and sets error on a failure.
        /// </summary>
        private bool writeDefaultValues()
        {
            double[] dacs = new double[2];
            bool[] dirs = new bool[DIGITAL_LINES];
            bool[] states = new bool[DIGITAL_LINES];
            int numTimers = 0, pinOffsetValue = 0, timerClockBase = 0, timerClockDivisor = 0;
            bool[] countersEn = new bool[COUNTERS];
            int[] timerModes = new int[TIMERS];
            int[] timerValues = new int[TIMERS];

            try
            {
                //Reset the pin configuration
                LJUD.ePut(ourU6.ljhandle, LJUD.IO.PIN_CONFIGURATION_RESET, 0, 0, 0);

                // The pin configuration reset above runs first, clearing earlier pin settings
                // before the new ones are queued.
                getDacsUI(ref dacs);
                // AddRequest only queues a request; nothing reaches the device until GoOne.
                LJUD.AddRequest(ourU6.ljhandle, LJUD.IO.PUT_DAC, 0, dacs[0], 0, 0);
                LJUD.AddRequest(ourU6.ljhandle, LJUD.IO.PUT_DAC, 1, dacs[1], 0, 0);

                getDirStatesUI(ref dirs, ref states);
                for (int i = 0; i < DIGITAL_LINES; i++)
                {
                    if (dirs[i])
                    {
                        LJUD.AddRequest(ourU6.ljhandle, LJUD.IO.PUT_DIGITAL_BIT, i, Convert.ToDouble(states[i]), 0, 0);
                    }
                    else
                    {
                        //Reading the line makes it an input
                        LJUD.AddRequest(ourU6.ljhandle, LJUD.IO.GET_DIGITAL_BIT, i, 0, 0, 0);
                    }
                }

                //Write out at once
                LJUD.GoOne(ourU6.ljhandle);

                // Values are brought into their mode ranges before they are read, so the
                // configuration sent matches the limits the controls enforce.
                checkAllTimersUI();
                getTimerCountersUI(ref numTimers, ref countersEn, ref pinOffsetValue, ref timerClockBase,
                    ref timerClockDivisor, ref timerModes, ref timerValues);

                // The timer and counter setup goes to TimerCounter as driver codes from
                // getTimerCountersUI; any exception it throws lands in the catch below.
                TimerCounter tc = new TimerCounter(ourU6.ljhandle, (int)LJUD.DEVICE.U6);
                tc.setConfig(numTimers, countersEn, pinOffsetValue, timerClockBase, timerClockDivisor, timerModes, timerValues);
            }
            catch (Exception e)
            {
                this.error = "Error writing default values: " + e.ToString();
                return false;
            }

            //Write out the present configuration as the defaults
            this.error = Defaults.saveDefaultConfig(ourU6.ljhandle, false);
            // Reached only when every step above succeeded; error is empty exactly when saving
            // worked.
            return this.error == "";
        }

        //Clamps a DAC value to 0-5 V; NaN (from a zero slope) becomes 0.
        private void correctDacValue(ref double voltValue)
        {
            // A zero slope can also give an infinity; the comparisons below turn positive infinity
            // into 5 and negative infinity into 0.
            if (double.IsNaN(voltValue))
                voltValue = 0;
            else if (voltValue > 5)
                voltValue = 5;
            else if (voltValue < 0)
                voltValue = 0;
        }

        //Closes the form from another thread
        private delegate void closeFormDelegate();
        private void closeForm()
        {
            // BeginInvoke, so the worker thread does not wait on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new closeFormDelegate(closeForm));
                return;
            }
            Close();
        }

        //An input line's state checkbox is disabled.
        private void iodirCheck(int dLine)
        {
            // An input line's state box keeps its Checked value, but writeDefaultValues ignores it
            // and reads the line instead.
            ioStatesArray[dLine].Enabled = ioDirsArray[dLine].Checked;
        }

        //Returns the driver clock base code 20-26 for the selected combo entry.
        private int getTimerClockBase()
        {
            // Throws rather than return a code outside 20-26; for example, index 3 (1 MHz/Divisor)
            // returns 23.
            if (timerCBBox.SelectedIndex < 0 || timerCBBox.SelectedIndex > 6)
                throw new Exception("Invalid TimerClockBase");
            return 20 + timerCBBox.SelectedIndex;
        }

        //Gets the driver modes and values of the enabled timers; -1 means no value is sent.
        private void getTimerModesValues(ref int[] timerModes, ref int[] timerValues)
        {
            // Entries for timers at or above the enabled count are left as the caller passed them.
            for (int i = 0; i < (int)numTimerEnabled.Value; i++)
            {
                // Index 9 and up are the modes 10-13 (no TIMERSTOP in the list).
                int index = timerModeBox[i].SelectedIndex;
                if (index < 0)
                    throw new Exception("Invalid Timer Mode");
                // Example: index 8 stays mode 8 (QUAD), and index 9 becomes mode 10 (SYSTIMERLOW).
                timerModes[i] = (index > 8 ? index + 1 : index);
                // A disabled value box marks a mode that takes no value.
                timerValues[i] = (timerVal[i].Enabled ? Convert.ToInt32(timerVal[i].Value) : -1);
            }
        }

        //A divisor clock base enables the divisor and takes counter 0's line.
        private void checkTimerCBBox()
        {
            // Indexes 3-6 are the divisor bases.
            if (timerCBBox.SelectedIndex >= 3)
            {
                timerCD.Enabled = true;
                counterCB[0].Checked = false;
                enableCounter(0, false);
            }
            else
            {
                timerCD.Enabled = false;
                // Counter 0 is re-enabled only if a divisor base had disabled it, and its check
                // box stays unchecked.
                if (!counterLabel[0].Enabled)
                    enableCounter(0, true);
            }
        }

        //Enables or disables a timer's controls; an enabled timer gets its mode's default value.
        private void enableTimer(int timer, bool enable)
        {
            // Acts only on a real change, so enabling an already enabled timer does not reset its
            // value.
            if (timerModeBox[timer].Enabled != enable)
            {
                timerLabel[timer].Enabled = enable;
                timerModeBox[timer].Enabled = enable;
                timerVal[timer].Enabled = enable;
                // A disabled timer's value drops to the minimum, while an enabled one loads its
                // mode's default through option 0.
                if (!enable)
                    timerVal[timer].Value = timerVal[timer].Minimum;
                else
                    checkTimerModeBox(0, timer);
            }
        }

        /// <summary>
        /// Counters have no value controls, so only the label and the check box change.
        /// </summary>
        private void enableCounter(int counter, bool enable)
        {
            counterLabel[counter].Enabled = enable;
            counterCB[counter].Enabled = enable;
        }

        /// <summary>
        /// Sets the value range of a timer for its mode and enables the value box only for the
        /// modes that take one. option 0 loads the mode's default value; option 1 keeps a value
        /// that is in range. QUAD is kept on both timers of a pair (0-1, 2-3).
        /// </summary>
        private void checkTimerModeBox(int option, int timerNum)
        {
            // Timers pair as 0-1 and 2-3; for example, timer 2 pairs with 3 and timer 1 with 0.
            int pair = (timerNum % 2 == 0 ? timerNum + 1 : timerNum - 1);
            int index = timerModeBox[timerNum].SelectedIndex;
            decimal defaultValue;

            // Choosing QUAD on an enabled timer raises the timer count if needed to include the
            // partner, then sets the partner to QUAD. For example, timer 2 chosen with 3 timers
            // enabled raises the count to 4. If the partner's selection changes, its own handler
            // runs this same check for the partner.
            if (index == 8 && timerLabel[timerNum].Enabled)
            {
                if (pair > timerNum && pair > numTimerEnabled.Value - 1)
                    numTimerEnabled.Value = timerNum + 2;
                timerModeBox[pair].SelectedIndex = 8;
            }
            // A timer leaving QUAD sends its enabled partner back to SYSTIMERLOW.
            if (index != 8 && timerModeBox[pair].SelectedIndex == 8 && numTimerEnabled.Value - 1 > pair - 1)
                timerModeBox[pair].SelectedIndex = 9;

            // The index picks the value range and default; only PWM16, PWM8, FIRMCOUNTERDEBOUNCE,
            // FREQOUT and QUAD take a value.
            switch (index)
            {
                case 0: //PWM16
                case 1: //PWM8
                    timerVal[timerNum].Maximum = 65535;
                    defaultValue = 32768;
                    break;
                case 6: //FIRMCOUNTERDEBOUNCE
                    timerVal[timerNum].Maximum = 511;
                    defaultValue = 1;
                    break;
                case 7: //FREQOUT
                    timerVal[timerNum].Maximum = 255;
                    defaultValue = 1;
                    break;
                case 8: //QUAD
                    timerVal[timerNum].Maximum = 65535;
                    defaultValue = 0;
                    break;
                // Returns early, so a mode without a value keeps its current value and the option
                // has no effect.
                default: //Modes that take no value
                    timerVal[timerNum].Maximum = 65535;
                    if (timerLabel[timerNum].Enabled)
                        timerVal[timerNum].Enabled = false;
                    return;
            }
            // Value boxes are enabled only for timers in use; a timer that is not in use keeps its
            // box disabled even for a mode that takes a value.
            if (timerLabel[timerNum].Enabled)
                timerVal[timerNum].Enabled = true;
            if (option == 0 || timerVal[timerNum].Value > timerVal[timerNum].Maximum)
                timerVal[timerNum].Value = defaultValue;
        }

        //Enables the controls of the timers below the enabled count and disables the rest.
        private void checkNumTimerEnabled()
        {
            for (int i = 0; i < TIMERS; i++)
            {
                // Timers 0 to count-1 are enabled; for example, a count of 2 enables timers 0 and
                // 1 and disables 2 and 3.
                enableTimer(i, i < numTimerEnabled.Value);
            }
        }
        #endregion

        #region Events

        private void iodir_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sender's position in ioDirsArray is its line number.
            iodirCheck(Array.IndexOf(ioDirsArray, sender));
        }

        private void timerCBBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            checkTimerCBBox();
        }

        private void timerModeBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A mode change from the list loads that mode's default value, because option 0 is
            // used.
            checkTimerModeBox(0, Array.IndexOf(timerModeBox, sender));
        }

        private void numTimerEnabled_ValueChanged(object sender, System.EventArgs e)
        {
            checkNumTimerEnabled();
        }
        #endregion
    }
}
