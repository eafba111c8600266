/*
 * Provides a dialog for configuring the timers and counters of a U6 device through the LabJack UD
 * driver. The constructors fill the controls, either with defaults or with values returned by an
 * earlier dialog. The check methods keep the controls consistent as the user edits: enabled rows,
 * quadrature pairing, value ranges and the clock divisor. On OK, updateTCConfig sends the settings
 * to the device in three stages, each of which queues requests, executes them and reads their
 * results. It then copies the control values into the public fields for the caller to keep.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraTix
{
    /// <summary>
    /// Summary description for U6ConfigTCForm.
    /// </summary>
    public class U6ConfigTCForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The dialog handles four timers; arrays indexed by timer (timerModeBox, timerVal,
        /// timerLabel, val, timerModeValue) all use this length.
        /// </summary>
        private const int TIMERS = 4;
        private const int COUNTERS = 2;
        private System.Windows.Forms.ComboBox[] timerModeBox;
        private System.Windows.Forms.NumericUpDown[] timerVal;
        private System.Windows.Forms.Label[] timerLabel;
        private string [] timerBCList;
        private string [] timerModeList;
        /// <summary>
        /// Holds six flags: indices 0 to 3 mark enabled timers, and indices 4 and 5 mark counters 0
        /// and 1.
        /// </summary>
        public bool[] timerCounters;
        public string error;
        public int pinOffsetValue;
        /// <summary>
        /// The clock divisor accepted on OK, from 0 to 255 by the timerCD range; it defaults to 1
        /// in myInit.
        /// </summary>
        public ulong timerCDValue;
        /// <summary>
        /// The index into timerBCList, not the driver clock code; addTimerClock maps index 0 to 6
        /// onto codes 20 to 26.
        /// </summary>
        public int timerCBValue;
        /// <summary>
        /// Driver mode codes rather than combo indices: code 9 is skipped, so combo index 9 and
        /// above are stored as index plus one.
        /// </summary>
        public int[] timerModeValue;
        public int handle;
        /// <summary>
        /// Set true only by the OK handler, so the caller can tell whether the dialog was accepted.
        /// </summary>
        public bool exitOK;
        /// <summary>
        /// Timer values accepted on OK; updateTCConfig writes only the entries of enabled timers.
        /// </summary>
        public int[] val;
        public MiraTix.U6 u6;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown pinOffset;
        private System.Windows.Forms.NumericUpDown timerVal01;
        private System.Windows.Forms.NumericUpDown timerVal00;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numTimerEnabled;
        private System.Windows.Forms.NumericUpDown timerCD;
        private System.Windows.Forms.ComboBox timerBCBox;
        private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox timerModeBox01;
        private System.Windows.Forms.CheckBox counterCB01;
        private System.Windows.Forms.CheckBox counterCB00;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox timerModeBox00;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label counterLabel01;
        private System.Windows.Forms.Label counterLabel00;
        private System.Windows.Forms.Label timerLabel01;
        private System.Windows.Forms.Label timerLabel00;
        private System.Windows.Forms.ComboBox timerModeBox03;
        private System.Windows.Forms.Label timerLabel03;
        private System.Windows.Forms.Label timerLabel02;
        private System.Windows.Forms.ComboBox timerModeBox02;
        private System.Windows.Forms.NumericUpDown timerVal02;
        private System.Windows.Forms.NumericUpDown timerVal03;
		private System.ComponentModel.Container components = null;

		public U6ConfigTCForm(U6 u6)
		{
			InitializeComponent();
            // Turns on UserPaint with AllPaintingInWmPaint so that WinForms paints the form itself
            // during WM_PAINT.
            this.SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint, true);
            this.u6 = u6;
            // This copy of the device handle is refreshed from u6 in updateTCConfig before any
            // request is sent.
            this.handle = u6.ljhandle;

            myInit(u6);
		}

        public U6ConfigTCForm(U6 u6, bool[] timerCounters, int[] timerModeValue, int[] val, int pinOffsetValue, ulong timerCDValue, int timerCBValue)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.u6 = u6;
            this.handle = u6.ljhandle;

            myInit(u6);

            // Restores state only when all six flags are present; otherwise the defaults from
            // myInit remain.
            if( timerCounters.Length == 2 + TIMERS )
            {
                int i;
                for( i = 0; i < TIMERS; i++ )
                {
                    this.timerCounters[i] = timerCounters[i];
                }
                // Counts only the leading run of enabled timers. For example, {true, true, false,
                // true} gives 2. Each increment raises ValueChanged, so checkNumTimerEnabled runs
                // once per step.
                for( i = 0; i < TIMERS; i++ )
                {
                    if( timerCounters[i] == false )
                        break;

                    this.numTimerEnabled.Value++;
                }
                if( timerCounters[TIMERS+0] )
                    this.counterCB00.Checked = true;

                if( timerCounters[TIMERS+1] )
                    this.counterCB01.Checked = true;

            }

            if( timerModeValue.Length >= TIMERS && val.Length >= TIMERS )
            {
                for( int i = 0; i < TIMERS; i++ )
                {
                    // Converts a driver mode code back to a combo index. Codes 0 to 9 are used as
                    // they are, and code 11 becomes index 10 (SYSTIMERHIGH), which reverses the
                    // plus-one mapping in addTimerMode.
                    if( timerModeValue[i] <= 9 )
                    {
                        this.timerModeBox[i].SelectedIndex = timerModeValue[i];
                    }
                    else
                    {
                        this.timerModeBox[i].SelectedIndex = timerModeValue[i] - 1;
                    }

                    this.timerVal[i].Value = val[i];
                    this.val[i] = val[i];
                }
            }

            this.pinOffset.Value = pinOffsetValue;
            // timerCD and pinOffset are NumericUpDown controls, so values outside their Maximum
            // raise an exception.
            this.timerCD.Value = timerCDValue;
            this.timerBCBox.SelectedIndex = timerCBValue;

            // Runs after every value is loaded so that enabled rows, the divisor box and each
            // value range match the restored state.
            checkNumTimerEnabled();
            checkTimerBCBox();
            for(int i = 0; i < TIMERS; i++)
                checkTimerModeBox(1,i);

            this.error = "";
        }   

        /// <summary>
        /// Binds the designer controls into arrays indexed by timer and sets the public fields to
        /// defaults. It must run before the restore code in the second constructor, which writes
        /// into these arrays.
        /// </summary>
        private void myInit(U6 u6)
        {   
            timerBCList = new string[] {"4 MHz", "12 MHz", "48 MHz", "1 MHz/Divisor", "4 MHz/Divisor", "12 MHz/Divisor", "48 MHz/Divisor" };
            timerBCBox.Items.AddRange(timerBCList);
            // Index 2 selects the 48 MHz base, which matches the timerCBValue default below.
            timerBCBox.SelectedIndex = 2;
            timerModeList = new string[] { "PWM16", "PWM8", "RISINGEDGES32", "FALLINGEDGES32", "DUTYCYCLE", "FIRMCOUNTER", "FIRMCOUNTERDEBOUNCE", "FREQOUT", "QUAD", "SYSTIMERLOW", "SYSTIMERHIGH", "RISINGEDGES16", "FALLINGEDGES16" };

            timerModeBox = new ComboBox[TIMERS];
            timerModeBox[0] = timerModeBox00;
            timerModeBox[1] = timerModeBox01;
            timerModeBox[2] = timerModeBox02;
            timerModeBox[3] = timerModeBox03;
            int i;
            for( i = 0; i < TIMERS; i++ )
            {
                timerModeBox[i].Items.AddRange(timerModeList);
                // Index 9 is SYSTIMERLOW, whose driver code is 10; this is why the timerModeValue
                // defaults are all 10.
                timerModeBox[i].SelectedIndex = 9;
            }

            timerVal = new System.Windows.Forms.NumericUpDown[TIMERS];
            timerVal[0] = timerVal00;
            timerVal[1] = timerVal01;
            timerVal[2] = timerVal02;
            timerVal[3] = timerVal03;

            timerLabel = new System.Windows.Forms.Label[TIMERS];
            timerLabel[0] = timerLabel00;
            timerLabel[1] = timerLabel01;
            timerLabel[2] = timerLabel02;
            timerLabel[3] = timerLabel03;

            error = "";
            timerCounters = new bool[2 + TIMERS];
            pinOffsetValue = 0;
            timerCDValue = 1;
            timerCBValue = 2;
            timerModeValue = new int[] { 10, 10, 10, 10 };
            exitOK = false;
            val = new int[TIMERS];
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose; the base
			// class disposes the child controls.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(U6ConfigTCForm));
			this.label38 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.pinOffset = new System.Windows.Forms.NumericUpDown();
			this.timerVal01 = new System.Windows.Forms.NumericUpDown();
			this.timerVal00 = new System.Windows.Forms.NumericUpDown();
			this.label33 = new System.Windows.Forms.Label();
			this.numTimerEnabled = new System.Windows.Forms.NumericUpDown();
			this.timerCD = new System.Windows.Forms.NumericUpDown();
			this.timerBCBox = new System.Windows.Forms.ComboBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.timerModeBox01 = new System.Windows.Forms.ComboBox();
			this.counterCB01 = new System.Windows.Forms.CheckBox();
			this.counterCB00 = new System.Windows.Forms.CheckBox();
			this.counterLabel01 = new System.Windows.Forms.Label();
			this.counterLabel00 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.timerLabel01 = new System.Windows.Forms.Label();
			this.timerLabel00 = new System.Windows.Forms.Label();
			this.timerModeBox00 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.timerModeBox03 = new System.Windows.Forms.ComboBox();
			this.timerLabel03 = new System.Windows.Forms.Label();
			this.timerLabel02 = new System.Windows.Forms.Label();
			this.timerModeBox02 = new System.Windows.Forms.ComboBox();
			this.timerVal02 = new System.Windows.Forms.NumericUpDown();
			this.timerVal03 = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pinOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerCD)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerVal02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal03)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label38
			// 
			this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label38.Location = new System.Drawing.Point(40, 16);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(73, 20);
			this.label38.TabIndex = 73;
			this.label38.Text = "Enable";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.ForeColor = System.Drawing.Color.Black;
			this.label34.Location = new System.Drawing.Point(453, 96);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(94, 20);
			this.label34.TabIndex = 67;
			this.label34.Text = "Pin Offset";
			this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pinOffset
			// 
			this.pinOffset.Location = new System.Drawing.Point(456, 120);
			this.pinOffset.Maximum = new decimal(new int[] {
															   8,
															   0,
															   0,
															   0});
			this.pinOffset.Name = "pinOffset";
			this.pinOffset.Size = new System.Drawing.Size(56, 20);
			this.pinOffset.TabIndex = 23;
			// 
			// timerVal01
			// 
			this.timerVal01.Enabled = false;
			this.timerVal01.Location = new System.Drawing.Point(312, 64);
			this.timerVal01.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal01.Name = "timerVal01";
			this.timerVal01.Size = new System.Drawing.Size(96, 20);
			this.timerVal01.TabIndex = 14;
			this.timerVal01.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal01.Leave += new System.EventHandler(this.timerValLeave);
			// 
			// timerVal00
			// 
			this.timerVal00.Enabled = false;
			this.timerVal00.Location = new System.Drawing.Point(312, 40);
			this.timerVal00.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal00.Name = "timerVal00";
			this.timerVal00.Size = new System.Drawing.Size(96, 20);
			this.timerVal00.TabIndex = 12;
			this.timerVal00.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal00.Leave += new System.EventHandler(this.timerValLeave);
			// 
			// label33
			// 
			this.label33.ForeColor = System.Drawing.Color.Black;
			this.label33.Location = new System.Drawing.Point(8, 21);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(72, 34);
			this.label33.TabIndex = 63;
			this.label33.Text = "# of Timers Enabled";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTimerEnabled
			// 
			this.numTimerEnabled.Location = new System.Drawing.Point(8, 56);
			this.numTimerEnabled.Maximum = new decimal(new int[] {
																	 4,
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
			this.timerCD.Location = new System.Drawing.Point(128, 160);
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
			this.timerCD.Visible = false;
			// 
			// timerBCBox
			// 
			this.timerBCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerBCBox.Location = new System.Drawing.Point(8, 160);
			this.timerBCBox.Name = "timerBCBox";
			this.timerBCBox.Size = new System.Drawing.Size(104, 21);
			this.timerBCBox.TabIndex = 19;
			this.timerBCBox.SelectedIndexChanged += new System.EventHandler(this.timerBCBox_SelectedIndexChanged);
			// 
			// label32
			// 
			this.label32.ForeColor = System.Drawing.Color.Black;
			this.label32.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label32.Location = new System.Drawing.Point(127, 144);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(166, 20);
			this.label32.TabIndex = 59;
			this.label32.Text = "TimerClockDivisor";
			// 
			// label31
			// 
			this.label31.ForeColor = System.Drawing.Color.Black;
			this.label31.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label31.Location = new System.Drawing.Point(7, 144);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(100, 20);
			this.label31.TabIndex = 58;
			this.label31.Text = "TimerClockBase";
			// 
			// timerModeBox01
			// 
			this.timerModeBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerModeBox01.Enabled = false;
			this.timerModeBox01.Location = new System.Drawing.Point(133, 64);
			this.timerModeBox01.Name = "timerModeBox01";
			this.timerModeBox01.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox01.TabIndex = 13;
			this.timerModeBox01.SelectionChangeCommitted += new System.EventHandler(this.timerModeBox_SelectionChangeCommitted);
			// 
			// counterCB01
			// 
			this.counterCB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.counterCB01.ForeColor = System.Drawing.Color.Black;
			this.counterCB01.Location = new System.Drawing.Point(80, 64);
			this.counterCB01.Name = "counterCB01";
			this.counterCB01.Size = new System.Drawing.Size(24, 20);
			this.counterCB01.TabIndex = 22;
			// 
			// counterCB00
			// 
			this.counterCB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.counterCB00.ForeColor = System.Drawing.Color.Black;
			this.counterCB00.Location = new System.Drawing.Point(80, 40);
			this.counterCB00.Name = "counterCB00";
			this.counterCB00.Size = new System.Drawing.Size(24, 20);
			this.counterCB00.TabIndex = 21;
			// 
			// counterLabel01
			// 
			this.counterLabel01.ForeColor = System.Drawing.Color.Black;
			this.counterLabel01.Location = new System.Drawing.Point(7, 64);
			this.counterLabel01.Name = "counterLabel01";
			this.counterLabel01.Size = new System.Drawing.Size(66, 20);
			this.counterLabel01.TabIndex = 49;
			this.counterLabel01.Text = "Counter 1";
			this.counterLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// counterLabel00
			// 
			this.counterLabel00.ForeColor = System.Drawing.Color.Black;
			this.counterLabel00.Location = new System.Drawing.Point(7, 40);
			this.counterLabel00.Name = "counterLabel00";
			this.counterLabel00.Size = new System.Drawing.Size(66, 20);
			this.counterLabel00.TabIndex = 48;
			this.counterLabel00.Text = "Counter 0";
			this.counterLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(312, 16);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(80, 20);
			this.label21.TabIndex = 47;
			this.label21.Text = "Value";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(133, 16);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(160, 20);
			this.label20.TabIndex = 46;
			this.label20.Text = "Mode";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerLabel01
			// 
			this.timerLabel01.ForeColor = System.Drawing.Color.Black;
			this.timerLabel01.Location = new System.Drawing.Point(73, 64);
			this.timerLabel01.Name = "timerLabel01";
			this.timerLabel01.Size = new System.Drawing.Size(60, 20);
			this.timerLabel01.TabIndex = 45;
			this.timerLabel01.Text = "Timer 1";
			this.timerLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerLabel00
			// 
			this.timerLabel00.ForeColor = System.Drawing.Color.Black;
			this.timerLabel00.Location = new System.Drawing.Point(73, 40);
			this.timerLabel00.Name = "timerLabel00";
			this.timerLabel00.Size = new System.Drawing.Size(60, 20);
			this.timerLabel00.TabIndex = 44;
			this.timerLabel00.Text = "Timer 0";
			this.timerLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerModeBox00
			// 
			this.timerModeBox00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerModeBox00.Enabled = false;
			this.timerModeBox00.Location = new System.Drawing.Point(133, 40);
			this.timerModeBox00.Name = "timerModeBox00";
			this.timerModeBox00.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox00.TabIndex = 11;
			this.timerModeBox00.SelectionChangeCommitted += new System.EventHandler(this.timerModeBox_SelectionChangeCommitted);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.pinOffset);
			this.panel1.Controls.Add(this.label34);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(565, 216);
			this.panel1.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.Gray;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ForeColor = System.Drawing.Color.White;
			this.cancelButton.Location = new System.Drawing.Point(456, 184);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 25;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.Gray;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.ForeColor = System.Drawing.Color.White;
			this.okButton.Location = new System.Drawing.Point(456, 152);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 24;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.timerModeBox03);
			this.groupBox1.Controls.Add(this.timerLabel03);
			this.groupBox1.Controls.Add(this.timerLabel02);
			this.groupBox1.Controls.Add(this.timerModeBox02);
			this.groupBox1.Controls.Add(this.timerVal02);
			this.groupBox1.Controls.Add(this.timerVal03);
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
			this.groupBox1.ForeColor = System.Drawing.Color.Red;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(412, 192);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Timers";
			// 
			// timerModeBox03
			// 
			this.timerModeBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerModeBox03.Enabled = false;
			this.timerModeBox03.Location = new System.Drawing.Point(133, 112);
			this.timerModeBox03.Name = "timerModeBox03";
			this.timerModeBox03.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox03.TabIndex = 17;
			this.timerModeBox03.SelectionChangeCommitted += new System.EventHandler(this.timerModeBox_SelectionChangeCommitted);
			// 
			// timerLabel03
			// 
			this.timerLabel03.ForeColor = System.Drawing.Color.Black;
			this.timerLabel03.Location = new System.Drawing.Point(73, 112);
			this.timerLabel03.Name = "timerLabel03";
			this.timerLabel03.Size = new System.Drawing.Size(60, 20);
			this.timerLabel03.TabIndex = 68;
			this.timerLabel03.Text = "Timer 3";
			this.timerLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerLabel02
			// 
			this.timerLabel02.ForeColor = System.Drawing.Color.Black;
			this.timerLabel02.Location = new System.Drawing.Point(73, 88);
			this.timerLabel02.Name = "timerLabel02";
			this.timerLabel02.Size = new System.Drawing.Size(60, 20);
			this.timerLabel02.TabIndex = 67;
			this.timerLabel02.Text = "Timer 2";
			this.timerLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerModeBox02
			// 
			this.timerModeBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerModeBox02.Enabled = false;
			this.timerModeBox02.Location = new System.Drawing.Point(133, 88);
			this.timerModeBox02.Name = "timerModeBox02";
			this.timerModeBox02.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox02.TabIndex = 15;
			this.timerModeBox02.SelectionChangeCommitted += new System.EventHandler(this.timerModeBox_SelectionChangeCommitted);
			// 
			// timerVal02
			// 
			this.timerVal02.Enabled = false;
			this.timerVal02.Location = new System.Drawing.Point(312, 88);
			this.timerVal02.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal02.Name = "timerVal02";
			this.timerVal02.Size = new System.Drawing.Size(96, 20);
			this.timerVal02.TabIndex = 16;
			this.timerVal02.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal02.Leave += new System.EventHandler(this.timerValLeave);
			// 
			// timerVal03
			// 
			this.timerVal03.Enabled = false;
			this.timerVal03.Location = new System.Drawing.Point(312, 112);
			this.timerVal03.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal03.Name = "timerVal03";
			this.timerVal03.Size = new System.Drawing.Size(96, 20);
			this.timerVal03.TabIndex = 18;
			this.timerVal03.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal03.Leave += new System.EventHandler(this.timerValLeave);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.label38);
			this.groupBox2.Controls.Add(this.counterCB01);
			this.groupBox2.Controls.Add(this.counterCB00);
			this.groupBox2.Controls.Add(this.counterLabel01);
			this.groupBox2.Controls.Add(this.counterLabel00);
			this.groupBox2.ForeColor = System.Drawing.Color.Red;
			this.groupBox2.Location = new System.Drawing.Point(433, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(120, 88);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Counters";
			// 
			// U6ConfigTCForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(581, 232);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "U6ConfigTCForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configure Timers and Counters";
			this.Load += new System.EventHandler(this.U6ConfigTCForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pinOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerCD)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timerVal02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal03)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Queues the pin offset, the number of enabled timers and the enable state of both
        /// counters. Nothing reaches the device until GoOne is called in updateTCConfig.
        /// </summary>
        private void addTimerCounterConfig()
        {
            int PinOffset = Convert.ToInt32(pinOffset.Value);
            int NumberOfTimersEnabled = Convert.ToInt32(numTimerEnabled.Value);

            LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, PinOffset, 0, 0);
            LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, NumberOfTimersEnabled, 0, 0);

            if (counterCB00.Checked)
            {
                LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, 0, 1, 0, 0);
            }
            else
            {
                LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, 0, 0, 0, 0);
            }
            if (counterCB01.Checked)
            {
                LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, 1, 1, 0, 0);
            }
            else
            {
                LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// Queues the clock base that matches the combo index; the divisor is queued only for the
        /// four divisor bases.
        /// </summary>
        private void addTimerClock()
        {
            bool divisorEnabled = false;

            //timerBCBox
            switch (timerBCBox.SelectedIndex)
            {
                case 0:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 20, 0, 0); //4 MHz
                    break;
                case 1:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 21, 0, 0); //12 MHz
                    break;
                case 2:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 22, 0, 0); //48 MHz
                    break;
                case 3:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 23, 0, 0);//1MHz/Divisor
                    divisorEnabled = true;
                    break;
                case 4:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 24, 0, 0);//4MHz/Divisor
                    divisorEnabled = true;
                    break;
                case 5:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 25, 0, 0);//12MHz/Divisor
                    divisorEnabled = true;
                    break;
                case 6:
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, 26, 0, 0);//48MHz/Divisor
                    divisorEnabled = true;
                    break;
            }

            if (divisorEnabled)
            {
                LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, Convert.ToDouble(timerCD.Value), 0, 0);
            }
        }

        /// <summary>
        /// Queues a mode for each enabled timer, from 0 to numTimerEnabled minus 1; disabled timers
        /// get no request.
        /// </summary>
        private void addTimerMode()
        {
            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                switch (timerModeBox[i].SelectedIndex)
                {
                    case 0:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 0, 0, 0); //put mode for timer i, 16-bit PWM
                        break;
                    case 1:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 1, 0, 0); //put mode for timer i, 8-bit PWM
                        break;
                    case 2:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 2, 0, 0); //put mode for timer i, 32-bit rising edge
                        break;
                    case 3:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 3, 0, 0); //put mode for timer i, 32-bit falling edge
                        break;
                    case 4:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 4, 0, 0); //put mode for timer i, duty cycle
                        break;
                    case 5:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 5, 0, 0); //put mode for timer i, firmware counter
                        break;
                    case 6:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 6, 0, 0); //put mode for timer i, firmware counter, debounce
                        break;
                    case 7:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 7, 0, 0); //put mode for timer i, frequency out
                        break;
                    case 8:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 8, 0, 0); //put mode for timer i, Quadrature
                        break;
                    case 9:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 10, 0, 0); //put mode for timer i, system timer low
                        break;
                    case 10:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 11, 0, 0); //put mode for timer i, system timer high
                        break;
                    case 11:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 12, 0, 0); //put mode for timer i, 16-bit rising edge
                        break;
                    case 12:
                        LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, i, 13, 0, 0); //put mode for timer i, 16-bit falling edge
                        break;

                }
                // Only modes that show a value box (PWM, debounce counter, frequency out and
                // quadrature) get a timer value request.
                if (timerVal[i].Visible)
                {
                    LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, i, Convert.ToDouble(timerVal[i].Value), 0, 0);

                }

            }
        }

        /// <summary>
        /// Reads results in the same order and on the same condition as addTimerMode, so every
        /// queued request is checked. The value read is discarded, and an exception thrown here
        /// goes to the matching catch in updateTCConfig.
        /// </summary>
        private void getTimerMode()
        {
            double value = 0;

            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_MODE, (LabJack.LabJackUD.LJUD.CHANNEL)i, ref value);
                if (timerVal[i].Visible)
                {
                    LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)i, ref value);
                }
            }
        }

        private void getTimerCounterConfig()
        {
            double value = 0;

            // The result values are not used; these calls only collect the outcome of the requests
            // queued by addTimerCounterConfig.
            LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.NUMBER_TIMERS_ENABLED, ref value);
            LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, 0, ref value);
            LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_ENABLE, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref value);
            LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET, ref value);
        }

        private void getTimerClock()
        {
            double value = 0;

            LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_BASE, ref value);

            // Matches the divisorEnabled cases in addTimerClock, indices 3 to 6, so that a divisor
            // result is read only when one was queued.
            if (timerBCBox.SelectedIndex >= 3)
            {
                LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.TIMER_CLOCK_DIVISOR, ref value);
            }
        }
        
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult closes the form after this handler, and exitOK is set even
            // if updateTCConfig stopped on an error, so callers should also check error.
            updateTCConfig();
            exitOK = true;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            exitOK = false;

        }

        /// <summary>
        /// Runs three stages in a fixed order: counter config, then clock, then timer modes. Each
        /// stage queues requests, calls GoOne and reads the results. A failure records the message
        /// in error and returns, leaving the public fields as they were and skipping later stages.
        /// </summary>
        private void updateTCConfig()
        {
            handle = u6.ljhandle;

            try
            {
                Console.WriteLine("Add TimerCounterConfig");
                addTimerCounterConfig();
                LabJack.LabJackUD.LJUD.GoOne(handle);
                getTimerCounterConfig();
            }
            catch (System.Exception ex)
            {
                error = "Timer/Counter Config error: " + ex.ToString();
                Console.WriteLine(error);
                return;
            }

            try
            {
                addTimerClock();
                LabJack.LabJackUD.LJUD.GoOne(handle);
                getTimerClock();
            }
            catch (System.Exception ex)
            {
                error = "Timer Clock error: " + ex.ToString();
                Console.WriteLine(error);
                return;
            }

            try
            {
                addTimerMode();
                LabJack.LabJackUD.LJUD.GoOne(handle);
                getTimerMode();
            }
            catch (System.Exception ex)
            {
                error = "Timer mode error: " + ex.ToString();
                Console.WriteLine(error);
                return;
            }

            // Field updates happen only after all three stages succeed. For example, mode index 10
            // is stored as code 11.
            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                timerCounters[i] = true;
                timerModeValue[i] = timerModeBox[i].SelectedIndex;
                if (timerModeValue[i] >= 9)
                    timerModeValue[i]++;
            }
            for (int i = Convert.ToInt32(numTimerEnabled.Value); i < TIMERS; i++)
            {
                timerCounters[i] = false;
                // Disabled timers keep their chosen mode, turned into the driver code the same way.
                timerModeValue[i] = timerModeBox[i].SelectedIndex;
                if (timerModeValue[i] >= 9)
                    timerModeValue[i]++;
            }
            timerCounters[TIMERS + 0] = counterCB00.Checked;
            timerCounters[TIMERS + 1] = counterCB01.Checked;
            timerCBValue = timerBCBox.SelectedIndex;
            // Safe to convert to unsigned because timerCD is limited to 0 to 255.
            timerCDValue = Convert.ToUInt32(timerCD.Value);
            pinOffsetValue = Convert.ToInt32(pinOffset.Value);

            // Values of disabled timers keep their earlier contents, because enableTimer has
            // already set those controls to zero.
            for (int i = 0; i < numTimerEnabled.Value; i++)
            {
                val[i] = Convert.ToInt32(timerVal[i].Value);
            }
        }

        private void U6ConfigTCForm_Load(object sender, System.EventArgs e)
        {
            // Clears any acceptance left over from an earlier use of this instance.
            exitOK = false;
        }

        private void timerBCBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            checkTimerBCBox();
        }

        /// <summary>
        /// Any divisor base (index 3 or higher) shows the divisor box and unchecks and disables
        /// counter 0. A plain base hides the divisor box and turns counter 0 back on if it was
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
                    enableCounter(0, true);
            }
        }

        /// <summary>
        /// Indices outside 0 to 3 are ignored. Disabling a timer also sets its value to 0, so a
        /// later OK stores 0 for it.
        /// </summary>
        private void enableTimer(int timer, bool enable)
        {
            if (timer >= 0 && timer < TIMERS)
            {
                timerLabel[timer].Enabled = enable;
                timerModeBox[timer].Enabled = enable;
                timerVal[timer].Enabled = enable;
                if (!enable)
                    timerVal[timer].Value = 0;
            }
        }

        /// <summary>
        /// Only counters 0 and 1 are recognized; any other number does nothing.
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

        /// <summary>
        /// Enforces the per-mode rules for one timer, where option 0 also resets its value to the
        /// mode default. Timers are paired as 0 with 1 and 2 with 3, and quadrature (index 8) must
        /// hold both members of a pair.
        /// </summary>
        private void checkTimerModeBox(int option, int timerNum)
        {
            int partner = 0;

            if (timerNum >= TIMERS || timerNum < 0)
                return;

            if (timerNum % 2 == 0)
            {
                partner = timerNum + 1;
            }
            else
            {
                partner = timerNum - 1;
            }

            // If this timer left quadrature while its enabled partner is still in it, the partner
            // drops to SYSTIMERLOW. The recursion then stops, because neither member of the pair
            // is in quadrature any more.
            if (timerModeBox[timerNum].SelectedIndex != 8 && timerModeBox[partner].SelectedIndex == 8 && numTimerEnabled.Value - 1 > (partner - 1))
            {
                timerModeBox[partner].SelectedIndex = 9;
                checkTimerModeBox(0, partner);
            }


            if (timerModeBox[timerNum].SelectedIndex == 0 || timerModeBox[timerNum].SelectedIndex == 1)
            {
                timerVal[timerNum].Visible = true;
                // Setting Maximum below the current Value makes NumericUpDown lower the Value, so
                // the switch from PWM to a smaller range clamps the number.
                timerVal[timerNum].Maximum = 65535;

                if (option == 0)
                    timerVal[timerNum].Value = 32768;
            }
            else if (timerModeBox[timerNum].SelectedIndex == 6 || timerModeBox[timerNum].SelectedIndex == 7)
            {
                timerVal[timerNum].Visible = true;

                // The debounce counter (index 6) allows up to 511, and frequency out (index 7)
                // allows up to 255.
                if (timerModeBox[timerNum].SelectedIndex == 6)
                    timerVal[timerNum].Maximum = 511;
                else
                    timerVal[timerNum].Maximum = 255;

                if (option == 0)
                    timerVal[timerNum].Value = 1;
            }
            else if (timerModeBox[timerNum].SelectedIndex == 8)
            {
                timerVal[timerNum].Visible = true;
                timerVal[timerNum].Maximum = 65535;

                if (option == 0)
                    timerVal[timerNum].Value = 0;

                // An upper partner that is not enabled forces enough timers on to cover the pair.
                // For example, timer 0 in quadrature with 1 timer enabled raises the count to 2.
                // The ValueChanged event then enables timer 1.
                if (partner > timerNum && partner > numTimerEnabled.Value - 1)
                    numTimerEnabled.Value = timerNum + 2;

                if (timerModeBox[partner].SelectedIndex != 8)
                {
                    timerModeBox[partner].SelectedIndex = 8;
                    // The recursive call sees its partner already in quadrature, so it does not
                    // recurse again.
                    checkTimerModeBox(0, partner);
                }
            }
            else
            {
                timerVal[timerNum].Visible = false;
                timerVal[timerNum].Maximum = 65535;
            }
        }

        /// <summary>
        /// If the last enabled timer is the first of a pair and in quadrature, its partner has just
        /// been disabled. Both are then reset to SYSTIMERLOW. For example, a count of 3 checks
        /// timer 2 and resets timers 2 and 3.
        /// </summary>
        private void checkNumTimerEnabled()
        {
            int num = Convert.ToInt32(numTimerEnabled.Value);

            if (num > 0 && num <= TIMERS)
            {
                num--;
                if (num % 2 == 0 && timerModeBox[num].SelectedIndex == 8)
                {
                    timerModeBox[num].SelectedIndex = 9;
                    timerModeBox[num + 1].SelectedIndex = 9;
                    checkTimerModeBox(0, num);
                    checkTimerModeBox(0, num + 1);
                }
            }


            // Enables timers below the count and disables the rest, which also sets their values
            // to 0.
            for (int i = 0; i < numTimerEnabled.Value; i++)
                enableTimer(i, true);

            for (int i = Convert.ToInt32(numTimerEnabled.Value); i < TIMERS; i++)
                enableTimer(i, false);
        }

        private void numTimerEnabled_ValueChanged(object sender, System.EventArgs e)
        {
            checkNumTimerEnabled();
        }

        private void timerValLeave(object sender, System.EventArgs e)
        {
            // Applies to all four value boxes, not only the one that lost focus.
            for (int i = 0; i < TIMERS; i++)
            {
                timerVal[i].Value = timerVal[i].Value;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, so the programmatic SelectedIndex
        /// changes in checkTimerModeBox do not come back here. Option 0 loads the default value for
        /// the new mode.
        /// </summary>
        private void timerModeBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            for (int i = 0; i < TIMERS; i++)
            {
                if (timerModeBox[i].Equals(sender))
                {
                    checkTimerModeBox(0, i);
                    break;
                }
            }
        }

    }
}
