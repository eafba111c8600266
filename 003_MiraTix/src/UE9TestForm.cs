using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraTix
{
	/// <summary>
	/// Test window for the UE9: analog inputs AIN0-13, DAC0 and DAC1, and the 23 digital lines
	/// FIO0-7, EIO0-7, CIO0-3 and MIO0-2 (channels 0-22), updated once a second.
	/// </summary>
	public class UE9TestForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signatures match setVoltage, setState and setError, which pass themselves to BeginInvoke
		/// through these delegates.
		/// </summary>
		private delegate void setVoltageDelegate(int index, double vol);
		private delegate void setStateDelegate(int index, bool state);
		private delegate void setErrorDelegate(string error);

		/// <summary>
		/// Laid out as two columns of seven rows, so a change here also needs a change to the 7 and
		/// the 120 in the layout loop.
		/// </summary>
		private const int AINS = 14;
		/// <summary>
		/// Must equal the sum of portLines (8 + 8 + 4 + 3). Otherwise the layout loop runs past the
		/// arrays or leaves entries null.
		/// </summary>
		private const int DIOS = 23;

		private System.Windows.Forms.Label[] ainLabel;
		private System.Windows.Forms.Label[] voltLabel;
		private System.Windows.Forms.Label[] dioLabel;
		private System.Windows.Forms.CheckBox[] dioDirCB;
		private System.Windows.Forms.CheckBox[] dioStateCB;
		/// <summary>
		/// Driver handle taken from the UE9 passed in; every LJUD call in this form goes through
		/// it.
		/// </summary>
		public int handle;
		/// <summary>
		/// Set once the timer/counter step has been tried, even if it threw, so that step is never
		/// repeated.
		/// </summary>
		public bool initSuccess;
		/// <summary>
		/// Counts one-second timer ticks since the error box was last written.
		/// </summary>
		private int errorTime;

		/// <summary>
		/// Copies of the DAC controls that the update thread sends each pass; the ValueChanged
		/// handlers keep them in step.
		/// </summary>
		private double dac0Voltage;
		private double dac1Voltage;

		private System.Threading.Thread updateThread;
		private bool startMessage;

		private System.Windows.Forms.Panel ue9TestPanel;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.GroupBox analogInputGroup;
		private System.Windows.Forms.GroupBox digitalIOGroup;
		private System.Windows.Forms.GroupBox analogOutputGroup;
		private System.Windows.Forms.NumericUpDown dac00;
		private System.Windows.Forms.NumericUpDown dac01;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox errorBox;
		private System.Windows.Forms.Timer updateTimer;
		private System.ComponentModel.IContainer components;

		public UE9TestForm(LabJack.LabJackUD.UE9 ue9)
		{
			InitializeComponent();

			handle = ue9.ljhandle;

			myInit();
		}

		private void myInit()
		{
			//No flickery updates
			this.SetStyle(ControlStyles.UserPaint |
						  ControlStyles.AllPaintingInWmPaint |
						  ControlStyles.DoubleBuffer, true);

			analogInputGroup.Click += new EventHandler(focusClick);
			digitalIOGroup.Click += new EventHandler(focusClick);
			analogOutputGroup.Click += new EventHandler(focusClick);

			dac00.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
			dac01.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);

			//Analog inputs: two columns of seven rows, name then voltage
			this.ainLabel = new Label[AINS];
			this.voltLabel = new Label[AINS];
			for (int i = 0; i < AINS; i++)
			{
				// Example: i = 9 is column 1, row 2, so x = 128 and y = 68.
				int x = 8 + (i / 7) * 120;
				int y = 20 + (i % 7) * 24;

				this.ainLabel[i] = new Label();
				this.ainLabel[i].ForeColor = System.Drawing.Color.Black;
				this.ainLabel[i].Location = new System.Drawing.Point(x, y);
				this.ainLabel[i].Name = "ainLabel" + i.ToString("00");
				this.ainLabel[i].Size = new System.Drawing.Size(48, 20);
				this.ainLabel[i].Text = "AIN" + i;
				this.ainLabel[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				this.ainLabel[i].Click += new System.EventHandler(this.focusClick);

				this.voltLabel[i] = new Label();
				this.voltLabel[i].ForeColor = System.Drawing.Color.Black;
				this.voltLabel[i].Location = new System.Drawing.Point(x + 48, y);
				this.voltLabel[i].Name = "voltLabel" + i.ToString("00");
				this.voltLabel[i].Size = new System.Drawing.Size(64, 20);
				// Same text a failed reading shows (9999 formatted with three decimals), so an
				// input that has never been read looks like a failed one.
				this.voltLabel[i].Text = "9999.000";
				this.voltLabel[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.voltLabel[i].Click += new System.EventHandler(this.focusClick);

				this.analogInputGroup.Controls.Add(this.ainLabel[i]);
				this.analogInputGroup.Controls.Add(this.voltLabel[i]);
			}

			//Digital lines: per port a direction row (checked = output) and a state row. The
			//channels run on from port to port: FIO 0-7, EIO 8-15, CIO 16-19, MIO 20-22.
			string[] portName = new string[] { "FIO", "EIO", "CIO", "MIO" };
			int[] portLines = new int[] { 8, 8, 4, 3 };
			this.dioLabel = new Label[2 * portName.Length];
			this.dioDirCB = new CheckBox[DIOS];
			this.dioStateCB = new CheckBox[DIOS];
			// Runs on across ports and never resets, so the checkbox index is the device channel;
			// after the loop it equals DIOS.
			int chan = 0;
			for (int p = 0; p < portName.Length; p++)
			{
				// Each port takes a 64-pixel band: the direction row at y and the state row 30
				// below. Example: MIO (p = 3) starts at y = 208.
				int y = 16 + p * 64;
				for (int r = 0; r < 2; r++)
				{
					this.dioLabel[2 * p + r] = new Label();
					this.dioLabel[2 * p + r].ForeColor = System.Drawing.Color.Black;
					this.dioLabel[2 * p + r].Location = new System.Drawing.Point(8, y + r * 30);
					this.dioLabel[2 * p + r].Name = "dioLabel" + (2 * p + r).ToString("00");
					this.dioLabel[2 * p + r].Size = new System.Drawing.Size(60, 20);
					this.dioLabel[2 * p + r].Text = portName[p] + ((r == 0) ? " Dir" : " State");
					this.dioLabel[2 * p + r].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
					this.dioLabel[2 * p + r].Click += new System.EventHandler(this.focusClick);
					this.digitalIOGroup.Controls.Add(this.dioLabel[2 * p + r]);
				}
				for (int k = 0; k < portLines[p]; k++, chan++)
				{
					this.dioDirCB[chan] = new CheckBox();
					this.dioDirCB[chan].CheckAlign = System.Drawing.ContentAlignment.TopCenter;
					this.dioDirCB[chan].ForeColor = System.Drawing.Color.Black;
					this.dioDirCB[chan].Location = new System.Drawing.Point(70 + k * 26, y - 4);
					this.dioDirCB[chan].Name = "dioDirCB" + chan.ToString("00");
					this.dioDirCB[chan].Size = new System.Drawing.Size(24, 30);
					this.dioDirCB[chan].Text = k.ToString();
					this.dioDirCB[chan].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					this.dioDirCB[chan].Click += new System.EventHandler(this.dioDirCBClick);

					this.dioStateCB[chan] = new CheckBox();
					this.dioStateCB[chan].CheckAlign = System.Drawing.ContentAlignment.TopCenter;
					// Directions start unchecked, so every line starts as an input with a state
					// box the user cannot change.
					this.dioStateCB[chan].Enabled = false;
					this.dioStateCB[chan].ForeColor = System.Drawing.Color.Black;
					this.dioStateCB[chan].Location = new System.Drawing.Point(70 + k * 26, y + 26);
					this.dioStateCB[chan].Name = "dioStateCB" + chan.ToString("00");
					this.dioStateCB[chan].Size = new System.Drawing.Size(24, 30);
					this.dioStateCB[chan].Text = k.ToString();
					this.dioStateCB[chan].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

					this.digitalIOGroup.Controls.Add(this.dioDirCB[chan]);
					this.digitalIOGroup.Controls.Add(this.dioStateCB[chan]);
				}
			}

			//Init error box
			this.errorTime = 0;

			// ValueChanged fires only on a change, so the starting values are read here.
			this.dac0Voltage = Convert.ToDouble(this.dac00.Value);
			this.dac1Voltage = Convert.ToDouble(this.dac01.Value);
			initSuccess = false;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ue9TestPanel = new System.Windows.Forms.Panel();
			this.errorBox = new System.Windows.Forms.TextBox();
			this.analogInputGroup = new System.Windows.Forms.GroupBox();
			this.analogOutputGroup = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dac01 = new System.Windows.Forms.NumericUpDown();
			this.dac00 = new System.Windows.Forms.NumericUpDown();
			this.digitalIOGroup = new System.Windows.Forms.GroupBox();
			this.exitButton = new System.Windows.Forms.Button();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.ue9TestPanel.SuspendLayout();
			this.analogOutputGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
			this.SuspendLayout();
			// 
			// ue9TestPanel
			// 
			this.ue9TestPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.ue9TestPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ue9TestPanel.Controls.Add(this.errorBox);
			this.ue9TestPanel.Controls.Add(this.analogInputGroup);
			this.ue9TestPanel.Controls.Add(this.analogOutputGroup);
			this.ue9TestPanel.Controls.Add(this.digitalIOGroup);
			this.ue9TestPanel.Controls.Add(this.exitButton);
			this.ue9TestPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ue9TestPanel.Location = new System.Drawing.Point(8, 8);
			this.ue9TestPanel.Name = "ue9TestPanel";
			this.ue9TestPanel.Size = new System.Drawing.Size(560, 344);
			this.ue9TestPanel.TabIndex = 0;
			this.ue9TestPanel.Click += new System.EventHandler(this.focusClick);
			// 
			// errorBox
			// 
			this.errorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorBox.Location = new System.Drawing.Point(8, 296);
			this.errorBox.Multiline = true;
			this.errorBox.Name = "errorBox";
			this.errorBox.ReadOnly = true;
			this.errorBox.Size = new System.Drawing.Size(432, 39);
			this.errorBox.TabIndex = 4;
			this.errorBox.Text = "Started with factory default settings.";
			// 
			// analogInputGroup
			// 
			this.analogInputGroup.BackColor = System.Drawing.Color.Transparent;
			this.analogInputGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.analogInputGroup.ForeColor = System.Drawing.Color.Red;
			this.analogInputGroup.Location = new System.Drawing.Point(8, 8);
			this.analogInputGroup.Name = "analogInputGroup";
			this.analogInputGroup.Size = new System.Drawing.Size(248, 196);
			this.analogInputGroup.TabIndex = 1;
			this.analogInputGroup.TabStop = false;
			this.analogInputGroup.Text = "Analog Inputs";
			// 
			// analogOutputGroup
			// 
			this.analogOutputGroup.BackColor = System.Drawing.Color.Transparent;
			this.analogOutputGroup.Controls.Add(this.label2);
			this.analogOutputGroup.Controls.Add(this.label1);
			this.analogOutputGroup.Controls.Add(this.dac01);
			this.analogOutputGroup.Controls.Add(this.dac00);
			this.analogOutputGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.analogOutputGroup.ForeColor = System.Drawing.Color.Red;
			this.analogOutputGroup.Location = new System.Drawing.Point(8, 212);
			this.analogOutputGroup.Name = "analogOutputGroup";
			this.analogOutputGroup.Size = new System.Drawing.Size(248, 76);
			this.analogOutputGroup.TabIndex = 2;
			this.analogOutputGroup.TabStop = false;
			this.analogOutputGroup.Text = "Analog Outputs";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(128, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "DAC1";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label2.Click += new System.EventHandler(this.focusClick);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "DAC0";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label1.Click += new System.EventHandler(this.focusClick);
			// 
			// dac01
			// 
			this.dac01.DecimalPlaces = 3;
			this.dac01.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac01.Location = new System.Drawing.Point(128, 44);
			this.dac01.Maximum = new decimal(new int[] {
														   5,
														   0,
														   0,
														   0});
			this.dac01.Name = "dac01";
			this.dac01.Size = new System.Drawing.Size(71, 20);
			this.dac01.TabIndex = 1;
			this.dac01.ValueChanged += new System.EventHandler(this.dac01_ValueChanged);
			// 
			// dac00
			// 
			this.dac00.DecimalPlaces = 3;
			this.dac00.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac00.Location = new System.Drawing.Point(8, 44);
			this.dac00.Maximum = new decimal(new int[] {
														   5,
														   0,
														   0,
														   0});
			this.dac00.Name = "dac00";
			this.dac00.Size = new System.Drawing.Size(71, 20);
			this.dac00.TabIndex = 0;
			this.dac00.ValueChanged += new System.EventHandler(this.dac00_ValueChanged);
			// 
			// digitalIOGroup
			// 
			this.digitalIOGroup.BackColor = System.Drawing.Color.Transparent;
			this.digitalIOGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.digitalIOGroup.ForeColor = System.Drawing.Color.Red;
			this.digitalIOGroup.Location = new System.Drawing.Point(264, 8);
			this.digitalIOGroup.Name = "digitalIOGroup";
			this.digitalIOGroup.Size = new System.Drawing.Size(284, 280);
			this.digitalIOGroup.TabIndex = 3;
			this.digitalIOGroup.TabStop = false;
			this.digitalIOGroup.Text = "Digital I/O (Dir checked = output)";
			// 
			// exitButton
			// 
			this.exitButton.BackColor = System.Drawing.Color.Gray;
			this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitButton.ForeColor = System.Drawing.Color.White;
			this.exitButton.Location = new System.Drawing.Point(464, 304);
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
			// UE9TestForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.exitButton;
			this.ClientSize = new System.Drawing.Size(576, 360);
			this.Controls.Add(this.ue9TestPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "UE9TestForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UE9 Test Panel";
			this.Click += new System.EventHandler(this.focusClick);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UE9TestForm_Closing);
			this.Load += new System.EventHandler(this.UE9TestForm_Load);
			this.ue9TestPanel.ResumeLayout(false);
			this.ue9TestPanel.PerformLayout();
			this.analogOutputGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void UE9TestForm_Load(object sender, EventArgs e)
		{
			// The first pass starts once the window exists, so its results already go through
			// BeginInvoke to the UI thread.
			this.updateThread = new System.Threading.Thread(new System.Threading.ThreadStart(updateIO));
			// A background thread does not keep the process alive after the window is gone.
			this.updateThread.IsBackground = true;
			this.updateThread.Start();
			// Keeps the designer's startup text up for 9 ticks instead of 5.
			this.startMessage = true;
			this.updateTimer.Enabled = true;
		}

		private void dioDirCBClick(object sender, EventArgs e)
		{
			for (int i = 0; i < DIOS; i++)
			{
				// The clicked box is found by searching the array; its index is the channel.
				if (this.dioDirCB[i].Equals(sender))
				{
					// Only an output's state can be set; an input's state box shows what is read.
					this.dioStateCB[i].Enabled = this.dioDirCB[i].Checked;
					break;
				}
			}
		}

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
			// errorTime counts one-second ticks since the last message. Errors are cleared after 5
			// ticks. The startup text stays for 9 ticks until setError first runs.
			if (this.errorTime >= 5 && !startMessage || this.errorTime >= 9 && startMessage)
				this.setError("");
			this.errorTime++;
		}

		private void updateIO()
		{
			// Serializes passes on the shared handle, so two passes never mix requests in the
			// driver's queue.
			lock (this)
			{
				if (!initSuccess)
				{
					try
					{
						// This runs once per form. The window has no timer or counter controls,
						// so timers and counters are turned off. A failure is only logged and is
						// not retried.
						TimerCounter tc = new TimerCounter(this.handle, (int)LabJack.LabJackUD.LJUD.DEVICE.UE9);
						tc.timerCounterConfig(0, new bool[] { false, false }, 0);
					}
					catch (Exception ex)
					{
						System.Console.WriteLine("Turning off Timers/Counters error: " + ex.ToString());
					}
					initSuccess = true;
				}

				// A DAC failure only shows a message; the inputs are still read.
				updateDAC();
				// Each stage returns non-zero on failure, and the rest of this pass is skipped.
				// The next timer tick starts a new pass.
				if (this.addGetAIN() != 0) return;
				if (this.addGetDigitalIO() != 0) return;
			}
			try
			{
				GC.Collect();
			}
			catch { }
		}

		private int addGetAIN()
		{
			double hold = 0;
			int chan = 0;
			int tempError = 0;

			try
			{
				// If an exception reaches the outer catches, chan names the channel whose
				// AddRequest failed, or equals AINS (14) if GoOne failed.
				for (chan = 0; chan < AINS; chan++)
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, chan, 0, 0, 0);
				}

				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				for (chan = 0; chan < AINS; chan++)
				{
					// Each channel has its own try block, so one bad result marks only that input
					// with 9999 and the rest of the results are still read.
					try
					{
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
						this.setVoltage(chan, hold);
					}
					catch (Exception e)
					{
						// 9999 marks a failed channel on screen, matching the placeholder text.
						this.setVoltage(chan, 9999);
						this.setError("Analog input error: " + e.ToString());
						tempError = -1;
					}
				}
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				System.Console.WriteLine("Error (2ain) on chan " + chan + " : " + e.ToString());
				this.setError("Analog input error: " + e.ToString());
				tempError = -1;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (1ain) on chan " + chan + " :  " + e.ToString());
				this.setError("Analog input error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		private int addGetDigitalIO()
		{
			double hold = 0;
			double direction = 0;
			int chan = 0;
			int tempError = 0;

			try
			{
				for (chan = 0; chan < DIOS; chan++)
				{
					// A checked direction writes the state box's value; unchecked reads the line.
					if (this.dioDirCB[chan].Checked)
					{
						if (this.dioStateCB[chan].Checked)
							direction = 1;
						else
							direction = 0;
						// For PUT_DIGITAL_BIT the value argument is the output level, 1 or 0.
						LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, chan, direction, 0, 0);
					}
					else
					{
						LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, chan, 0, 0, 0);
					}
				}

				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				for (chan = 0; chan < DIOS; chan++)
				{
					// An output's state box keeps what the user set; only inputs show the state
					// read from the device.
					if (this.dioDirCB[chan].Checked)
					{
						// The result is read only so that a failed write throws; hold is not used.
						// Any exception here ends the whole loop, unlike the per-channel handling
						// of the analog inputs.
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
					}
					else
					{
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
						// Any non-zero reading shows as checked.
						this.setState(chan, Convert.ToBoolean(hold));
					}
				}
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				System.Console.WriteLine("Error (2dio) on chan " + chan + " : " + e.ToString());
				this.setError("Digital IO error: " + e.ToString());
				tempError = -1;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (1dio) on chan " + chan + " :  " + e.ToString());
				this.setError("Digital IO error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		private void updateDAC()
		{
			double hold = 0;
			try
			{
				// Values come from controls limited to 0 to 5 (NumericUpDown's default Minimum is
				// 0). The arrows step by 0.1 and the box shows three decimals.
				LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 0, this.dac0Voltage, 0, 0);
				LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 1, this.dac1Voltage, 0, 0);
				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				//Get results
				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)0, ref hold);
				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref hold);
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				this.setError("DAC error: " + e.ToString());
			}
			catch (System.Exception e)
			{
				this.setError("DAC Config error: " + e.ToString());
			}
		}

		private void setVoltage(int index, double vol)
		{
			// This is called from the update thread. BeginInvoke posts the work to the UI thread
			// without blocking the device loop.
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, vol };
				this.BeginInvoke(new setVoltageDelegate(this.setVoltage), args);
				return;
			}

			// Out-of-range indices are ignored rather than thrown on.
			if (index < AINS && index >= 0)
				this.voltLabel[index].Text = string.Format("{0:F3}", vol);
		}

		private void setState(int index, bool state)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, state };
				this.BeginInvoke(new setStateDelegate(this.setState), args);
				return;
			}

			// Indices are the device channels 0-22.
			if (index < DIOS && index >= 0)
				this.dioStateCB[index].Checked = state;
		}

		private void setError(string error)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { error };
				this.BeginInvoke(new setErrorDelegate(this.setError), args);
				return;
			}
			// Any call, including the timer's clearing call with an empty string, ends startup
			// mode and restarts the 5-tick countdown.
			this.startMessage = false;
			this.errorBox.Text = error;
			this.errorTime = 0;
		}

		private void exitButtonClick(object sender, EventArgs e)
		{
			// Stopped before Close so no new pass starts while the form closes.
			this.updateTimer.Stop();
			this.Close();
		}

		private void focusClick(object sender, EventArgs e) 
		{
			CommonEventHandlers.Control_FocusClick(sender, e);
		}

		private void UE9TestForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Covers every way of closing (Exit, Esc through CancelButton, the window's close
			// box), not only the Exit button.
			this.updateTimer.Stop();
		}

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
