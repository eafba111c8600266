/*
 * Shows a dialog for setting up the two timers and two counters of a U3 device through the LabJack
 * UD driver. The constructor loads values from the caller into the controls. The check methods
 * keep the controls consistent as the user edits, for instance pairing both timers for QUAD mode
 * and disabling counter 0 when a divisor clock base is chosen. On OK, updateTCConfig queues driver
 * requests from the control state and runs them in three AddRequest/GoOne/GetResult batches, then
 * copies the settings into the public fields. The caller reads those fields, along with exitOK and
 * error, after the dialog closes.
 */
namespace MiraTix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LabJack.LabJackUD;

    public class U3ConfigTCForm : Form
    {
        private CheckBox counterCB00;
        private CheckBox counterCB01;
        private Label counterLabel00;
        private Label counterLabel01;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label20;
        private Label label21;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label38;
        private Panel panel1;
        private NumericUpDown pinOffset;
        private ComboBox timerBCBox;
        private NumericUpDown timerCD;
        private NumericUpDown numTimerEnabled;
        private Label timerLabel00;
        private Label timerLabel01;
        private ComboBox timerModeBox00;
        private ComboBox timerModeBox01;
        private NumericUpDown timerVal00;
        private NumericUpDown timerVal01;
        private string[] timerBCList;
        private string[] timerModeList;
        /// <summary>
        /// Indexes 0 and 1 say whether timer 0 and timer 1 are enabled, indexes 2 and 3 whether
        /// counter 0 and counter 1 are; the constructor reads this layout and updateTCConfig writes
        /// it.
        /// </summary>
        public bool[] timerCounters;
        /// <summary>
        /// Stays empty unless updateTCConfig caught an exception; in that case it holds the message
        /// and the settings fields below keep their previous values.
        /// </summary>
        public string error;
        public int pinOffsetValue;
        public ulong timerCDValue;
        /// <summary>
        /// Index into timerBCBox, 0 to 6.
        /// </summary>
        public int timerCBValue;
        /// <summary>
        /// Device timer mode numbers, not combo indexes: indexes 0 to 8 map to the same numbers and
        /// indexes from 9 up map to one more, so mode number 9 is never produced. For example,
        /// SYSTIMERLOW at index 9 is stored as 10.
        /// </summary>
        public int[] timerModeValue;
        /// <summary>
        /// Driver handle taken from the U3 object; every AddRequest, GoOne and GetResult call goes
        /// through it.
        /// </summary>
        public int handle;
        /// <summary>
        /// Set by the OK handler and cleared by Cancel and on load, so the caller can tell how the
        /// dialog was closed.
        /// </summary>
        public bool exitOK;
        /// <summary>
        /// Values for timer 0 and timer 1, copied from the two value boxes on OK.
        /// </summary>
        public int[] val;

        private Button cancelButton;
        private Button okButton;
        private Container components;
        /// <summary>
        /// True when the hardware version is above 1.2; it picks both the clock-base labels in
        /// myInit and the set of clock-base codes sent in addTimerClock.
        /// </summary>
        private bool aboveHWVer120;
        private double hwVersion;
        private bool hiV;

        /// <summary>
        /// Builds the dialog with only the myInit defaults; hwVersion and hiV keep their default
        /// values here.
        /// </summary>
        public U3ConfigTCForm(U3 u3)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            handle = u3.ljhandle;
            myInit(u3);
        }

        /// <summary>
        /// Builds the dialog and loads the caller's current settings into the controls. An array of
        /// the wrong length is ignored, which leaves the myInit defaults for that part in place.
        /// </summary>
        public U3ConfigTCForm(U3 u3, double hardwareVersion, bool highVoltage, bool[] timerCounters, int[] timerModeValue, int[] val, int pinOffsetValue, ulong timerCDValue, int timerCBValue)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            handle = u3.ljhandle;
            hwVersion = hardwareVersion;
            hiV = highVoltage;
            myInit(u3);
            // On hardware versions 1.30 through 1.37 the pin offset may not go below 4. The passed
            // value is raised before it is assigned, because assigning a Value below the new
            // Minimum makes NumericUpDown throw.
            if ((hwVersion >= 1.3) && (hwVersion <= 1.37))
            {
                if (pinOffsetValue < 4)
                {
                    pinOffsetValue = 4;
                }
                pinOffset.Minimum = 4M;
            }
            if (timerCounters.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    this.timerCounters[i] = timerCounters[i];
                }
                // The count control enables timers from timer 0 upward, so a pattern with timer 1
                // on but timer 0 off maps to 0.
                if (timerCounters[1] && timerCounters[0])
                {
                    numTimerEnabled.Value = 2M;
                }
                else if (!timerCounters[1] && timerCounters[0])
                {
                    numTimerEnabled.Value = 1M;
                }
                else
                {
                    numTimerEnabled.Value = 0M;
                }
                if (timerCounters[2])
                {
                    counterCB00.Checked = true;
                }
                if (timerCounters[3])
                {
                    counterCB01.Checked = true;
                }
            }
            // Turns stored mode numbers back into combo indexes, the inverse of the step in
            // updateTCConfig: a stored 10 (SYSTIMERLOW) becomes index 9, while 0 through 9 are
            // used unchanged.
            if (timerModeValue.Length == 2)
            {
                if (timerModeValue[0] <= 9)
                {
                    timerModeBox00.SelectedIndex = timerModeValue[0];
                }
                else
                {
                    timerModeBox00.SelectedIndex = timerModeValue[0] - 1;
                }
                if (timerModeValue[1] <= 9)
                {
                    timerModeBox01.SelectedIndex = timerModeValue[1];
                }
                else
                {
                    timerModeBox01.SelectedIndex = timerModeValue[1] - 1;
                }
            }
            if (val.Length == 2)
            {
                // These values are assigned while the maximum is still 65535. The check calls
                // below may lower it to 511 or 255, which pulls a larger value down to the new
                // maximum.
                timerVal00.Value = val[0];
                timerVal01.Value = val[1];
            }
            pinOffset.Value = pinOffsetValue;
            // The ulong is converted to decimal and must fit timerCD's 0 to 255 range; likewise
            // timerCBValue must be a valid index from 0 to 6.
            timerCD.Value = timerCDValue;
            timerBCBox.SelectedIndex = timerCBValue;
            // Runs the consistency checks once, because setting SelectedIndex from code does not
            // raise SelectionChangeCommitted. checkNumTimerEnabled runs first so the mode boxes
            // already have their Enabled state, which the QUAD branch of the mode checks tests.
            // Option 1 keeps the loaded timer values instead of resetting them to mode defaults.
            checkNumTimerEnabled();
            checkTimerBCBox();
            checkTimerModeBox00(1);
            checkTimerModeBox01(1);
        }

        /// <summary>
        /// Fills the clock-base and mode lists and resets the public result fields; both
        /// constructors call it right after InitializeComponent, and the second one overwrites
        /// these defaults afterwards.
        /// </summary>
        private void myInit(U3 u3)
        {
            if (u3.hardwareversion > 1.2)
            {
                aboveHWVer120 = true;
                timerBCList = new string[] { "4 MHz", "12 MHz", "48 MHz", "1 MHz/Divisor", "4 MHz/Divisor", "12 MHz/Divisor", "48 MHz/Divisor" };
            }
            else
            {
                aboveHWVer120 = false;
                timerBCList = new string[] { "2 MHz", "6 MHz", "24 MHz", "500 kHz/Divisor", "2 MHz/Divisor", "6 MHz/Divisor", "24 MHz/Divisor" };
            }
            timerBCBox.Items.AddRange(timerBCList);
            // Setting the index raises SelectedIndexChanged, so checkTimerBCBox already runs here
            // and hides the divisor box for this non-divisor default.
            timerBCBox.SelectedIndex = 2;
            timerModeList = new string[] { "PWM16", "PWM8", "RISINGEDGES32", "FALLINGEDGES32", "DUTYCYCLE", "FIRMCOUNTER", "FIRMCOUNTERDEBOUNCE", "FREQOUT", "QUAD", "SYSTIMERLOW", "SYSTIMERHIGH", "RISINGEDGES16", "FALLINGEDGES16" };
            timerModeBox01.Items.AddRange(timerModeList);
            timerModeBox01.SelectedIndex = 9;
            timerModeBox00.Items.AddRange(timerModeList);
            timerModeBox00.SelectedIndex = 9;

            error = "";
            timerCounters = new bool[4];
            pinOffsetValue = 0;
            timerCDValue = 1;
            timerCBValue = 2;
            // Mode number 10 matches the default combo index 9 under the mapping noted at
            // timerModeValue.
            timerModeValue = new int[] { 10, 10 };
            exitOK = false;
            val = new int[2];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several limits set here matter elsewhere: numTimerEnabled runs 0 to 2,
        /// pinOffset 0 to 15, timerCD 0 to 255 and the value boxes 0 to 65535. The timer controls
        /// start disabled and timerCD starts hidden. OK and Cancel carry DialogResult values, so a
        /// click closes the dialog after its Click handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(U3ConfigTCForm));
            this.label38 = new Label();
            this.label34 = new Label();
            this.pinOffset = new NumericUpDown();
            this.timerVal01 = new NumericUpDown();
            this.timerVal00 = new NumericUpDown();
            this.label33 = new Label();
            this.numTimerEnabled = new NumericUpDown();
            this.timerCD = new NumericUpDown();
            this.timerBCBox = new ComboBox();
            this.label32 = new Label();
            this.label31 = new Label();
            this.timerModeBox01 = new ComboBox();
            this.counterCB01 = new CheckBox();
            this.counterCB00 = new CheckBox();
            this.counterLabel01 = new Label();
            this.counterLabel00 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.timerLabel01 = new Label();
            this.timerLabel00 = new Label();
            this.timerModeBox00 = new ComboBox();
            this.panel1 = new Panel();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            ((ISupportInitialize) this.pinOffset).BeginInit();
            ((ISupportInitialize) this.timerVal01).BeginInit();
            ((ISupportInitialize) this.timerVal00).BeginInit();
            ((ISupportInitialize) this.numTimerEnabled).BeginInit();
            ((ISupportInitialize) this.timerCD).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.label38.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label38.Location = new Point(40, 16);
            this.label38.Name = "label38";
            this.label38.Size = new Size(73, 20);
            this.label38.TabIndex = 73;
            this.label38.Text = "Enable";
            this.label38.TextAlign = ContentAlignment.MiddleRight;
            this.label34.BackColor = Color.Transparent;
            this.label34.ForeColor = Color.Black;
            this.label34.Location = new Point(453, 104);
            this.label34.Name = "label34";
            this.label34.Size = new Size(94, 20);
            this.label34.TabIndex = 67;
            this.label34.Text = "Pin Offset";
            this.label34.TextAlign = ContentAlignment.BottomLeft;
            this.pinOffset.Location = new Point(456, 128);
            this.pinOffset.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.pinOffset.Name = "pinOffset";
            this.pinOffset.Size = new Size(56, 20);
            this.pinOffset.TabIndex = 66;
            this.pinOffset.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.timerVal01.Enabled = false;
            this.timerVal01.Location = new Point(313, 64);
            this.timerVal01.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.timerVal01.Name = "timerVal01";
            this.timerVal01.Size = new Size(96, 20);
            this.timerVal01.TabIndex = 65;
            this.timerVal01.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.timerVal01.Leave += new EventHandler(this.timerValLeave);
            this.timerVal00.Enabled = false;
            this.timerVal00.Location = new Point(313, 40);
            this.timerVal00.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.timerVal00.Name = "timerVal00";
            this.timerVal00.Size = new Size(96, 20);
            this.timerVal00.TabIndex = 64;
            this.timerVal00.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.timerVal00.Leave += new EventHandler(this.timerValLeave);
            this.label33.ForeColor = Color.Black;
            this.label33.Location = new Point(8, 21);
            this.label33.Name = "label33";
            this.label33.Size = new Size(72, 34);
            this.label33.TabIndex = 63;
            this.label33.Text = "# of Timers Enabled";
            this.label33.TextAlign = ContentAlignment.MiddleLeft;
            this.numTimerEnabled.Location = new Point(8, 56);
            this.numTimerEnabled.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numTimerEnabled.Name = "numTimerEnabled";
            this.numTimerEnabled.Size = new Size(56, 20);
            this.numTimerEnabled.TabIndex = 62;
            this.numTimerEnabled.ValueChanged += new EventHandler(this.numTimerEnabled_ValueChanged);
            this.timerCD.Location = new Point(128, 112);
            this.timerCD.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.timerCD.Name = "timerCD";
            this.timerCD.Size = new Size(64, 20);
            this.timerCD.TabIndex = 61;
            this.timerCD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.timerCD.Visible = false;
            this.timerBCBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timerBCBox.Location = new Point(8, 112);
            this.timerBCBox.Name = "timerBCBox";
            this.timerBCBox.Size = new Size(104, 21);
            this.timerBCBox.TabIndex = 60;
            this.timerBCBox.SelectedIndexChanged += new EventHandler(this.timerBCBox_SelectedIndexChanged);
            this.label32.ForeColor = Color.Black;
            this.label32.ImageAlign = ContentAlignment.BottomLeft;
            this.label32.Location = new Point(127, 96);
            this.label32.Name = "label32";
            this.label32.Size = new Size(166, 20);
            this.label32.TabIndex = 59;
            this.label32.Text = "TimerClockDivisor";
            this.label31.ForeColor = Color.Black;
            this.label31.ImageAlign = ContentAlignment.BottomLeft;
            this.label31.Location = new Point(7, 96);
            this.label31.Name = "label31";
            this.label31.Size = new Size(100, 20);
            this.label31.TabIndex = 58;
            this.label31.Text = "TimerClockBase";
            this.timerModeBox01.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timerModeBox01.Enabled = false;
            this.timerModeBox01.Location = new Point(133, 64);
            this.timerModeBox01.Name = "timerModeBox01";
            this.timerModeBox01.Size = new Size(168, 21);
            this.timerModeBox01.TabIndex = 57;
            this.timerModeBox01.SelectionChangeCommitted += new EventHandler(this.timerModeBox01_SelectionChangeCommitted);
            this.counterCB01.CheckAlign = ContentAlignment.MiddleCenter;
            this.counterCB01.ForeColor = Color.Black;
            this.counterCB01.Location = new Point(80, 64);
            this.counterCB01.Name = "counterCB01";
            this.counterCB01.Size = new Size(24, 20);
            this.counterCB01.TabIndex = 51;
            this.counterCB00.CheckAlign = ContentAlignment.MiddleCenter;
            this.counterCB00.ForeColor = Color.Black;
            this.counterCB00.Location = new Point(80, 40);
            this.counterCB00.Name = "counterCB00";
            this.counterCB00.Size = new Size(24, 20);
            this.counterCB00.TabIndex = 50;
            this.counterLabel01.ForeColor = Color.Black;
            this.counterLabel01.Location = new Point(7, 64);
            this.counterLabel01.Name = "counterLabel01";
            this.counterLabel01.Size = new Size(66, 20);
            this.counterLabel01.TabIndex = 49;
            this.counterLabel01.Text = "Counter 1";
            this.counterLabel01.TextAlign = ContentAlignment.MiddleCenter;
            this.counterLabel00.ForeColor = Color.Black;
            this.counterLabel00.Location = new Point(7, 40);
            this.counterLabel00.Name = "counterLabel00";
            this.counterLabel00.Size = new Size(66, 20);
            this.counterLabel00.TabIndex = 48;
            this.counterLabel00.Text = "Counter 0";
            this.counterLabel00.TextAlign = ContentAlignment.MiddleCenter;
            this.label21.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label21.Location = new Point(313, 16);
            this.label21.Name = "label21";
            this.label21.Size = new Size(80, 20);
            this.label21.TabIndex = 47;
            this.label21.Text = "Value";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            this.label20.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(133, 16);
            this.label20.Name = "label20";
            this.label20.Size = new Size(160, 20);
            this.label20.TabIndex = 46;
            this.label20.Text = "Mode";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            this.timerLabel01.ForeColor = Color.Black;
            this.timerLabel01.Location = new Point(73, 64);
            this.timerLabel01.Name = "timerLabel01";
            this.timerLabel01.Size = new Size(60, 20);
            this.timerLabel01.TabIndex = 45;
            this.timerLabel01.Text = "Timer 1";
            this.timerLabel01.TextAlign = ContentAlignment.MiddleCenter;
            this.timerLabel00.ForeColor = Color.Black;
            this.timerLabel00.Location = new Point(73, 40);
            this.timerLabel00.Name = "timerLabel00";
            this.timerLabel00.Size = new Size(60, 20);
            this.timerLabel00.TabIndex = 44;
            this.timerLabel00.Text = "Timer 0";
            this.timerLabel00.TextAlign = ContentAlignment.MiddleCenter;
            this.timerModeBox00.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timerModeBox00.Enabled = false;
            this.timerModeBox00.Location = new Point(133, 40);
            this.timerModeBox00.Name = "timerModeBox00";
            this.timerModeBox00.Size = new Size(168, 21);
            this.timerModeBox00.TabIndex = 43;
            this.timerModeBox00.SelectionChangeCommitted += new EventHandler(this.timerModeBox00_SelectionChangeCommitted);
            this.panel1.BackColor = Color.FromArgb(244, 244, 244);
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.pinOffset);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(565, 192);
            this.panel1.TabIndex = 76;
            this.cancelButton.BackColor = Color.Gray;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Location = new Point(456, 160);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 77;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.okButton.BackColor = Color.Gray;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.ForeColor = Color.White;
            this.okButton.Location = new Point(360, 160);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 76;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.timerModeBox01);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.timerLabel01);
            this.groupBox1.Controls.Add(this.timerLabel00);
            this.groupBox1.Controls.Add(this.timerModeBox00);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.numTimerEnabled);
            this.groupBox1.Controls.Add(this.timerCD);
            this.groupBox1.Controls.Add(this.timerBCBox);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.timerVal00);
            this.groupBox1.Controls.Add(this.timerVal01);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.ForeColor = Color.Red;
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(416, 144);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Timers";
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.counterCB01);
            this.groupBox2.Controls.Add(this.counterCB00);
            this.groupBox2.Controls.Add(this.counterLabel01);
            this.groupBox2.Controls.Add(this.counterLabel00);
            this.groupBox2.ForeColor = Color.Red;
            this.groupBox2.Location = new Point(433, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(120, 88);
            this.groupBox2.TabIndex = 75;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Counters";
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.AutoSize = true;
            this.BackColor = Color.Black;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(581, 206);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "U3ConfigTCForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure Timers and Counters";
            this.Load += new EventHandler(this.U3ConfigTCForm_Load);
            ((ISupportInitialize) this.pinOffset).EndInit();
            ((ISupportInitialize) this.timerVal01).EndInit();
            ((ISupportInitialize) this.timerVal00).EndInit();
            ((ISupportInitialize) this.numTimerEnabled).EndInit();
            ((ISupportInitialize) this.timerCD).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void counterCB00_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void counterCB01_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queues requests that write 0 to the analog-enable bit of each pin the timers and
        /// counters will use. For example, offset 4 with two timers and both counters checked gives
        /// pins 4 and 5 to the timers, 6 to counter 0 and 7 to counter 1; with counter 0 unchecked,
        /// counter 1 takes pin 6. getDigitalConfig must walk the same pins.
        /// </summary>
        private void addDigitalConfig()
        {
            int offset = Convert.ToInt32(pinOffset.Value);
            int timersEnabled = Convert.ToInt32(numTimerEnabled.Value);
            int pinsUsed = 0;
            if (timersEnabled == 1)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, offset, 0.0, 0, 0.0);
                pinsUsed = 1;
            }
            if (timersEnabled == 2)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, offset, 0.0, 0, 0.0);
                LJUD.AddRequest(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, offset + 1, 0.0, 0, 0.0);
                pinsUsed = 2;
            }
            if (counterCB00.Checked)
            {
                // pinsUsed counts the pins already used by timers, so each counter takes the next
                // free pin.
                LJUD.AddRequest(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, offset + pinsUsed, 0.0, 0, 0.0);
                pinsUsed++;
            }
            if (counterCB01.Checked)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, offset + pinsUsed, 0.0, 0, 0.0);
            }
        }

        /// <summary>
        /// Queues the pin offset, the number of enabled timers and an explicit on or off for each
        /// counter, so an unchecked counter gets a disable request rather than none.
        /// </summary>
        private void addTimerCounterConfig()
        {
            int offset = Convert.ToInt32(pinOffset.Value);
            int timersEnabled = Convert.ToInt32(numTimerEnabled.Value);
            LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, offset, 0, 0.0);
            LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, timersEnabled, 0, 0.0);
            if (counterCB00.Checked)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_COUNTER_ENABLE, 0, 1.0, 0, 0.0);
            }
            else
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_COUNTER_ENABLE, 0, 0.0, 0, 0.0);
            }
            if (counterCB01.Checked)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_COUNTER_ENABLE, 1, 1.0, 0, 0.0);
            }
            else
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_COUNTER_ENABLE, 1, 0.0, 0, 0.0);
            }
        }

        /// <summary>
        /// Queues the clock-base code for the selected entry: the index plus 20 above hardware
        /// version 1.2, the index plus 10 otherwise, so index 2 sends 22 or 12. Entries 3 to 6 are
        /// the divisor entries, so only they also queue the divisor from timerCD. A SelectedIndex
        /// outside 0 to 6 queues nothing.
        /// </summary>
        private void addTimerClock()
        {
            bool useDivisor = false;
            if (aboveHWVer120)
            {
                switch (timerBCBox.SelectedIndex)
                {
                    case 0:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 20.0, 0, 0.0);
                        break;

                    case 1:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 21.0, 0, 0.0);
                        break;

                    case 2:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 22.0, 0, 0.0);
                        break;

                    case 3:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 23.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 4:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 24.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 5:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 25.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 6:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 26.0, 0, 0.0);
                        useDivisor = true;
                        break;
                }
            }
            else
            {
                switch (timerBCBox.SelectedIndex)
                {
                    case 0:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 10.0, 0, 0.0);
                        break;

                    case 1:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 11.0, 0, 0.0);
                        break;

                    case 2:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 12.0, 0, 0.0);
                        break;

                    case 3:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 13.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 4:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 14.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 5:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 15.0, 0, 0.0);
                        useDivisor = true;
                        break;

                    case 6:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, 16.0, 0, 0.0);
                        useDivisor = true;
                        break;
                }
            }
            if (useDivisor)
            {
                LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, Convert.ToDouble(timerCD.Value), 0, 0.0);
            }
        }

        /// <summary>
        /// For each enabled timer, queues the mode number for its combo index, skipping 9: indexes
        /// 0 to 8 send 0 to 8, and 9 to 12 send 10 to 13. A timer value is queued only while its
        /// value box is visible, which the mode checks decide per mode.
        /// </summary>
        private void addTimerMode()
        {
            int modeIndex = 0;
            // Timer 1 is reached only when two timers are enabled, so with one timer only timer
            // 0's mode is sent.
            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                if (i == 0)
                {
                    modeIndex = timerModeBox00.SelectedIndex;
                }
                if (i == 1)
                {
                    modeIndex = timerModeBox01.SelectedIndex;
                }
                switch (modeIndex)
                {
                    case 0:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 0.0, 0, 0.0);
                        break;

                    case 1:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 1.0, 0, 0.0);
                        break;

                    case 2:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 2.0, 0, 0.0);
                        break;

                    case 3:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 3.0, 0, 0.0);
                        break;

                    case 4:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 4.0, 0, 0.0);
                        break;

                    case 5:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 5.0, 0, 0.0);
                        break;

                    case 6:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 6.0, 0, 0.0);
                        break;

                    case 7:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 7.0, 0, 0.0);
                        break;

                    case 8:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 8.0, 0, 0.0);
                        break;

                    case 9:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 10.0, 0, 0.0);
                        break;

                    case 10:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 11.0, 0, 0.0);
                        break;

                    case 11:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 12.0, 0, 0.0);
                        break;

                    case 12:
                        LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_MODE, i, 13.0, 0, 0.0);
                        break;
                }
                if (timerVal00.Visible && (i == 0))
                {
                    LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_VALUE, 0, Convert.ToDouble(timerVal00.Value), 0, 0.0);
                }
                if (timerVal01.Visible && (i == 1))
                {
                    LJUD.AddRequest(handle, LJUD.IO.PUT_TIMER_VALUE, 1, Convert.ToDouble(timerVal01.Value), 0, 0.0);
                }
            }
        }

        /// <summary>
        /// Reads the result of each analog-enable request that addDigitalConfig queued, walking the
        /// pins the same way. The value read is discarded; a failed request is reported through the
        /// LabJackUDException caught in updateTCConfig.
        /// </summary>
        private void getDigitalConfig()
        {
            int channel = Convert.ToInt32(pinOffset.Value);
            int timersEnabled = Convert.ToInt32(numTimerEnabled.Value);
            int pinsUsed = 0;
            double dblValue = 0.0;
            if (timersEnabled == 1)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LJUD.CHANNEL) channel, ref dblValue);
                pinsUsed = 1;
            }
            if (timersEnabled == 2)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LJUD.CHANNEL) channel, ref dblValue);
                LJUD.GetResult(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LJUD.CHANNEL) (channel + 1), ref dblValue);
                pinsUsed = 2;
            }
            if (counterCB00.Checked)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LJUD.CHANNEL) (channel + pinsUsed), ref dblValue);
                pinsUsed++;
            }
            if (counterCB01.Checked)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LJUD.CHANNEL) (channel + pinsUsed), ref dblValue);
            }
        }

        /// <summary>
        /// Follows addTimerMode's loop and visibility tests, so each queued mode and value request
        /// has its result read.
        /// </summary>
        private void getTimerMode()
        {
            double dblValue = 0.0;
            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_TIMER_MODE, (LJUD.CHANNEL) i, ref dblValue);
                if (timerVal00.Visible && (i == 0))
                {
                    LJUD.GetResult(handle, LJUD.IO.PUT_TIMER_VALUE, (LJUD.CHANNEL) 0, ref dblValue);
                }
                if (timerVal01.Visible && (i == 1))
                {
                    LJUD.GetResult(handle, LJUD.IO.PUT_TIMER_VALUE, (LJUD.CHANNEL) 1, ref dblValue);
                }
            }
        }

        /// <summary>
        /// Reads the results of the four requests queued by addTimerCounterConfig; the values are
        /// discarded.
        /// </summary>
        private void getTimerCounterConfig()
        {
            double dblValue = 0.0;
            LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, ref dblValue);
            LJUD.GetResult(handle, LJUD.IO.PUT_COUNTER_ENABLE, (LJUD.CHANNEL) 0, ref dblValue);
            LJUD.GetResult(handle, LJUD.IO.PUT_COUNTER_ENABLE, (LJUD.CHANNEL) 1, ref dblValue);
            LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, ref dblValue);
        }

        private void getTimerClock()
        {
            double dblValue = 0.0;
            LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE, ref dblValue);
            // Index 3 and above matches the cases in which addTimerClock queued a divisor request.
            if (timerBCBox.SelectedIndex >= 3)
            {
                LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, ref dblValue);
            }
        }

        /// <summary>
        /// Applies the settings before the button's DialogResult closes the dialog. exitOK is set
        /// whether or not updateTCConfig stored an error.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            updateTCConfig();
            exitOK = true;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            exitOK = false;
        }

        /// <summary>
        /// Runs three batches, each queuing requests, executing them with GoOne and then reading
        /// every result: pins and timer/counter enables first, then the clock, then the timer modes
        /// and values. An exception at any step skips the remaining batches and returns before the
        /// public fields are updated.
        /// </summary>
        private void updateTCConfig()
        {
            try
            {
                addDigitalConfig();
                addTimerCounterConfig();
                // GoOne executes the requests queued on this handle, so the GetResult calls that
                // follow read this batch.
                LJUD.GoOne(handle);
                getDigitalConfig();
                getTimerCounterConfig();
                addTimerClock();
                LJUD.GoOne(handle);
                getTimerClock();
                addTimerMode();
                LJUD.GoOne(handle);
                getTimerMode();
            }
            catch (LabJackUDException e)
            {
                error = "TC Config error 0: " + e.LJUDError + " Excep: :" + e.ToString() + " |";
                Console.WriteLine(error);
                return;
            }
            catch (Exception e)
            {
                error = "TC Config error 1: " + e.ToString();
                Console.WriteLine(error);
                return;
            }
            // Rebuilds the enable flags in the layout the constructor reads back.
            if (numTimerEnabled.Value == 0M)
            {
                timerCounters[0] = false;
                timerCounters[1] = false;
            }
            if (numTimerEnabled.Value == 1M)
            {
                timerCounters[0] = true;
                timerCounters[1] = false;
            }
            if (numTimerEnabled.Value == 2M)
            {
                timerCounters[0] = true;
                timerCounters[1] = true;
            }
            timerCounters[2] = counterCB00.Checked;
            timerCounters[3] = counterCB01.Checked;
            timerModeValue[0] = timerModeBox00.SelectedIndex;
            timerModeValue[1] = timerModeBox01.SelectedIndex;
            // Converts combo indexes to mode numbers by skipping 9; for example index 12
            // (FALLINGEDGES16) is stored as 13.
            if (timerModeValue[0] >= 9)
            {
                timerModeValue[0]++;
            }
            if (timerModeValue[1] >= 9)
            {
                timerModeValue[1]++;
            }
            pinOffsetValue = Convert.ToInt32(pinOffset.Value);
            timerCBValue = timerBCBox.SelectedIndex;
            // Every setting is stored even when its control is hidden or disabled, such as the
            // divisor while a non-divisor clock base is selected.
            timerCDValue = Convert.ToUInt32(timerCD.Value);
            val[0] = Convert.ToInt32(timerVal00.Value);
            val[1] = Convert.ToInt32(timerVal01.Value);
        }

        private void U3ConfigTCForm_Load(object sender, EventArgs e)
        {
            exitOK = false;
        }

        private void timerBCBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkTimerBCBox();
        }

        /// <summary>
        /// Divisor clock bases (indexes 3 to 6) show the divisor box and uncheck and disable
        /// counter 0. Other bases hide the divisor box and enable counter 0 again if its label was
        /// disabled.
        /// </summary>
        private void checkTimerBCBox()
        {
            if (timerBCBox.SelectedIndex >= 3)
            {
                timerCD.Visible = true;
                counterCB00.Checked = false;
                enableCounter(0, false);
            }
            else
            {
                timerCD.Visible = false;
                if (!counterLabel00.Enabled)
                {
                    enableCounter(0, true);
                }
            }
        }

        /// <summary>
        /// Enables or disables one timer's label, mode box and value box; disabling also sets the
        /// value to 0. Timer numbers other than 0 and 1 do nothing.
        /// </summary>
        private void enableTimer(int timer, bool enable)
        {
            if (timer == 0)
            {
                timerLabel00.Enabled = enable;
                timerModeBox00.Enabled = enable;
                timerVal00.Enabled = enable;
                if (!enable)
                {
                    timerVal00.Value = 0M;
                }
            }
            if (timer == 1)
            {
                timerLabel01.Enabled = enable;
                timerModeBox01.Enabled = enable;
                timerVal01.Enabled = enable;
                if (!enable)
                {
                    timerVal01.Value = 0M;
                }
            }
        }

        /// <summary>
        /// Counterpart of enableTimer for a counter's label and checkbox; the checked state is left
        /// as it is.
        /// </summary>
        private void enableCounter(int counter, bool enable)
        {
            if (counter == 0)
            {
                counterLabel00.Enabled = enable;
                counterCB00.Enabled = enable;
            }
            if (counter == 1)
            {
                counterLabel01.Enabled = enable;
                counterCB01.Enabled = enable;
            }
        }

        private void timerModeBox00_SelectionChangeCommitted(object sender, EventArgs e)
        {
            checkTimerModeBox00(0);
        }

        /// <summary>
        /// Keeps timer 0's value box and the QUAD pairing in line with timer 0's mode. Option 0
        /// comes from a user change and resets the value to a mode default; option 1 comes from the
        /// constructor and keeps the loaded value. checkTimerModeBox01 is its mirror for timer 1.
        /// </summary>
        private void checkTimerModeBox00(int option)
        {
            // If timer 0 leaves QUAD (index 8) while timer 1 is still in QUAD with two timers on,
            // timer 1 drops back to index 9 (SYSTIMERLOW) and its value box is hidden and zeroed,
            // so QUAD stays on both timers or on neither.
            if (((timerModeBox00.SelectedIndex != 8) && (timerModeBox01.SelectedIndex == 8)) && (numTimerEnabled.Value == 2M))
            {
                timerModeBox01.SelectedIndex = 9;
                timerVal01.Visible = false;
                timerVal01.Maximum = 65535M;
                timerVal01.Value = 0M;
            }
            // PWM16 and PWM8 show a value from 0 to 65535 that defaults to 32768 on a user change.
            if ((timerModeBox00.SelectedIndex == 0) || (timerModeBox00.SelectedIndex == 1))
            {
                timerVal00.Visible = true;
                timerVal00.Maximum = 65535M;
                if (option == 0)
                {
                    timerVal00.Value = 32768M;
                }
            }
            else if ((timerModeBox00.SelectedIndex == 6) || (timerModeBox00.SelectedIndex == 7))
            {
                timerVal00.Visible = true;
                // FIRMCOUNTERDEBOUNCE at index 6 allows up to 511 and FREQOUT at index 7 up to
                // 255; both default to 1.
                if (timerModeBox00.SelectedIndex == 6)
                {
                    timerVal00.Maximum = 511M;
                }
                else
                {
                    timerVal00.Maximum = 255M;
                }
                if (option == 0)
                {
                    timerVal00.Value = 1M;
                }
            }
            else if ((timerModeBox00.SelectedIndex == 8) && timerModeBox00.Enabled)
            {
                // Choosing QUAD forces two timers, which enables timer 1 through ValueChanged, and
                // then puts timer 1 in QUAD too. Setting SelectedIndex from code raises no
                // SelectionChangeCommitted, so timer 1's value box is set up here directly. While
                // the box is disabled this branch is skipped and the value box is hidden instead.
                numTimerEnabled.Value = 2M;
                timerVal00.Visible = true;
                timerVal00.Maximum = 65535M;
                if (option == 0)
                {
                    timerVal00.Value = 0M;
                }
                if (timerModeBox01.SelectedIndex != 8)
                {
                    timerVal01.Value = 0M;
                }
                timerModeBox01.SelectedIndex = 8;
                timerVal01.Visible = true;
                timerVal01.Maximum = 65535M;
            }
            else
            {
                // Other modes take no value, so the box is hidden and addTimerMode sends no value
                // for this timer.
                timerVal00.Visible = false;
                timerVal00.Maximum = 65535M;
            }
        }

        private void timerModeBox01_SelectionChangeCommitted(object sender, EventArgs e)
        {
            checkTimerModeBox01(0);
        }

        /// <summary>
        /// Mirror of checkTimerModeBox00 with timer 0 and timer 1 swapped.
        /// </summary>
        private void checkTimerModeBox01(int option)
        {
            if (((timerModeBox01.SelectedIndex != 8) && (timerModeBox00.SelectedIndex == 8)) && (numTimerEnabled.Value == 2M))
            {
                timerModeBox00.SelectedIndex = 9;
                timerVal00.Visible = false;
                timerVal00.Maximum = 65535M;
                timerVal00.Value = 0M;
            }
            if ((timerModeBox01.SelectedIndex == 0) || (timerModeBox01.SelectedIndex == 1))
            {
                timerVal01.Visible = true;
                timerVal01.Maximum = 65535M;
                if (option == 0)
                {
                    timerVal01.Value = 32768M;
                }
            }
            else if ((timerModeBox01.SelectedIndex == 6) || (timerModeBox01.SelectedIndex == 7))
            {
                timerVal01.Visible = true;
                if (timerModeBox01.SelectedIndex == 6)
                {
                    timerVal01.Maximum = 511M;
                }
                else
                {
                    timerVal01.Maximum = 255M;
                }
                if (option == 0)
                {
                    timerVal01.Value = 1M;
                }
            }
            else if ((timerModeBox01.SelectedIndex == 8) && timerModeBox01.Enabled)
            {
                // As in checkTimerModeBox00, QUAD on timer 1 forces two timers and pulls timer 0
                // into QUAD as well.
                numTimerEnabled.Value = 2M;
                timerVal01.Visible = true;
                timerVal01.Maximum = 65535M;
                if (option == 0)
                {
                    timerVal01.Value = 0M;
                }
                if (timerModeBox00.SelectedIndex != 8)
                {
                    timerVal00.Value = 0M;
                }
                timerModeBox00.SelectedIndex = 8;
                timerVal00.Visible = true;
                timerVal00.Maximum = 65535M;
            }
            else
            {
                timerVal01.Visible = false;
                timerVal01.Maximum = 65535M;
            }
        }

        private void numTimerEnabled_ValueChanged(object sender, EventArgs e)
        {
            checkNumTimerEnabled();
        }

        /// <summary>
        /// Applies the timer count: 0 disables both timers, 1 enables only timer 0, 2 enables both.
        /// Going to 1 while both timers are in QUAD first moves both to index 9, since the pairing
        /// needs timer 1; option 0 gives them their default value handling.
        /// </summary>
        private void checkNumTimerEnabled()
        {
            if (numTimerEnabled.Value == 0M)
            {
                enableTimer(0, false);
                enableTimer(1, false);
            }
            if (numTimerEnabled.Value == 1M)
            {
                if ((timerModeBox00.SelectedIndex == 8) && (timerModeBox01.SelectedIndex == 8))
                {
                    timerModeBox00.SelectedIndex = 9;
                    checkTimerModeBox00(0);
                    timerModeBox01.SelectedIndex = 9;
                    checkTimerModeBox01(0);
                }
                enableTimer(0, true);
                enableTimer(1, false);
            }
            if (numTimerEnabled.Value == 2M)
            {
                enableTimer(0, true);
                enableTimer(1, true);
            }
        }

        /// <summary>
        /// Reading Value parses text that was typed but not yet committed and clamps it into range,
        /// so assigning each box to itself updates both values when either box loses focus.
        /// </summary>
        private void timerValLeave(object sender, EventArgs e)
        {
            timerVal00.Value = timerVal00.Value;
            timerVal01.Value = timerVal01.Value;
        }
    }
}
