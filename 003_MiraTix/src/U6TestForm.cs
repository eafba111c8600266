/*
 * Runs a one-second polling loop against a U6 through the LabJack UD driver and mirrors the
 * results into controls built at runtime. Each tick of the UI timer starts a background pass,
 * unless the previous one is still alive. A pass writes both DAC voltages, reads fourteen analog
 * inputs plus the temperature, writes or reads the free digital lines, writes queued timer values,
 * and then reads the enabled timers and counters. Results reach the controls through setters that
 * re-post themselves with BeginInvoke when called off the UI thread. Device passes, reset threads
 * and the Config dialog all serialize on lock(this), and the dialog's results decide which timer,
 * counter and digital-line controls are enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraTix
{
	/// <summary>
	/// Test panel of the U6, opened by U6ConfigPanel's Test button. Once a second it writes the
	/// DACs and the digital outputs and shows AIN0-13, the internal temperature, the digital
	/// inputs and the timer and counter readings. Config opens U6ConfigTCForm.
	/// </summary>
	public class U6TestForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Timers come first in the combined timer/counter option index, so counter c is option
		/// TIMERS + c.
		/// </summary>
		private const int TIMERS = 4;
		private const int COUNTERS = 2;
		private const int AINS = 14;
		// FIO0-7, EIO0-7 and CIO0-3 are device channels 0-19.
		private const int LINES = 20;

		/// <summary>
		/// These delegates let the setters re-post themselves to the UI thread with the same
		/// arguments.
		/// </summary>
		private delegate void setVoltageDelegate(int index, double vol);
		private delegate void setStateDelegate(int index, bool state);
		private delegate void setErrorDelegate(string error);
		private delegate void setTimerCounterValuesDelegate(int index, double val);

		private System.Windows.Forms.Label[] voltLabel;
		private System.Windows.Forms.Label[] ioLabel;
		private System.Windows.Forms.CheckBox[] ioDirCB;
		private System.Windows.Forms.CheckBox[] ioStateCB;
		private System.Windows.Forms.Label[] timerLabel;
		private System.Windows.Forms.NumericUpDown[] timerVal;
		private System.Windows.Forms.TextBox[] timerScaled;
		private System.Windows.Forms.CheckBox[] timerResCB;
		private System.Windows.Forms.Label[] counterLabel;
		private System.Windows.Forms.TextBox[] counterVal;
		private System.Windows.Forms.CheckBox[] counterResCB;
		/// <summary>
		/// Driver handle copied from the U6 at construction; every AddRequest, GoOne and GetResult
		/// here uses it.
		/// </summary>
		public int handle;
		/// <summary>
		/// False until the first background pass has sent the initial timer/counter configuration;
		/// that pass sets it true even if the configuration throws.
		/// </summary>
		public bool initSuccess;
		/// <summary>
		/// One flag per option, timers 0-3 then counters 4-5. It is passed to U6ConfigTCForm and
		/// refreshed from it only when the dialog returns OK with no error.
		/// </summary>
		private bool[] timerCounters;
		/// <summary>
		/// First digital line given to timers and counters; checkAllDigitalIO disables the lines
		/// from here on.
		/// </summary>
		private int pinOffset;
		/// <summary>
		/// Clock index read by setScaled's switch; values outside 0-6 make setScaled leave the
		/// scaled text unchanged.
		/// </summary>
		private int timerCB;
		/// <summary>
		/// Clock divisor used by setScaled for clock indexes 3-6, where 0 means 256.
		/// </summary>
		private ulong timerCD;
		/// <summary>
		/// Mode code per timer. It decides whether the value box is editable, its range, whether
		/// the reset and scaled boxes show, and whether the timer is read each pass.
		/// </summary>
		private int[] timerMode;
		/// <summary>
		/// Set by timerValValueChanged when the user edits an editable timer, and cleared once
		/// addGetTimerCounters has written the value to the device.
		/// </summary>
		private bool[] timerValueUpdate = new bool[TIMERS];
		private U6ConfigTCForm configTCForm;
		/// <summary>
		/// Ticks since the error box was last set; updateTimerTick clears the box once it reaches
		/// its limit.
		/// </summary>
		private int errorTime;
		/// <summary>
		/// Timer values handed to and taken back from the config dialog, and written into the value
		/// boxes by checkAllTC.
		/// </summary>
		private int[] timerValueSet;

		private MiraTix.U6 ourU6;

		/// <summary>
		/// Copies of the DAC boxes kept by their ValueChanged handlers, so the background pass
		/// reads plain fields instead of the NumericUpDown controls.
		/// </summary>
		private double dac0Voltage;
		private double dac1Voltage;

		/// <summary>
		/// Thread of the latest pass; updateTimerTick checks IsAlive to keep at most one pass from
		/// the timer running at a time.
		/// </summary>
		private System.Threading.Thread updateThread;
		/// <summary>
		/// True while the designer's startup text is showing, which updateTimerTick keeps for nine
		/// ticks instead of five.
		/// </summary>
		private bool startMessage;

		private System.Windows.Forms.Panel u6TestPanel;
		private System.Windows.Forms.GroupBox analogInputGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label tempLabel;
		private System.Windows.Forms.GroupBox analogOutputGroup;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown dac00;
		private System.Windows.Forms.NumericUpDown dac01;
		private System.Windows.Forms.GroupBox digitalIOGroup;
		private System.Windows.Forms.GroupBox tcGroup;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button configTCButton;
		private System.Windows.Forms.TextBox errorBox;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.Timer updateTimer;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent has to run before myInit, because myInit wires handlers to and adds
		/// controls into the designer's group boxes.
		/// </summary>
		public U6TestForm(MiraTix.U6 u6)
		{
			InitializeComponent();

			handle = u6.ljhandle;
			ourU6 = u6;

			myInit();
		}

		/// <summary>
		/// Runs once from the constructor: it sets double buffering, wires focus and leave
		/// handlers, builds the runtime rows, and gives the timer/counter state the values the
		/// config dialog will start from.
		/// </summary>
		private void myInit()
		{
			//No flickery updates
			this.SetStyle(ControlStyles.UserPaint |
						  ControlStyles.AllPaintingInWmPaint |
						  ControlStyles.DoubleBuffer, true);

			analogInputGroup.Click += new EventHandler(focusClick);
			analogOutputGroup.Click += new EventHandler(focusClick);
			digitalIOGroup.Click += new EventHandler(focusClick);
			tcGroup.Click += new EventHandler(focusClick);

			// The shared Leave handler is attached here rather than in the designer code.
			dac00.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
			dac01.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);

			// Must come before the timer/counter init below, since enableTimer and enableCounter
			// index the arrays created here.
			this.buildRows();

			//Timer/Counter Init

			// These are handed to the config dialog as its starting settings: everything off,
			// pins from FIO0, 48 MHz clock (index 2), divisor 1.
			timerCounters = new bool[TIMERS + COUNTERS];
			this.pinOffset = 0;
			this.timerCD = 1;
			this.timerCB = 2;
			// Mode 10 is not in enableTimer's scaled list, so the scaled boxes stay hidden while
			// everything is disabled.
			this.timerMode = new int[TIMERS] { 10, 10, 10, 10 };
			this.timerValueSet = new int[TIMERS] { 32768, 32768, 32768, 32768 };

			//Disable timers and counters
			for (int t = 0; t < TIMERS; t++)
				enableTimer(t, false);
			for (int c = 0; c < COUNTERS; c++)
				enableCounter(c, false);

			//Init error box
			this.errorTime = 0;

			// Seeds the DAC fields from the boxes' starting values, so the first pass writes what
			// the boxes show.
			this.dac0Voltage = Convert.ToDouble(this.dac00.Value);
			this.dac1Voltage = Convert.ToDouble(this.dac01.Value);
			// Makes the first background pass send the timer/counter startup configuration before
			// any reads.
			initSuccess = false;
			this.startMessage = true;
		}

		/// <summary>
		/// Builds the repeated rows: two columns of analog inputs, a column each for FIO, EIO
		/// and CIO (name, direction box checked = output, state box), and the timer and
		/// counter rows.
		/// </summary>
		private void buildRows()
		{
			// voltLabel[AINS] is the temperature.
			this.voltLabel = new Label[AINS + 1];
			for (int i = 0; i < AINS; i++)
			{
				// Seven rows per column, 152 pixels apart. Example: AIN9 goes to column 1, row 2,
				// giving x = 160 and y = 60.
				int x = 8 + (i / 7) * 152;
				int y = 20 + (i % 7) * 20;
				rowLabel(this.analogInputGroup, "ainLabel" + i.ToString("00"), "AIN" + i, x, y, 48);
				this.voltLabel[i] = rowLabel(this.analogInputGroup, "voltLabel" + i.ToString("00"), "9999.000", x + 48, y, 72);
				this.voltLabel[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}
			// Lets setVoltage treat the designer's temperature label as index AINS, the same as
			// the runtime labels.
			this.voltLabel[AINS] = this.tempLabel;

			this.ioLabel = new Label[LINES];
			this.ioDirCB = new CheckBox[LINES];
			this.ioStateCB = new CheckBox[LINES];
			string[] port = { "FIO", "EIO", "CIO" };
			for (int p = 0; p < 3; p++)
			{
				int x = 8 + p * 100;
				rowLabel(this.digitalIOGroup, "dirLabel" + p, "Dir", x + 40, 16, 28).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				rowLabel(this.digitalIOGroup, "stateLabel" + p, "State", x + 64, 16, 36).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}
			for (int i = 0; i < LINES; i++)
			{
				// Eight lines per column, 100 pixels apart; the CIO column holds only four rows,
				// for channels 16-19.
				int x = 8 + (i / 8) * 100;
				int y = 36 + (i % 8) * 20;
				// Example: channel 13 is labeled EIO5 (port 13 / 8 = 1, bit 13 % 8 = 5).
				this.ioLabel[i] = rowLabel(this.digitalIOGroup, "ioLabel" + i.ToString("00"), port[i / 8] + (i % 8), x, y, 40);

				this.ioDirCB[i] = new System.Windows.Forms.CheckBox();
				this.ioDirCB[i].CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.ioDirCB[i].Location = new System.Drawing.Point(x + 44, y);
				this.ioDirCB[i].Name = "ioDirCB" + i.ToString("00");
				this.ioDirCB[i].Size = new System.Drawing.Size(20, 20);
				this.ioDirCB[i].CheckedChanged += new System.EventHandler(this.ioDirCBCheckedChanged);
				this.digitalIOGroup.Controls.Add(this.ioDirCB[i]);

				this.ioStateCB[i] = new System.Windows.Forms.CheckBox();
				this.ioStateCB[i].CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// Starts disabled because each direction box starts unchecked, meaning input.
				this.ioStateCB[i].Enabled = false;
				this.ioStateCB[i].Location = new System.Drawing.Point(x + 72, y);
				this.ioStateCB[i].Name = "ioStateCB" + i.ToString("00");
				this.ioStateCB[i].Size = new System.Drawing.Size(20, 20);
				this.digitalIOGroup.Controls.Add(this.ioStateCB[i]);
			}

			this.timerLabel = new Label[TIMERS];
			this.timerVal = new NumericUpDown[TIMERS];
			this.timerScaled = new TextBox[TIMERS];
			this.timerResCB = new CheckBox[TIMERS];
			for (int t = 0; t < TIMERS; t++)
			{
				// Row 0 of the group is the Scaled/Reset header, so the timers start at y = 40;
				// the counters continue below them at the same spacing.
				int y = 40 + t * 20;
				this.timerLabel[t] = rowLabel(this.tcGroup, "timerLabel" + t.ToString("00"), "Timer" + t, 8, y, 65);

				this.timerVal[t] = new System.Windows.Forms.NumericUpDown();
				this.timerVal[t].Location = new System.Drawing.Point(80, y);
				// Starting range; enableTimer changes Minimum and Maximum when the mode changes.
				this.timerVal[t].Maximum = 65535;
				this.timerVal[t].Name = "timerVal" + t.ToString("00");
				this.timerVal[t].Size = new System.Drawing.Size(97, 20);
				this.timerVal[t].ValueChanged += new System.EventHandler(this.timerValValueChanged);
				this.timerVal[t].Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
				this.tcGroup.Controls.Add(this.timerVal[t]);

				this.timerScaled[t] = new System.Windows.Forms.TextBox();
				this.timerScaled[t].Location = new System.Drawing.Point(180, y);
				this.timerScaled[t].Name = "timerScaled" + t.ToString("00");
				this.timerScaled[t].ReadOnly = true;
				this.timerScaled[t].Size = new System.Drawing.Size(88, 20);
				// Hidden until enableTimer finds a mode that shows a scaled reading.
				this.timerScaled[t].Visible = false;
				this.tcGroup.Controls.Add(this.timerScaled[t]);

				this.timerResCB[t] = resetBox("timerResCB" + t.ToString("00"), y);
				this.timerResCB[t].Visible = false;
				this.timerResCB[t].CheckedChanged += new System.EventHandler(this.timerResCBCheckedChanged);
			}

			this.counterLabel = new Label[COUNTERS];
			this.counterVal = new TextBox[COUNTERS];
			this.counterResCB = new CheckBox[COUNTERS];
			for (int c = 0; c < COUNTERS; c++)
			{
				// Example: counter 1 sits at row TIMERS + 1 = 5, so y = 140.
				int y = 40 + (TIMERS + c) * 20;
				this.counterLabel[c] = rowLabel(this.tcGroup, "counterLabel" + c.ToString("00"), "Counter" + c, 8, y, 65);

				this.counterVal[c] = new System.Windows.Forms.TextBox();
				this.counterVal[c].Location = new System.Drawing.Point(80, y);
				this.counterVal[c].Name = "counterVal" + c.ToString("00");
				this.counterVal[c].ReadOnly = true;
				this.counterVal[c].Size = new System.Drawing.Size(97, 20);
				this.tcGroup.Controls.Add(this.counterVal[c]);

				this.counterResCB[c] = resetBox("counterResCB" + c.ToString("00"), y);
				this.counterResCB[c].CheckedChanged += new System.EventHandler(this.counterResCBCheckedChanged);
			}
		}

		/// <summary>
		/// Creates a black, right-aligned label, 20 pixels high, inside parent. Clicks go to
		/// focusClick like the designer's labels, and the label is returned so callers can keep it
		/// or change its alignment.
		/// </summary>
		private Label rowLabel(Control parent, string name, string text, int x, int y, int width)
		{
			Label l = new System.Windows.Forms.Label();
			l.ForeColor = System.Drawing.Color.Black;
			l.Location = new System.Drawing.Point(x, y);
			l.Name = name;
			l.Size = new System.Drawing.Size(width, 20);
			l.Text = text;
			l.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			l.Click += new System.EventHandler(this.focusClick);
			parent.Controls.Add(l);
			return l;
		}

		/// <summary>
		/// Every reset box sits in the Reset column of the timer/counter group at x = 287; only the
		/// row position varies.
		/// </summary>
		private CheckBox resetBox(string name, int y)
		{
			CheckBox b = new System.Windows.Forms.CheckBox();
			b.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			b.Location = new System.Drawing.Point(287, y);
			b.Name = name;
			b.Size = new System.Drawing.Size(15, 20);
			this.tcGroup.Controls.Add(b);
			return b;
		}

		/// <summary>
		/// Disposes the designer's component container, which owns updateTimer, and then the base
		/// form.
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
			this.components = new System.ComponentModel.Container();
			this.u6TestPanel = new System.Windows.Forms.Panel();
			this.analogInputGroup = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tempLabel = new System.Windows.Forms.Label();
			this.analogOutputGroup = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.dac00 = new System.Windows.Forms.NumericUpDown();
			this.dac01 = new System.Windows.Forms.NumericUpDown();
			this.digitalIOGroup = new System.Windows.Forms.GroupBox();
			this.tcGroup = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.configTCButton = new System.Windows.Forms.Button();
			this.errorBox = new System.Windows.Forms.TextBox();
			this.exitButton = new System.Windows.Forms.Button();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.u6TestPanel.SuspendLayout();
			this.analogInputGroup.SuspendLayout();
			this.analogOutputGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
			this.tcGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// u6TestPanel
			// 
			this.u6TestPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.u6TestPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.u6TestPanel.Controls.Add(this.analogInputGroup);
			this.u6TestPanel.Controls.Add(this.analogOutputGroup);
			this.u6TestPanel.Controls.Add(this.digitalIOGroup);
			this.u6TestPanel.Controls.Add(this.tcGroup);
			this.u6TestPanel.Controls.Add(this.errorBox);
			this.u6TestPanel.Controls.Add(this.exitButton);
			this.u6TestPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.u6TestPanel.Location = new System.Drawing.Point(8, 8);
			this.u6TestPanel.Name = "u6TestPanel";
			this.u6TestPanel.Size = new System.Drawing.Size(656, 472);
			this.u6TestPanel.TabIndex = 0;
			this.u6TestPanel.Click += new System.EventHandler(this.focusClick);
			// 
			// analogInputGroup
			// 
			this.analogInputGroup.BackColor = System.Drawing.Color.Transparent;
			this.analogInputGroup.Controls.Add(this.label1);
			this.analogInputGroup.Controls.Add(this.tempLabel);
			this.analogInputGroup.ForeColor = System.Drawing.Color.Red;
			this.analogInputGroup.Location = new System.Drawing.Point(8, 8);
			this.analogInputGroup.Name = "analogInputGroup";
			this.analogInputGroup.Size = new System.Drawing.Size(320, 188);
			this.analogInputGroup.TabIndex = 1;
			this.analogInputGroup.TabStop = false;
			this.analogInputGroup.Text = "Analog Inputs";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(8, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Internal Temp. (C)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Click += new System.EventHandler(this.focusClick);
			// 
			// tempLabel
			// 
			this.tempLabel.ForeColor = System.Drawing.Color.Black;
			this.tempLabel.Location = new System.Drawing.Point(136, 160);
			this.tempLabel.Name = "tempLabel";
			this.tempLabel.Size = new System.Drawing.Size(72, 20);
			this.tempLabel.TabIndex = 1;
			this.tempLabel.Text = "9999.0";
			this.tempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tempLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// analogOutputGroup
			// 
			this.analogOutputGroup.BackColor = System.Drawing.Color.Transparent;
			this.analogOutputGroup.Controls.Add(this.label2);
			this.analogOutputGroup.Controls.Add(this.dac00);
			this.analogOutputGroup.Controls.Add(this.label3);
			this.analogOutputGroup.Controls.Add(this.dac01);
			this.analogOutputGroup.ForeColor = System.Drawing.Color.Red;
			this.analogOutputGroup.Location = new System.Drawing.Point(8, 200);
			this.analogOutputGroup.Name = "analogOutputGroup";
			this.analogOutputGroup.Size = new System.Drawing.Size(320, 52);
			this.analogOutputGroup.TabIndex = 2;
			this.analogOutputGroup.TabStop = false;
			this.analogOutputGroup.Text = "Analog Outputs";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(8, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "DAC0";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Click += new System.EventHandler(this.focusClick);
			// 
			// dac00
			// 
			this.dac00.DecimalPlaces = 3;
			this.dac00.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac00.Location = new System.Drawing.Point(64, 20);
			this.dac00.Maximum = new decimal(new int[] {
														   5,
														   0,
														   0,
														   0});
			this.dac00.Name = "dac00";
			this.dac00.Size = new System.Drawing.Size(72, 20);
			this.dac00.TabIndex = 1;
			this.dac00.ValueChanged += new System.EventHandler(this.dac00_ValueChanged);
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(160, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "DAC1";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.Click += new System.EventHandler(this.focusClick);
			// 
			// dac01
			// 
			this.dac01.DecimalPlaces = 3;
			this.dac01.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac01.Location = new System.Drawing.Point(216, 20);
			this.dac01.Maximum = new decimal(new int[] {
														   5,
														   0,
														   0,
														   0});
			this.dac01.Name = "dac01";
			this.dac01.Size = new System.Drawing.Size(72, 20);
			this.dac01.TabIndex = 3;
			this.dac01.ValueChanged += new System.EventHandler(this.dac01_ValueChanged);
			// 
			// digitalIOGroup
			// 
			this.digitalIOGroup.BackColor = System.Drawing.Color.Transparent;
			this.digitalIOGroup.ForeColor = System.Drawing.Color.Red;
			this.digitalIOGroup.Location = new System.Drawing.Point(336, 8);
			this.digitalIOGroup.Name = "digitalIOGroup";
			this.digitalIOGroup.Size = new System.Drawing.Size(308, 204);
			this.digitalIOGroup.TabIndex = 3;
			this.digitalIOGroup.TabStop = false;
			this.digitalIOGroup.Text = "Digital I/O";
			// 
			// tcGroup
			// 
			this.tcGroup.BackColor = System.Drawing.Color.Transparent;
			this.tcGroup.Controls.Add(this.label4);
			this.tcGroup.Controls.Add(this.label5);
			this.tcGroup.Controls.Add(this.configTCButton);
			this.tcGroup.ForeColor = System.Drawing.Color.Red;
			this.tcGroup.Location = new System.Drawing.Point(8, 256);
			this.tcGroup.Name = "tcGroup";
			this.tcGroup.Size = new System.Drawing.Size(320, 204);
			this.tcGroup.TabIndex = 4;
			this.tcGroup.TabStop = false;
			this.tcGroup.Text = "Timers and Counters";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(180, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Scaled";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label4.Click += new System.EventHandler(this.focusClick);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(270, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "Reset";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label5.Click += new System.EventHandler(this.focusClick);
			// 
			// configTCButton
			// 
			this.configTCButton.BackColor = System.Drawing.Color.Gray;
			this.configTCButton.ForeColor = System.Drawing.Color.White;
			this.configTCButton.Location = new System.Drawing.Point(124, 172);
			this.configTCButton.Name = "configTCButton";
			this.configTCButton.Size = new System.Drawing.Size(72, 24);
			this.configTCButton.TabIndex = 2;
			this.configTCButton.Text = "Config";
			this.configTCButton.UseVisualStyleBackColor = false;
			this.configTCButton.Click += new System.EventHandler(this.configTCButton_Click);
			// 
			// errorBox
			// 
			this.errorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorBox.Location = new System.Drawing.Point(336, 224);
			this.errorBox.Multiline = true;
			this.errorBox.Name = "errorBox";
			this.errorBox.ReadOnly = true;
			this.errorBox.Size = new System.Drawing.Size(308, 56);
			this.errorBox.TabIndex = 5;
			this.errorBox.Text = "Started with factory default settings.";
			// 
			// exitButton
			// 
			this.exitButton.BackColor = System.Drawing.Color.Gray;
			this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitButton.ForeColor = System.Drawing.Color.White;
			this.exitButton.Location = new System.Drawing.Point(572, 436);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(72, 23);
			this.exitButton.TabIndex = 0;
			this.exitButton.Text = "Exit";
			this.exitButton.UseVisualStyleBackColor = false;
			this.exitButton.Click += new System.EventHandler(this.exitButtonClick);
			// 
			// updateTimer
			// 
			this.updateTimer.Interval = 1000;
			this.updateTimer.Tick += new System.EventHandler(this.updateTimerTick);
			// 
			// U6TestForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.exitButton;
			this.ClientSize = new System.Drawing.Size(672, 488);
			this.Controls.Add(this.u6TestPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "U6TestForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "U6 Test Panel";
			this.Click += new System.EventHandler(this.focusClick);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.U6TestForm_Closing);
			this.Load += new System.EventHandler(this.U6TestForm_Load);
			this.u6TestPanel.ResumeLayout(false);
			this.u6TestPanel.PerformLayout();
			this.analogInputGroup.ResumeLayout(false);
			this.analogOutputGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
			this.tcGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A background thread keeps the process from waiting on a pass that is still running when
		/// the application exits.
		/// </summary>
		private void U6TestForm_Load(object sender, EventArgs e)
		{
			// The first pass starts once the window exists, so its results reach the controls
			// through BeginInvoke like those of every later pass.
			this.updateThread = new System.Threading.Thread(new System.Threading.ThreadStart(updateIO));
			this.updateThread.IsBackground = true;
			this.updateThread.Start();
			this.updateTimer.Enabled = true;
		}

		/// <summary>
		/// Finds the sender's index by searching all twenty direction boxes, because one handler
		/// serves every line.
		/// </summary>
		private void ioDirCBCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < LINES; i++)
			{
				if (this.ioDirCB[i].Equals(sender))
				{
					// Checked direction means output: only then is the state box writable.
					this.ioStateCB[i].Enabled = this.ioDirCB[i].Checked;
					break;
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread once a second, both to start the next device pass and to age the
		/// error text.
		/// </summary>
		private void updateTimerTick(object sender, EventArgs e)
		{
			// A new pass starts only when the previous one has finished, so a slow device call
			// delays the next pass rather than stacking passes up.
			if (!this.updateThread.IsAlive)
			{
				this.updateThread = new System.Threading.Thread(new System.Threading.ThreadStart(updateIO));
				this.updateThread.IsBackground = true;
				this.updateThread.Start();
			}
			// Example: after setError the count is 0, and five ticks later it reaches 5 and the
			// box is cleared. The startup text lasts until the count reaches 9. Clearing also goes
			// through setError, so it resets the count to 0.
			if (this.errorTime >= 5 && !startMessage || this.errorTime >= 9 && startMessage)
				this.setError("");
			this.errorTime++;
		}

		/// <summary>
		/// Body of each background pass. It holds lock(this) from start to end, so the reset
		/// threads and the Config dialog wait until the pass finishes.
		/// </summary>
		private void updateIO()
		{
			lock (this)
			{
				if (!initSuccess)
				{
					try
					{
						// This runs on the first pass: timers and counters start disabled on the
						// 48 MHz clock, matching the dialog's starting settings. A failure is only
						// logged and is not retried.
						TimerCounter tc = new TimerCounter(ourU6.ljhandle, (int)LabJack.LabJackUD.LJUD.DEVICE.U6);
						tc.timerCounterConfig(0, new bool[] { false, false }, this.pinOffset);
						tc.timerClock((int)LabJack.LabJackUD.LJUD.TIMERCLOCKS.MHZ48, 1);
					}
					catch (Exception ex)
					{
						System.Console.WriteLine("Turning off Timers/Counters error: " + ex.ToString());
					}
					initSuccess = true;
				}

				// A DAC failure is only reported and does not stop the reads that follow.
				updateDAC();
				// A failed group ends the pass there, so the later groups are skipped until the
				// next tick.
				if (this.addGetAnalogInputs() != 0) return;
				if (this.addGetDigitalIO() != 0) return;
				if (this.addGetTimerCounters() != 0) return;
			}
		}

		/// <summary>
		/// Queues both DAC writes, runs them in one GoOne, and then fetches each result so a driver
		/// error on either channel throws into the catch.
		/// </summary>
		private void updateDAC()
		{
			double hold = 0;
			try
			{
				LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 0, this.dac0Voltage, 0, 0);
				LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 1, this.dac1Voltage, 0, 0);
				// GetResult is only valid after GoOne has executed the queued requests on the
				// handle.
				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)0, ref hold);
				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref hold);
			}
			catch (System.Exception e)
			{
				this.setError("DAC error: " + e.ToString());
			}
		}

		/// <summary>
		/// Returns 0 on success and -1 after reporting an error; updateIO uses that to stop the
		/// pass.
		/// </summary>
		private int addGetAnalogInputs()
		{
			double hold = 0;
			int chan = 0;
			int tempError = 0;

			try
			{
				// All fifteen reads are queued and then executed in one GoOne, so the inputs are
				// sampled in one transaction.
				for (chan = 0; chan < AINS; chan++)
				{
					LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, chan, 0, 0, 0);
				}
				//Get internal temp
				LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, AINS, 0, 0, 0);

				// If any request fails, chan in the message below is the channel being queued or
				// read when the exception was thrown.
				LabJack.LabJackUD.LJUD.GoOne(handle);

				for (chan = 0; chan < AINS; chan++)
				{
					LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
					this.setVoltage(chan, hold);
				}
				// Channel 14 returns the internal temperature in kelvin, shown here in Celsius.
				// Example: 298.15 K gives 25.0.
				LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, (LabJack.LabJackUD.LJUD.CHANNEL)AINS, ref hold);
				this.setVoltage(AINS, hold - 273.15);
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (ain) on chan " + chan + " : " + e.ToString());
				this.setError("Analog input error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// Queues a write for each free output line and a read for each free input line, runs them
		/// in one GoOne, and then fetches the results in the same channel order. Returns -1 after
		/// reporting an error.
		/// </summary>
		private int addGetDigitalIO()
		{
			double hold = 0;
			int chan = 0;
			int tempError = 0;
			// The directions are taken once, so the results read are those of the requests
			// added even if a box is clicked meanwhile.
			bool[] output = new bool[LINES];
			bool[] used = new bool[LINES];

			try
			{
				for (chan = 0; chan < LINES; chan++)
				{
					// Lines given to timers or counters are disabled by checkAllDigitalIO and
					// left alone.
					used[chan] = this.ioDirCB[chan].Enabled;
					output[chan] = this.ioDirCB[chan].Checked;
					if (!used[chan])
						continue;
					if (output[chan])
						LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, chan, this.ioStateCB[chan].Checked ? 1 : 0, 0, 0);
					else
						LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, chan, 0, 0, 0);
				}

				// When every line is taken by timers or counters, GoOne runs with no digital
				// requests queued.
				LabJack.LabJackUD.LJUD.GoOne(handle);

				for (chan = 0; chan < LINES; chan++)
				{
					if (!used[chan])
						continue;
					if (output[chan])
					{
						// An output's state box is the user's; only inputs show what is read.
						LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
					}
					else
					{
						LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
						this.setState(chan, Convert.ToBoolean(hold));
					}
				}
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (dio) on chan " + chan + " : " + e.ToString());
				this.setError("Digital IO error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// Called from the background pass. It re-posts itself to the UI thread with the same
		/// arguments and returns; indexes outside 0-14 are ignored.
		/// </summary>
		private void setVoltage(int index, double vol)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, vol };
				this.BeginInvoke(new setVoltageDelegate(this.setVoltage), args);
				return;
			}

			// Indices 0-13 are AIN0-13, 14 is the temperature (one decimal).
			if (index == AINS) this.voltLabel[index].Text = string.Format("{0:F1}", vol);
			else if (index >= 0 && index < AINS) this.voltLabel[index].Text = string.Format("{0:F3}", vol);
		}

		/// <summary>
		/// Marshals to the UI thread like setVoltage, then sets the state box of one line; indexes
		/// outside 0-19 are ignored.
		/// </summary>
		private void setState(int index, bool state)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, state };
				this.BeginInvoke(new setStateDelegate(this.setState), args);
				return;
			}

			if (index >= 0 && index < LINES)
				this.ioStateCB[index].Checked = state;
		}

		/// <summary>
		/// Stops the timer first so no new pass starts while the form is closing.
		/// </summary>
		private void exitButtonClick(object sender, EventArgs e)
		{
			this.updateTimer.Stop();
			this.Close();
		}

		/// <summary>
		/// Shared by panels, group boxes and labels so that clicking the background goes to the
		/// common focus handler.
		/// </summary>
		private void focusClick(object sender, EventArgs e)
		{
			CommonEventHandlers.Control_FocusClick(sender, e);
		}

		/// <summary>
		/// Sets one timer row's enabled state and adapts its controls to timerMode. Editable modes
		/// set the write range, read-only modes set the read range, and the modes with a scaled
		/// reading show the scaled box. Out-of-range timer numbers are ignored.
		/// </summary>
		private void enableTimer(int timer, bool enable)
		{
			if (timer < 0 || timer >= TIMERS)
				return;

			this.timerLabel[timer].Enabled = enable;
			this.timerVal[timer].Enabled = enable;
			this.timerResCB[timer].Enabled = enable;
			// Unchecking here raises timerResCBCheckedChanged, which finds no box checked and
			// starts no reset.
			this.timerResCB[timer].Checked = false;
			this.timerScaled[timer].Enabled = enable;

			if (enable)
			{
				// Modes 0 and 1 accept a 16-bit value from the user, which is written to the
				// device and not read back.
				if (this.timerMode[timer] == 0 || this.timerMode[timer] == 1)
				{
					this.timerVal[timer].ReadOnly = false;
					this.timerResCB[timer].Visible = false;
					this.timerVal[timer].Maximum = 65535;
					this.timerVal[timer].Minimum = 0;
				}
				else if (this.timerMode[timer] == 7)
				{
					this.timerVal[timer].ReadOnly = false;
					this.timerResCB[timer].Visible = false;
					this.timerVal[timer].Maximum = 255;
					this.timerVal[timer].Minimum = 0;
				}
				else
				{
					// The remaining modes are read by addGetTimerCounters, so the box only shows
					// readings and the user cannot edit it.
					this.timerVal[timer].ReadOnly = true;
					if (this.timerMode[timer] == 10
					|| this.timerMode[timer] == 11)
						this.timerResCB[timer].Visible = false;
					else
						this.timerResCB[timer].Visible = true;
					// Mode 8 readings may be negative, so the box spans the signed 32-bit range;
					// the other read modes span 0 to the unsigned 32-bit maximum.
					if (this.timerMode[timer] == 8)
					{
						this.timerVal[timer].Maximum = Int32.MaxValue;
						this.timerVal[timer].Minimum = Int32.MinValue;
					}
					else
					{
						this.timerVal[timer].Maximum = 4294967295;
						this.timerVal[timer].Minimum = 0;
					}
				}
			}
			// This check runs even when disabling, so a disabled timer in one of these modes keeps
			// its scaled box visible but empty. The reset box is hidden because these modes zero
			// the timer on every read.
			if (this.timerMode[timer] == 2
			|| this.timerMode[timer] == 3
			|| this.timerMode[timer] == 12
			|| this.timerMode[timer] == 13
			|| this.timerMode[timer] == 4)
			{
				this.timerScaled[timer].Visible = true;
				this.timerScaled[timer].Text = "";
				this.timerResCB[timer].Enabled = false;
				this.timerResCB[timer].Visible = false;
			}
			else
			{
				this.timerScaled[timer].Visible = false;
			}
		}

		/// <summary>
		/// Raised both by user edits and by readings written into the box; the ReadOnly test below
		/// keeps readings in read-only modes from being written back.
		/// </summary>
		private void timerValValueChanged(object sender, EventArgs e)
		{
			for (int t = 0; t < TIMERS; t++)
			{
				if (this.timerVal[t].Equals(sender))
				{
					// checkAllTC's assignment of the configured value also lands here for editable
					// modes, so that value is written to the device on the next pass.
					this.timerValueUpdate[t] = !this.timerVal[t].ReadOnly && this.timerLabel[t].Enabled;
					break;
				}
			}
		}

		/// <summary>
		/// Writes one timer value in its own GoOne transaction; it runs inside addGetTimerCounters
		/// before the reads are queued.
		/// </summary>
		private void changeTimerValue(int timerChannel, double val)
		{
			double hold = 0;
			try
			{
				LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, timerChannel, val, 0, 0);
				LabJack.LabJackUD.LJUD.GoOne(handle);
				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)timerChannel, ref hold);
			}
			catch (System.Exception e)
			{
				this.setError("Timer " + timerChannel + " value error: " + e.ToString());
			}
		}

		/// <summary>
		/// Each checked reset box starts its own reset thread and is unchecked at once, so the box
		/// acts as a momentary button.
		/// </summary>
		private void timerResCBCheckedChanged(object sender, EventArgs e)
		{
			for (int t = 0; t < TIMERS; t++)
			{
				if (this.timerResCB[t].Checked)
				{
					// A separate thread is used because resetTimer waits on lock(this), which a
					// device pass may be holding.
					new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.resetTimer)).Start(t);
					this.timerResCB[t].Checked = false;
				}
			}
		}

		/// <summary>
		/// Runs on its own thread and writes 0 as the timer's value under the same lock as the
		/// polling pass, so it cannot interleave with a pass's queued requests.
		/// </summary>
		private void resetTimer(object timer)
		{
			int t = (int)timer;
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, t, 0, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)t, ref dblSink);
				}
				catch (System.Exception e)
				{
					this.setError("Reset timer " + t + " error: " + e.ToString());
				}
			}
		}

		/// <summary>
		/// Works like timerResCBCheckedChanged, but the index passed on is the counter number 0-1,
		/// not the option index.
		/// </summary>
		private void counterResCBCheckedChanged(object sender, EventArgs e)
		{
			for (int c = 0; c < COUNTERS; c++)
			{
				if (this.counterResCB[c].Checked)
				{
					new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.resetCounter)).Start(c);
					this.counterResCB[c].Checked = false;
				}
			}
		}

		/// <summary>
		/// Runs on its own thread under lock(this) and sends one counter-reset request with value 1
		/// for counter c.
		/// </summary>
		private void resetCounter(object counter)
		{
			int c = (int)counter;
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, c, 1, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, (LabJack.LabJackUD.LJUD.CHANNEL)c, ref dblSink);
				}
				catch (System.Exception e)
				{
					this.setError("Reset counter " + c + " error: " + e.ToString());
				}
			}
		}

		/// <summary>
		/// Grays out or restores one counter row; out-of-range counter numbers are ignored. The
		/// reset box is not unchecked here, unlike in enableTimer.
		/// </summary>
		private void enableCounter(int counter, bool enable)
		{
			if (counter < 0 || counter >= COUNTERS)
				return;

			this.counterLabel[counter].Enabled = enable;
			this.counterVal[counter].Enabled = enable;
			this.counterResCB[counter].Enabled = enable;
		}

		/// <summary>
		/// addGetDigitalIO treats a line as free only while its direction box is enabled, so this
		/// method decides whether the line is polled.
		/// </summary>
		private void enableDigitalIO(int channel, bool enable)
		{
			this.ioLabel[channel].Enabled = enable;
			this.ioDirCB[channel].Enabled = enable;
			// A re-enabled line's state box is writable again only as an output.
			this.ioStateCB[channel].Enabled = enable && this.ioDirCB[channel].Checked;
		}

		/// <summary>
		/// Counts the enabled timers and counters, then disables exactly that many lines starting
		/// at pinOffset and re-enables all the others.
		/// </summary>
		private void checkAllDigitalIO()
		{
			int m = 0;

			for (int c = 0; c < TIMERS + COUNTERS; c++)
			{
				if (this.timerCounters[c])
				{
					m++;
				}
			}

			for (int i = 0; i < LINES; i++)
			{
				// Timer/counter pins are assigned in order starting at pinOffset, one per enabled
				// timer or counter. Example: pinOffset 2 with three enabled gives FIO2-4 disabled.
				bool taken = i >= this.pinOffset && i < (this.pinOffset + m);
				// Only lines whose state differs from the one wanted are changed, which keeps each
				// output line's state box as it is.
				if (this.ioDirCB[i].Enabled == taken)
					this.enableDigitalIO(i, !taken);
			}
		}

		/// <summary>
		/// Writes pending timer values, then queues reads for enabled counters and for enabled
		/// timers in read modes, runs them in one GoOne, and fetches the results in the same order.
		/// Returns -1 after reporting an error.
		/// </summary>
		private int addGetTimerCounters()
		{
			double hold = 0;
			int tempError = 0;

			try
			{
				for (int t = 0; t < TIMERS; t++)
				{
					if (this.timerValueUpdate[t])
					{
						// Each queued value is written in its own transaction before the read
						// batch is queued.
						this.changeTimerValue(t, Convert.ToDouble(this.timerVal[t].Value));
						this.timerValueUpdate[t] = false;
					}
				}

				//Read Timers/Counters
				for (int c = 0; c < TIMERS + COUNTERS; c++)
				{
					// Timers in modes 0, 1 and 7 are skipped, because their boxes hold user values
					// rather than readings.
					if (this.timerCounters[c])
					{
						if (c < TIMERS)
						{
							if (this.timerMode[c] != 0
								&& this.timerMode[c] != 1
								&& this.timerMode[c] != 7)
							{
								LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_TIMER, c, 0, 0, 0);
								// In these modes the value is read and the timer is zeroed in the
								// same transaction, so each reading covers one update period.
								if (this.timerMode[c] == 2
								|| this.timerMode[c] == 3
								|| this.timerMode[c] == 12
								|| this.timerMode[c] == 13
								|| this.timerMode[c] == 4)
								{
									//Reset timer for modes that need it
									LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, c, 0, 0, 0);
								}
							}
						}
						else
						{
							//Counter
							LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_COUNTER, c - TIMERS, 0, 0, 0);
						}
					}
				}
				// With nothing enabled, GoOne runs an empty batch and the result loop below
				// fetches nothing.
				LabJack.LabJackUD.LJUD.GoOne(this.handle);
				for (int c = 0; c < TIMERS + COUNTERS; c++)
				{
					if (this.timerCounters[c])
					{
						if (c < TIMERS)
						{
							if (this.timerMode[c] != 0
								&& this.timerMode[c] != 1
								&& this.timerMode[c] != 7)
							{
								// No result is fetched for the reset request queued with the read;
								// only the reading is shown.
								LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_TIMER, (LabJack.LabJackUD.LJUD.CHANNEL)c, ref hold);
								this.setTimerCounterValues(c, hold);
							}
						}
						else
						{
							LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_COUNTER, (LabJack.LabJackUD.LJUD.CHANNEL)(c - TIMERS), ref hold);
							this.setTimerCounterValues(c, hold);
						}
					}
				}
			}
			catch (System.Exception e)
			{
				this.setError("TC error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// Marshals to the UI thread, shows the text, and restarts the clear countdown. Any call,
		/// including the clearing call with "", ends the longer startup timeout.
		/// </summary>
		private void setError(string error)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { error };
				this.BeginInvoke(new setErrorDelegate(this.setError), args);
				return;
			}
			this.startMessage = false;
			this.errorBox.Text = error;
			this.errorTime = 0;
		}

		/// <summary>
		/// Marshals to the UI thread, then routes options 0-3 to the timer boxes and 4-5 to the
		/// counter boxes. A value outside the box's range, or a negative or too large counter
		/// reading, throws and is shown in the error box.
		/// </summary>
		private void setTimerCounterValues(int index, double val)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, val };
				this.BeginInvoke(new setTimerCounterValuesDelegate(this.setTimerCounterValues), args);
				return;
			}

			try
			{
				// Options 0-3 are timers, 4-5 counters.
				if (index >= 0 && index < TIMERS)
				{
					// Setting Value raises timerValValueChanged, which does not queue a write
					// while the box is read-only.
					this.timerVal[index].Value = Convert.ToDecimal(val);
					setScaled(index, val);
				}
				if (index >= TIMERS && index < TIMERS + COUNTERS)
				{
					// Counter readings are shown as unsigned 32-bit integers.
					this.counterVal[index - TIMERS].Text = Convert.ToUInt32(val).ToString();
				}
			}
			catch (System.Exception e)
			{
				this.setError("Timer/Counter error: " + e.ToString());
			}
		}

		/// <summary>
		/// Fills the scaled box of one timer from its raw reading. Mode 4 is shown as a percentage
		/// and modes 2, 3, 12 and 13 as a period in seconds; other modes and out-of-range channels
		/// leave it unchanged.
		/// </summary>
		private void setScaled(int channel, double val)
		{
			double clock = 0;
			double period = 0;
			double divisor = 1;
			double low, high;
			uint temp;

			if (channel < 0 || channel >= TIMERS)
				return;

			try
			{
				if (this.timerMode[channel] == 4)
				{
					// The reading holds two 16-bit counts: low is the low half and high the upper
					// half.
					temp = Convert.ToUInt32(val);
					low = Convert.ToDouble(temp & 0xFFFF);
					high = Convert.ToDouble(temp >> 16);
					// Example: 0x00010003 gives low 3 and high 1, so 3 / 4 * 100 shows 75.000%.
					clock = low / (high + low) * 100;
					this.timerScaled[channel].Text = string.Format("{0:F3}", clock) + "%";
				}
				if (this.timerMode[channel] == 2
					|| this.timerMode[channel] == 3
					|| this.timerMode[channel] == 12
					|| this.timerMode[channel] == 13)
				{
					// The clock indexes are those of U6ConfigTCForm: 4, 12, 48 MHz, then 1, 4,
					// 12, 48 MHz divided by the divisor, where 0 stands for 256.
					if (timerCD == 0) divisor = 256;
					else divisor = timerCD;
					// Example: index 4 with divisor 0 gives 4e6 / 256 = 15625 Hz, so a reading of
					// 15625 shows 1.000000 sec.
					switch (timerCB)
					{
						case 0:
							clock = 4e6;
							break;
						case 1:
							clock = 12e6;
							break;
						case 2:
							clock = 48e6;
							break;
						case 3:
							clock = 1e6 / divisor;
							break;
						case 4:
							clock = 4e6 / divisor;
							break;
						case 5:
							clock = 12e6 / divisor;
							break;
						case 6:
							clock = 48e6 / divisor;
							break;
						// An unknown clock index leaves the scaled text as it was.
						default:
							return;
					}
					// The reading is in clock ticks, so dividing by the clock frequency gives
					// seconds. Example: 48000 ticks at 48 MHz gives 0.001000 sec.
					period = val / clock;
					this.timerScaled[channel].Text = string.Format("{0:F6}", period) + " sec.";
				}
			}
			catch{}
		}

		/// <summary>
		/// Runs on the UI thread. It stops the timer, waits on lock(this) for any pass in progress,
		/// shows the dialog, applies an OK result, and restarts the timer even after an exception.
		/// </summary>
		private void configTCButton_Click(object sender, EventArgs e)
		{
			//stop updates
			this.updateTimer.Stop();

			// Updates are paused and the lock is held across the modal dialog, which sends its
			// settings on the same handle, so no device pass runs meanwhile.
			lock (this)
			{
				try
				{
					// Copies the current values of editable enabled timers so the dialog opens
					// with what the user last set.
					for (int t = 0; t < TIMERS; t++)
					{
						if (timerCounters[t] && !timerVal[t].ReadOnly)
							timerValueSet[t] = Convert.ToInt32(timerVal[t].Value);
					}

					// A new dialog is made each time from the current settings; getTCFromForm
					// later reads its result fields.
					configTCForm = new U6ConfigTCForm(ourU6, timerCounters, timerMode, timerValueSet, pinOffset, timerCD, timerCB);

					if (configTCForm.ShowDialog() == DialogResult.OK)
					{
						// An empty error string means the dialog's settings went through;
						// otherwise the local settings are kept and only the error is shown.
						if (configTCForm.error == "")
						{
							// The order matters: the settings are read first, then the timer and
							// counter rows are rebuilt from them, then the digital lines are
							// recomputed from the new flags and pinOffset.
							this.getTCFromForm();
							this.checkAllTC();
							this.checkAllDigitalIO();
						}
						else
						{
							setError(configTCForm.error);
						}
					}
				}
				catch (Exception tcException)
				{
					setError("TC Config error: " + tcException.ToString());
				}
			}
			//resume updates
			this.updateTimer.Start();
		}

		/// <summary>
		/// Copies the option flags element by element into the array already held, then the enabled
		/// timers' modes and values and the shared pin, clock and divisor settings.
		/// </summary>
		private void getTCFromForm()
		{
			for (int i = 0; i < TIMERS + COUNTERS; i++)
			{
				this.timerCounters[i] = this.configTCForm.timerCounters[i];
			}
			// Only the enabled timers' mode codes and values are taken; the form keeps its own
			// for the others.
			for (int i = 0; i < TIMERS; i++)
			{
				if (this.timerCounters[i])
				{
					this.timerMode[i] = this.configTCForm.timerModeValue[i];
					this.timerValueSet[i] = this.configTCForm.val[i];
				}
			}

			// These three are taken regardless of which options are enabled.
			this.pinOffset = this.configTCForm.pinOffsetValue;
			this.timerCB = this.configTCForm.timerCBValue;
			this.timerCD = this.configTCForm.timerCDValue;
		}

		/// <summary>
		/// Applies the current flags and modes to the timer and counter rows; called after
		/// getTCFromForm.
		/// </summary>
		private void checkAllTC()
		{
			for (int t = 0; t < TIMERS; t++)
			{
				this.enableTimer(t, timerCounters[t]);
				// The stored value is written after enableTimer has set the new Minimum and
				// Maximum for the mode.
				if (timerCounters[t])
					this.timerVal[t].Value = (decimal)timerValueSet[t];
			}

			// Counter c reads flag TIMERS + c, matching the option order used everywhere else.
			for (int c = 0; c < COUNTERS; c++)
				this.enableCounter(c, timerCounters[TIMERS + c]);
		}

		/// <summary>
		/// Also covers closing by the window's close box, where exitButtonClick does not run.
		/// </summary>
		private void U6TestForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.updateTimer.Stop();
		}

		/// <summary>
		/// Runs on the UI thread; the next pass's updateDAC reads the new field, so a change
		/// reaches the device within about a second.
		/// </summary>
		private void dac00_ValueChanged(object sender, EventArgs e)
		{
			this.dac0Voltage = Convert.ToDouble(this.dac00.Value);
		}

		private void dac01_ValueChanged(object sender, EventArgs e)
		{
			this.dac1Voltage = Convert.ToDouble(this.dac01.Value);
		}
	}
}
