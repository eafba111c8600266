/*
 * Shows and edits a LabJack U3's power-up defaults: analog and digital line setup, DAC outputs,
 * timers and counters, watchdog options and backward-compatibility flags. myInit reads the DAC
 * calibration constants, shows or hides controls by hardware and firmware version, then fills them
 * from the device with getDefaultValues and watchdog. The two write buttons hand the work to a
 * worker thread, which writes (writeDefaultValues or writeFactoryDefaults), reads the stored
 * values back through getDefaultValues, then runs watchdog; that thread reaches controls only
 * through the get/set UI helpers, which marshal onto the UI thread with Invoke. Hardware above
 * 1.3, or 1.3 with firmware 1.22 or later, goes through the Defaults block calls and the LJUD
 * request queue; everything older goes through ConfigU3 packets built and checked by hand. Every
 * failing step stores its text in error and returns false, and the worker then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using LabJack;
using LabJack.LabJackUD;

namespace MiraTix
{
	/// <summary>
	/// Holds one device handle and the version facts given to the constructor; every device call
	/// uses ljhandle, and the version fields decide which protocol path runs and which controls are
	/// live.
	/// </summary>
	public class U3DefaultsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number of timers the form handles; every loop over the timer control arrays runs to
		/// TIMERS, so the arrays built in myInit must hold this many entries.
		/// </summary>
		const int TIMERS = 2;
		const int COUNTERS = 2;

		/// <summary>
		/// Device handle passed to every LJUD and Defaults call; it stays 0 when the parameterless
		/// constructor is used.
		/// </summary>
		public int ljhandle;
		/// <summary>
		/// These checkbox arrays are indexed by line number: 0-7 FIO, 8-15 EIO, 16-19 CIO. The
		/// analog array stops at 15 because only FIO and EIO lines get an analog bit.
		/// </summary>
		private System.Windows.Forms.CheckBox[] ioStatesArray;
		private System.Windows.Forms.CheckBox[] ioDirsArray;
		private System.Windows.Forms.CheckBox[] ioAnalogsArray;
		/// <summary>
		/// Per-DAC calibration slope and offset read in myInit, index 0 for DAC0 and 1 for DAC1;
		/// every conversion treats a slope under 100 as one scale and a slope of 100 or more as a
		/// scale 256 times larger.
		/// </summary>
		private double[] dacSlopes;
		private double[] dacOffsets;
		/// <summary>
		/// Text of the last failure; the empty string means none. Each failing device step sets it
		/// before returning false.
		/// </summary>
		public string error;
		/// <summary>
		/// hwVersion, fwVersion and hiV are compared with fixed thresholds (1.10, 1.21, 1.22, 1.3,
		/// 1.37) to choose controls and protocol; with the handle-only constructor they stay 0 and
		/// false, so that form behaves like the oldest hardware.
		/// </summary>
		private double hwVersion;
		private double fwVersion;
		private bool hiV;
		private string[] dioList;
		private int wdDioOffset;
		/// <summary>
		/// Item texts for the clock-base and timer-mode combo boxes; getTimerClockBase and
		/// getTimerModesValues map combo indices to LJUD constants, so these lists and those
		/// switches must stay in the same order.
		/// </summary>
		private string[] timerCBList;
		private string[] timerModeList;

		/// <summary>
		/// Per-timer and per-counter control arrays. myInit fills them only for hardware 1.3 or
		/// later with firmware 1.22 or later; otherwise they stay null.
		/// </summary>
		private System.Windows.Forms.ComboBox[] timerModeBox;
		private System.Windows.Forms.NumericUpDown[] timerVal;
		private System.Windows.Forms.Label[] timerLabel;
		private System.Windows.Forms.Label[] counterLabel;
		private System.Windows.Forms.CheckBox[] counterCB;
		private System.Windows.Forms.Label[] dsLabel;
		private System.Windows.Forms.Label[] ddLabel;
		private System.Windows.Forms.Label[] aiLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox iodir18;
		private System.Windows.Forms.CheckBox iodir17;
		private System.Windows.Forms.CheckBox iodir16;
		private System.Windows.Forms.CheckBox iodir15;
		private System.Windows.Forms.CheckBox iodir14;
		private System.Windows.Forms.CheckBox iodir13;
		private System.Windows.Forms.CheckBox iodir19;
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
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.GroupBox groupBox3;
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
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Button wValButton;
		private System.Windows.Forms.Button exitBtn;
		private System.Windows.Forms.CheckBox dacEnabled01;
		private System.Windows.Forms.NumericUpDown dac00;
		private System.Windows.Forms.NumericUpDown dac01;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox ioAnalog15;
		private System.Windows.Forms.CheckBox ioAnalog14;
		private System.Windows.Forms.CheckBox ioAnalog13;
		private System.Windows.Forms.CheckBox ioAnalog12;
		private System.Windows.Forms.CheckBox ioAnalog11;
		private System.Windows.Forms.CheckBox ioAnalog10;
		private System.Windows.Forms.CheckBox ioAnalog03;
		private System.Windows.Forms.CheckBox ioAnalog09;
		private System.Windows.Forms.CheckBox ioAnalog08;
		private System.Windows.Forms.CheckBox ioAnalog07;
		private System.Windows.Forms.CheckBox ioAnalog06;
		private System.Windows.Forms.CheckBox ioAnalog05;
		private System.Windows.Forms.CheckBox ioAnalog04;
		private System.Windows.Forms.CheckBox ioAnalog02;
		private System.Windows.Forms.CheckBox ioAnalog01;
		private System.Windows.Forms.CheckBox ioAnalog00;
		private System.Windows.Forms.Button wFValButton;
		private System.Windows.Forms.CheckBox disableTCPOErrors;
		private System.Windows.Forms.GroupBox backCompatGBox;
		private System.Windows.Forms.CheckBox force8bitDAC;
		private System.Windows.Forms.GroupBox wdGBox;
		private System.Windows.Forms.NumericUpDown timeoutWD;
		private System.Windows.Forms.CheckBox setDIOWD;
		private System.Windows.Forms.CheckBox resetWD;
		private System.Windows.Forms.CheckBox dioStateWD;
		private System.Windows.Forms.ComboBox dioChannelWD;
		private System.Windows.Forms.Label timeoutDWLabel;
		private System.Windows.Forms.Label secWDLabel;
		private System.Windows.Forms.Label onTOWDlabel;
		private System.Windows.Forms.CheckBox enableWD;
		private System.Windows.Forms.NumericUpDown pinOffset;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox timerModeBox01;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label timerLabel01;
		private System.Windows.Forms.Label timerLabel00;
		private System.Windows.Forms.ComboBox timerModeBox00;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numTimerEnabled;
		private System.Windows.Forms.NumericUpDown timerCD;
		private System.Windows.Forms.ComboBox timerCBBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown timerVal00;
		private System.Windows.Forms.NumericUpDown timerVal01;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label counterLabel00;
		private System.Windows.Forms.Label counterLabel01;
		private System.Windows.Forms.CheckBox counterCB00;
		private System.Windows.Forms.CheckBox counterCB01;
		private System.Windows.Forms.GroupBox tcGroupBox;
		private System.Windows.Forms.Label ddLabel11;
		private System.Windows.Forms.Label ddLabel10;
		private System.Windows.Forms.Label ddLabel09;
		private System.Windows.Forms.Label ddLabel08;
		private System.Windows.Forms.Label ddLabel07;
		private System.Windows.Forms.Label ddLabel06;
		private System.Windows.Forms.Label ddLabel05;
		private System.Windows.Forms.Label ddLabel04;
		private System.Windows.Forms.Label ddLabel03;
		private System.Windows.Forms.Label ddLabel02;
		private System.Windows.Forms.Label ddLabel01;
		private System.Windows.Forms.Label ddLabel00;
		private System.Windows.Forms.Label dsLabel11;
		private System.Windows.Forms.Label dsLabel10;
		private System.Windows.Forms.Label dsLabel09;
		private System.Windows.Forms.Label dsLabel08;
		private System.Windows.Forms.Label dsLabel07;
		private System.Windows.Forms.Label dsLabel06;
		private System.Windows.Forms.Label dsLabel05;
		private System.Windows.Forms.Label dsLabel04;
		private System.Windows.Forms.Label dsLabel03;
		private System.Windows.Forms.Label dsLabel02;
		private System.Windows.Forms.Label dsLabel01;
		private System.Windows.Forms.Label dsLabel00;
		private System.Windows.Forms.Label aiLabel11;
		private System.Windows.Forms.Label aiLabel10;
		private System.Windows.Forms.Label aiLabel09;
		private System.Windows.Forms.Label aiLabel08;
		private System.Windows.Forms.Label aiLabel07;
		private System.Windows.Forms.Label aiLabel06;
		private System.Windows.Forms.Label aiLabel05;
		private System.Windows.Forms.Label aiLabel04;
		private System.Windows.Forms.Label aiLabel03;
		private System.Windows.Forms.Label aiLabel02;
		private System.Windows.Forms.Label aiLabel01;
		private System.Windows.Forms.Label aiLabel00;

		/// <summary>
		/// Never assigned, so Dispose finds it null and skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer constructor: no handle is stored and myInit does not run, so the control arrays
		/// and lists stay null.
		/// </summary>
		public U3DefaultsForm()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();

			// UserPaint with AllPaintingInWmPaint makes the form do all its painting in WM_PAINT,
			// with no separate background erase.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.UserPaint, true);
		}

        /// <summary>
        /// Handle-only constructor: the version fields keep 0 and false, so myInit hides the
        /// watchdog and timer groups and the reads use raw ConfigU3 packets.
        /// </summary>
        public U3DefaultsForm(int handle)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint, true);
            ljhandle = handle; //Store the LabJackU3 Device Handle
            myInit();
        }

		/// <summary>
		/// The versions are stored before myInit because myInit and everything it calls branch on
		/// hwVersion, fwVersion and hiV.
		/// </summary>
		public U3DefaultsForm(int handle, double hardwareVersion, double fwVersion, bool highVoltage)
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.UserPaint, true);
			ljhandle = handle; //Store the LabJackU3 Device Handle
			this.hwVersion = hardwareVersion;
			this.fwVersion = fwVersion;
			this.hiV = highVoltage;
			myInit();
		}

		//Used by both of the main constructors
        public void myInit() //Initializes all the values in the form that I don't have time to in the Forms Designer
		{
			//Hook up the common focus and leave handlers
			panel1.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			groupBox1.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			groupBox3.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			groupBox4.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			groupBox5.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			backCompatGBox.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			wdGBox.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);
			tcGroupBox.Click += new EventHandler(CommonEventHandlers.Control_FocusClick);

			dac00.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			dac01.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			timeoutWD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			timeoutWD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			pinOffset.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			numTimerEnabled.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
			timerCD.Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave); 

			error = "";

			// The line arrays must exist before any read of defaults, since setAnDirStatesUI,
			// getAnDirStatesUI and checkDigital index them by line number.
			ioStatesArray = new CheckBox[20];
			ioDirsArray = new CheckBox[20];
			ioAnalogsArray = new CheckBox[16];

			ioStatesArray[0] = iostate00;
			ioStatesArray[1] = iostate01;
			ioStatesArray[2]= iostate02;
			ioStatesArray[3] = iostate03;
			ioStatesArray[4] = iostate04;
			ioStatesArray[5] = iostate05;
			ioStatesArray[6] = iostate06;
			ioStatesArray[7] = iostate07;
			ioStatesArray[8] = iostate08;
			ioStatesArray[9] = iostate09;
			ioStatesArray[10] = iostate10;
			ioStatesArray[11] = iostate11;
			ioStatesArray[12] = iostate12;
			ioStatesArray[13] = iostate13;
			ioStatesArray[14] = iostate14;
			ioStatesArray[15] = iostate15;
			ioStatesArray[16] = iostate16;
			ioStatesArray[17] = iostate17;
			ioStatesArray[18] = iostate18;
			ioStatesArray[19] = iostate19;
			ioDirsArray[0] = iodir00;
			ioDirsArray[1] = iodir01;
			ioDirsArray[2] = iodir02;
			ioDirsArray[3] = iodir03;
			ioDirsArray[4] = iodir04;
			ioDirsArray[5] = iodir05;
			ioDirsArray[6] = iodir06;
			ioDirsArray[7] = iodir07;
			ioDirsArray[8] = iodir08;
			ioDirsArray[9] = iodir09;
			ioDirsArray[10] = iodir10;
			ioDirsArray[11] = iodir11;
			ioDirsArray[12] = iodir12;
			ioDirsArray[13] = iodir13;
			ioDirsArray[14] = iodir14;
			ioDirsArray[15] = iodir15;
			ioDirsArray[16] = iodir16;
			ioDirsArray[17] = iodir17;
			ioDirsArray[18] = iodir18;
			ioDirsArray[19] = iodir19;
			ioAnalogsArray[0] = ioAnalog00;
			ioAnalogsArray[1] = ioAnalog01;
			ioAnalogsArray[2] = ioAnalog02;
			ioAnalogsArray[3] = ioAnalog03;
			ioAnalogsArray[4] = ioAnalog04;
			ioAnalogsArray[5] = ioAnalog05;
			ioAnalogsArray[6] = ioAnalog06;
			ioAnalogsArray[7] = ioAnalog07;
			ioAnalogsArray[8] = ioAnalog08;
			ioAnalogsArray[9] = ioAnalog09;
			ioAnalogsArray[10] = ioAnalog10;
			ioAnalogsArray[11] = ioAnalog11;
			ioAnalogsArray[12] = ioAnalog12;
			ioAnalogsArray[13] = ioAnalog13;
			ioAnalogsArray[14] = ioAnalog14;
			ioAnalogsArray[15] = ioAnalog15;

			// The calibration read fills results, and indices 4-7 are taken as DAC0 slope, DAC0
			// offset, DAC1 slope and DAC1 offset. If eGet throws, error gets the text and all
			// remaining setup, including the first read of the defaults, is skipped.
			dacSlopes = new double[2];
			dacOffsets = new double[2];
			double[] results;
			results = new double[12];
			double numBytes = 0;
			//Reads the calibration constants used for the DACs
			try
			{
				LJUD.eGet(ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref numBytes, results);
			}
			catch(Exception ex)
			{
				error = ex.ToString();
				return;
			}
			dacSlopes[0] = results[4];
			dacOffsets[0] = results[5];
			dacSlopes[1] = results[6];
			dacOffsets[1] = results[7];

            //For high voltage models, allow only FIO4..7 are available
			if (hwVersion >= 1.30 && hiV)
			{
				// Sixteen entries, FIO4 to CIO3; the offset of 4 turns an index in this list back
				// into the device line number.
				dioList = new string[16];
				dioList[0] = "FIO4";
				dioList[1] = "FIO5";
				dioList[2] = "FIO6";
				dioList[3] = "FIO7";
				dioList[4]= "EIO0";
				dioList[5] = "EIO1";
				dioList[6]= "EIO2";
				dioList[7] = "EIO3";
				dioList[8] = "EIO4";
				dioList[9] = "EIO5";
				dioList[10] = "EIO6";
				dioList[11] = "EIO7";
				dioList[12] = "CIO0";
				dioList[13] = "CIO1";
				dioList[14] = "CIO2";
				dioList[15] = "CIO3";

				wdDioOffset = 4;
			}
			else
			{
				// All twenty lines in device order, so the combo index already equals the line
				// number.
				dioList = new string[20];
				dioList[0] = "FIO0";
				dioList[1] = "FIO1";
				dioList[2]= "FIO2";
				dioList[3] = "FIO3";
				dioList[4] = "FIO4";
				dioList[5] = "FIO5";
				dioList[6] = "FIO6";
				dioList[7] = "FIO7";
				dioList[8]= "EIO0";
				dioList[9] = "EIO1";
				dioList[10]= "EIO2";
				dioList[11] = "EIO3";
				dioList[12] = "EIO4";
				dioList[13] = "EIO5";
				dioList[14] = "EIO6";
				dioList[15] = "EIO7";
				dioList[16] = "CIO0";
				dioList[17] = "CIO1";
				dioList[18] = "CIO2";
				dioList[19] = "CIO3";

				wdDioOffset = 0;
			}

			// Index 0 is selected so the watchdog channel always has a selection before the device
			// values arrive.
			dioChannelWD.Items.AddRange(dioList);
			dioChannelWD.SelectedIndex = 0;

			// Hardware before 1.21 shows neither the watchdog group nor the timer/counter group.
			if (hwVersion < 1.21)
			{
				wdGBox.Enabled = false;
				enableWatchdog(false);
				wdGBox.Visible = false;
				tcGroupBox.Enabled = false;
				tcGroupBox.Visible = false;
			}
			else
			{
				wdGBox.Enabled = true;
				// At exactly 1.21 the timeout may go down to 1 second instead of the designer
				// minimum of 3.
				if (hwVersion == 1.21)
				{
					timeoutWD.Minimum = 1;
				}
			}

			// Before 1.3 there are two DACs with a DAC1 enable and no backward-compatibility or
			// timer/counter group; the buttons move 240 px left and the panel and form lose 328 px
			// of width, so the hidden right-hand group leaves no gap.
			if (hwVersion < 1.3) //If 1.01 - 1.29 or 1.20 hardware
			{
				//Two DAC Channels available
				dacEnabled01.Enabled = true;
				dacEnabled01.Visible = true;

				//Selectable Backward Compatibility Options only last to hwVersion 1.37
				backCompatGBox.Enabled = false;
				backCompatGBox.Visible = false;
				tcGroupBox.Enabled = false;
				tcGroupBox.Visible = false;
				wFValButton.Location = new Point((wFValButton.Location.X - 240), wFValButton.Location.Y);
				wValButton.Location = new Point((wValButton.Location.X - 240), wValButton.Location.Y);
				exitBtn.Location = new Point((exitBtn.Location.X - 240), exitBtn.Location.Y);
				panel1.Size = new Size(panel1.Size.Width - 328, panel1.Size.Height);
				this.ClientSize = new Size(this.ClientSize.Width - 328, this.ClientSize.Height);
			}
			else
			{
				//One DAC Channel available
				dacEnabled01.Enabled = false;
				// From 1.3 on only DAC0 is offered. Firmware then decides two more options: the
				// 8-bit DAC option needs 1.10 and the timer/counter group needs 1.22.
				dacEnabled01.Visible = false;

				if (fwVersion < 1.10)
				{
					force8bitDAC.Text = "Force 8-bit DAC Mode (Requires firmware 1.10 or above)";
					force8bitDAC.Checked = false;
					force8bitDAC.Enabled = false;
				}

				if (fwVersion < 1.22)
				{
					tcGroupBox.Enabled = false;
				}
				else
				{
					// These arrays are filled before timerCBBox.SelectedIndex is set below,
					// because that assignment fires timerCBBox_SelectedIndexChanged, and
					// checkTimerCBBox reads counterCB and counterLabel.
					ddLabel = new Label[12];
					ddLabel[0] = ddLabel00;
					ddLabel[1] = ddLabel01;						
					ddLabel[2] = ddLabel02;						
					ddLabel[3] = ddLabel03;						
					ddLabel[4] = ddLabel04;						
					ddLabel[5] = ddLabel05;						
					ddLabel[6] = ddLabel06;						
					ddLabel[7] = ddLabel07;						
					ddLabel[8] = ddLabel08;						
					ddLabel[9] = ddLabel09;						
					ddLabel[10] = ddLabel10;						
					ddLabel[11] = ddLabel11;						
					
					dsLabel = new Label[12];
					dsLabel[0] = dsLabel00;
					dsLabel[1] = dsLabel01;						
					dsLabel[2] = dsLabel02;						
					dsLabel[3] = dsLabel03;						
					dsLabel[4] = dsLabel04;						
					dsLabel[5] = dsLabel05;						
					dsLabel[6] = dsLabel06;						
					dsLabel[7] = dsLabel07;						
					dsLabel[8] = dsLabel08;						
					dsLabel[9] = dsLabel09;						
					dsLabel[10] = dsLabel10;						
					dsLabel[11] = dsLabel11;						
					
					aiLabel = new Label[12];
					aiLabel[0] = aiLabel00;
					aiLabel[1] = aiLabel01;						
					aiLabel[2] = aiLabel02;						
					aiLabel[3] = aiLabel03;						
					aiLabel[4] = aiLabel04;						
					aiLabel[5] = aiLabel05;						
					aiLabel[6] = aiLabel06;						
					aiLabel[7] = aiLabel07;						
					aiLabel[8] = aiLabel08;						
					aiLabel[9] = aiLabel09;						
					aiLabel[10] = aiLabel10;						
					aiLabel[11] = aiLabel11;						

					timerCBList = new string[7];
					timerCBList[0] = "4 MHz";
					timerCBList[1] = "12 MHz";
					timerCBList[2] = "48 MHz";
					timerCBList[3] = "1 MHz/Divisor";
					timerCBList[4] = "4 MHz/Divisor";
					timerCBList[5] = "12 MHz/Divisor";
					timerCBList[6] = "48 MHz/Divisor";

					// Timer 0's combo later loses TIMERSTOP at index 9, so from there on its items
					// sit one below this list; getTimerModesValues and getDefaultValues shift even
					// timers by one to match.
					timerModeList = new string[14];
					timerModeList[0] = "PWM16";
					timerModeList[1] = "PWM8";
					timerModeList[2] = "RISINGEDGES32";
					timerModeList[3] = "FALLINGEDGES32";
					timerModeList[4] = "DUTYCYCLE";
					timerModeList[5] = "FIRMCOUNTER";
					timerModeList[6] = "FIRMCOUNTERDEBOUNCE";
					timerModeList[7] = "FREQOUT";
					timerModeList[8] = "QUAD";
					timerModeList[9] = "TIMERSTOP";
					timerModeList[10] = "SYSTIMERLOW";
					timerModeList[11] = "SYSTIMERHIGH";
					timerModeList[12] = "RISINGEDGES16";
					timerModeList[13] = "FALLINGEDGES16";

					timerModeBox = new ComboBox[2];
					timerModeBox[0] = timerModeBox00;
					timerModeBox[1] = timerModeBox01;
					timerVal = new NumericUpDown[2];
					timerVal[0] = timerVal00;
					timerVal[1] = timerVal01;
					timerLabel = new Label[2];
					timerLabel[0] = timerLabel00;
					timerLabel[1] = timerLabel01;
					counterLabel = new Label[2];
					counterLabel[0] = counterLabel00;
					counterLabel[1] = counterLabel01;
					counterCB = new CheckBox[2];
					counterCB[0] = counterCB00;
					counterCB[1] = counterCB01;
				
					timerCBBox.Items.AddRange(timerCBList);
					// Index 2 is "48 MHz", a base without a divisor, so the divisor box stays
					// disabled.
					timerCBBox.SelectedIndex = 2;
					
					for (int i = 0; i < TIMERS; i++)
					{
						timerVal[i].Leave += new EventHandler(CommonEventHandlers.NumericUpDown_Leave);
						timerVal[i].Enabled = false;
						timerModeBox[i].Items.AddRange(timerModeList);
						// Even timers drop TIMERSTOP, which makes index 9 SYSTIMERLOW; odd timers
						// keep it and start at index 10, also SYSTIMERLOW. The
						// SelectedIndexChanged handler is attached only after this, so the
						// starting choice does not run checkTimerModeBox.
						if (i%2 == 0)
						{
							timerModeBox[i].Items.RemoveAt(9);
							timerModeBox[i].SelectedIndex = 9;
						}
						else
						{
							timerModeBox[i].SelectedIndex = 10;
						}
						timerModeBox[i].SelectedIndexChanged += new EventHandler(timerModeBox_SelectedIndexChanged);
					}
					// The counter checkboxes are not wired in InitializeComponent; their only
					// effect is to recheck line locks through checkDigital.
					counterCB[0].CheckedChanged += new EventHandler(counterCB_CheckedChanged);
					counterCB[1].CheckedChanged += new EventHandler(counterCB_CheckedChanged);
				} //TimerCounter fw checks
			} //backcompat(wd,tc) hw checks

			// Fills the controls from the device's stored defaults, with error holding the text if
			// that fails. Then watchdog(true, false) only reads the watchdog settings into the UI.
			getDefaultValues();
			watchdog(true, false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


		//Initializes the Form Controls
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(U3DefaultsForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.tcGroupBox = new System.Windows.Forms.GroupBox();
			this.pinOffset = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.timerModeBox01 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.timerLabel01 = new System.Windows.Forms.Label();
			this.timerLabel00 = new System.Windows.Forms.Label();
			this.timerModeBox00 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.numTimerEnabled = new System.Windows.Forms.NumericUpDown();
			this.timerCD = new System.Windows.Forms.NumericUpDown();
			this.timerCBBox = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.timerVal00 = new System.Windows.Forms.NumericUpDown();
			this.timerVal01 = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.counterLabel00 = new System.Windows.Forms.Label();
			this.counterLabel01 = new System.Windows.Forms.Label();
			this.counterCB00 = new System.Windows.Forms.CheckBox();
			this.counterCB01 = new System.Windows.Forms.CheckBox();
			this.wdGBox = new System.Windows.Forms.GroupBox();
			this.enableWD = new System.Windows.Forms.CheckBox();
			this.secWDLabel = new System.Windows.Forms.Label();
			this.onTOWDlabel = new System.Windows.Forms.Label();
			this.dioChannelWD = new System.Windows.Forms.ComboBox();
			this.dioStateWD = new System.Windows.Forms.CheckBox();
			this.timeoutDWLabel = new System.Windows.Forms.Label();
            this.timeoutWD = new System.Windows.Forms.NumericUpDown();
			this.setDIOWD = new System.Windows.Forms.CheckBox();
			this.resetWD = new System.Windows.Forms.CheckBox();
			this.backCompatGBox = new System.Windows.Forms.GroupBox();
			this.disableTCPOErrors = new System.Windows.Forms.CheckBox();
			this.force8bitDAC = new System.Windows.Forms.CheckBox();
			this.wFValButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.ioAnalog15 = new System.Windows.Forms.CheckBox();
			this.ioAnalog14 = new System.Windows.Forms.CheckBox();
			this.ioAnalog13 = new System.Windows.Forms.CheckBox();
			this.ioAnalog12 = new System.Windows.Forms.CheckBox();
			this.ioAnalog11 = new System.Windows.Forms.CheckBox();
			this.ioAnalog10 = new System.Windows.Forms.CheckBox();
			this.ioAnalog03 = new System.Windows.Forms.CheckBox();
			this.ioAnalog09 = new System.Windows.Forms.CheckBox();
			this.ioAnalog08 = new System.Windows.Forms.CheckBox();
			this.ioAnalog07 = new System.Windows.Forms.CheckBox();
			this.ioAnalog06 = new System.Windows.Forms.CheckBox();
			this.ioAnalog05 = new System.Windows.Forms.CheckBox();
			this.ioAnalog04 = new System.Windows.Forms.CheckBox();
			this.ioAnalog02 = new System.Windows.Forms.CheckBox();
			this.ioAnalog01 = new System.Windows.Forms.CheckBox();
			this.ioAnalog00 = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.aiLabel11 = new System.Windows.Forms.Label();
			this.aiLabel10 = new System.Windows.Forms.Label();
			this.aiLabel09 = new System.Windows.Forms.Label();
			this.aiLabel08 = new System.Windows.Forms.Label();
			this.aiLabel07 = new System.Windows.Forms.Label();
			this.aiLabel06 = new System.Windows.Forms.Label();
			this.aiLabel05 = new System.Windows.Forms.Label();
			this.aiLabel04 = new System.Windows.Forms.Label();
			this.aiLabel03 = new System.Windows.Forms.Label();
			this.aiLabel02 = new System.Windows.Forms.Label();
			this.aiLabel01 = new System.Windows.Forms.Label();
			this.aiLabel00 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.exitBtn = new System.Windows.Forms.Button();
			this.wValButton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dacEnabled01 = new System.Windows.Forms.CheckBox();
			this.label96 = new System.Windows.Forms.Label();
			this.label95 = new System.Windows.Forms.Label();
			this.dac00 = new System.Windows.Forms.NumericUpDown();
			this.dac01 = new System.Windows.Forms.NumericUpDown();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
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
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.ddLabel11 = new System.Windows.Forms.Label();
			this.ddLabel10 = new System.Windows.Forms.Label();
			this.ddLabel09 = new System.Windows.Forms.Label();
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
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.dsLabel11 = new System.Windows.Forms.Label();
			this.dsLabel10 = new System.Windows.Forms.Label();
			this.dsLabel09 = new System.Windows.Forms.Label();
			this.dsLabel08 = new System.Windows.Forms.Label();
			this.dsLabel07 = new System.Windows.Forms.Label();
			this.dsLabel06 = new System.Windows.Forms.Label();
			this.dsLabel05 = new System.Windows.Forms.Label();
			this.dsLabel04 = new System.Windows.Forms.Label();
			this.dsLabel03 = new System.Windows.Forms.Label();
			this.dsLabel02 = new System.Windows.Forms.Label();
			this.dsLabel01 = new System.Windows.Forms.Label();
			this.dsLabel00 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.tcGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pinOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerCD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).BeginInit();
			this.wdGBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeoutWD)).BeginInit();
			this.backCompatGBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.tcGroupBox);
			this.panel1.Controls.Add(this.wdGBox);
			this.panel1.Controls.Add(this.backCompatGBox);
			this.panel1.Controls.Add(this.wFValButton);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.exitBtn);
			this.panel1.Controls.Add(this.wValButton);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox5);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(888, 344);
			this.panel1.TabIndex = 0;
			// 
			// tcGroupBox
			// 
			this.tcGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.tcGroupBox.Controls.Add(this.pinOffset);
			this.tcGroupBox.Controls.Add(this.label4);
			this.tcGroupBox.Controls.Add(this.timerModeBox01);
			this.tcGroupBox.Controls.Add(this.label3);
			this.tcGroupBox.Controls.Add(this.timerLabel01);
			this.tcGroupBox.Controls.Add(this.timerLabel00);
			this.tcGroupBox.Controls.Add(this.timerModeBox00);
			this.tcGroupBox.Controls.Add(this.label9);
			this.tcGroupBox.Controls.Add(this.numTimerEnabled);
			this.tcGroupBox.Controls.Add(this.timerCD);
			this.tcGroupBox.Controls.Add(this.timerCBBox);
			this.tcGroupBox.Controls.Add(this.label11);
			this.tcGroupBox.Controls.Add(this.label12);
			this.tcGroupBox.Controls.Add(this.timerVal00);
			this.tcGroupBox.Controls.Add(this.timerVal01);
			this.tcGroupBox.Controls.Add(this.label13);
			this.tcGroupBox.Controls.Add(this.counterLabel00);
			this.tcGroupBox.Controls.Add(this.counterLabel01);
			this.tcGroupBox.Controls.Add(this.counterCB00);
			this.tcGroupBox.Controls.Add(this.counterCB01);
			this.tcGroupBox.ForeColor = System.Drawing.Color.Red;
			this.tcGroupBox.Location = new System.Drawing.Point(544, 4);
			this.tcGroupBox.Name = "tcGroupBox";
			this.tcGroupBox.Size = new System.Drawing.Size(336, 204);
			this.tcGroupBox.TabIndex = 76;
			this.tcGroupBox.TabStop = false;
			this.tcGroupBox.Text = "Timer/Counter";
			// 
			// pinOffset
			// 
			this.pinOffset.Location = new System.Drawing.Point(8, 48);
			this.pinOffset.Maximum = new decimal(new int[] {
																8,
																0,
																0,
																0});
			this.pinOffset.Minimum = new decimal(new int[] {
															   4,
															   0,
															   0,
															   0});
			this.pinOffset.Name = "pinOffset";
			this.pinOffset.Size = new System.Drawing.Size(56, 20);
			this.pinOffset.TabIndex = 70;
			this.pinOffset.Value = new decimal(new int[] {
															 4,
															 0,
															 0,
															 0});
			this.pinOffset.ValueChanged += new System.EventHandler(this.pinOffset_ValueChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 20);
			this.label4.TabIndex = 73;
			this.label4.Text = "PinOffset";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// timerModeBox01
			// 
			this.timerModeBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerModeBox01.Enabled = false;
			this.timerModeBox01.Location = new System.Drawing.Point(72, 128);
			this.timerModeBox01.Name = "timerModeBox01";
			this.timerModeBox01.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox01.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(72, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 20);
			this.label3.TabIndex = 46;
			this.label3.Text = "Mode";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// timerLabel01
			// 
			this.timerLabel01.BackColor = System.Drawing.Color.Transparent;
			this.timerLabel01.Enabled = false;
			this.timerLabel01.ForeColor = System.Drawing.Color.Black;
			this.timerLabel01.Location = new System.Drawing.Point(8, 128);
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
			this.timerLabel00.Location = new System.Drawing.Point(8, 104);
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
			this.timerModeBox00.Location = new System.Drawing.Point(72, 104);
			this.timerModeBox00.Name = "timerModeBox00";
			this.timerModeBox00.Size = new System.Drawing.Size(168, 21);
			this.timerModeBox00.TabIndex = 11;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(72, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 20);
			this.label9.TabIndex = 63;
			this.label9.Text = "# Timers";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// numTimerEnabled
			// 
			this.numTimerEnabled.Location = new System.Drawing.Point(72, 48);
			this.numTimerEnabled.Maximum = new decimal(new int[] {
																	 2,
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
			this.timerCD.Enabled = false;
			this.timerCD.Location = new System.Drawing.Point(256, 48);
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
			this.timerCBBox.Location = new System.Drawing.Point(144, 48);
			this.timerCBBox.Name = "timerCBBox";
			this.timerCBBox.Size = new System.Drawing.Size(104, 21);
			this.timerCBBox.TabIndex = 19;
			this.timerCBBox.SelectedIndexChanged += new System.EventHandler(this.timerCBBox_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label11.Location = new System.Drawing.Point(256, 14);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 30);
			this.label11.TabIndex = 59;
			this.label11.Text = "TimerClock Divisor";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label12.Location = new System.Drawing.Point(144, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 20);
			this.label12.TabIndex = 58;
			this.label12.Text = "TimerClockBase";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// timerVal00
			// 
			this.timerVal00.Enabled = false;
			this.timerVal00.Location = new System.Drawing.Point(248, 104);
			this.timerVal00.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal00.Name = "timerVal00";
			this.timerVal00.Size = new System.Drawing.Size(72, 20);
			this.timerVal00.TabIndex = 12;
			this.timerVal00.Value = new decimal(new int[] {
															  65535,
															  0,
															  0,
															  0});
			// 
			// timerVal01
			// 
			this.timerVal01.Enabled = false;
			this.timerVal01.Location = new System.Drawing.Point(248, 128);
			this.timerVal01.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal01.Name = "timerVal01";
			this.timerVal01.Size = new System.Drawing.Size(72, 20);
			this.timerVal01.TabIndex = 14;
			this.timerVal01.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(248, 80);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 20);
			this.label13.TabIndex = 47;
			this.label13.Text = "Value";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// counterLabel00
			// 
			this.counterLabel00.BackColor = System.Drawing.Color.Transparent;
			this.counterLabel00.ForeColor = System.Drawing.Color.Black;
			this.counterLabel00.Location = new System.Drawing.Point(8, 152);
			this.counterLabel00.Name = "counterLabel00";
			this.counterLabel00.Size = new System.Drawing.Size(56, 20);
			this.counterLabel00.TabIndex = 48;
			this.counterLabel00.Text = "Counter 0";
			this.counterLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// counterLabel01
			// 
			this.counterLabel01.BackColor = System.Drawing.Color.Transparent;
			this.counterLabel01.ForeColor = System.Drawing.Color.Black;
			this.counterLabel01.Location = new System.Drawing.Point(8, 176);
			this.counterLabel01.Name = "counterLabel01";
			this.counterLabel01.Size = new System.Drawing.Size(56, 20);
			this.counterLabel01.TabIndex = 49;
			this.counterLabel01.Text = "Counter 1";
			this.counterLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// counterCB00
			// 
			this.counterCB00.BackColor = System.Drawing.Color.Transparent;
			this.counterCB00.ForeColor = System.Drawing.Color.Black;
			this.counterCB00.Location = new System.Drawing.Point(72, 152);
			this.counterCB00.Name = "counterCB00";
			this.counterCB00.Size = new System.Drawing.Size(72, 20);
			this.counterCB00.TabIndex = 21;
			this.counterCB00.Text = "Enable";
			this.counterCB00.UseVisualStyleBackColor = false;
			// 
			// counterCB01
			// 
			this.counterCB01.BackColor = System.Drawing.Color.Transparent;
			this.counterCB01.ForeColor = System.Drawing.Color.Black;
			this.counterCB01.Location = new System.Drawing.Point(72, 176);
			this.counterCB01.Name = "counterCB01";
			this.counterCB01.Size = new System.Drawing.Size(72, 20);
			this.counterCB01.TabIndex = 22;
			this.counterCB01.Text = "Enable";
			this.counterCB01.UseVisualStyleBackColor = false;
			// 
			// wdGBox
			// 
			this.wdGBox.BackColor = System.Drawing.Color.Transparent;
			this.wdGBox.Controls.Add(this.enableWD);
			this.wdGBox.Controls.Add(this.secWDLabel);
			this.wdGBox.Controls.Add(this.onTOWDlabel);
			this.wdGBox.Controls.Add(this.dioChannelWD);
			this.wdGBox.Controls.Add(this.dioStateWD);
			this.wdGBox.Controls.Add(this.timeoutDWLabel);
			this.wdGBox.Controls.Add(this.timeoutWD);
			this.wdGBox.Controls.Add(this.setDIOWD);
			this.wdGBox.Controls.Add(this.resetWD);
			this.wdGBox.ForeColor = System.Drawing.Color.Red;
			this.wdGBox.Location = new System.Drawing.Point(140, 228);
			this.wdGBox.Name = "wdGBox";
			this.wdGBox.Size = new System.Drawing.Size(268, 108);
			this.wdGBox.TabIndex = 75;
			this.wdGBox.TabStop = false;
			this.wdGBox.Text = "Watchdog";
			// 
			// enableWD
			// 
			this.enableWD.BackColor = System.Drawing.Color.Transparent;
			this.enableWD.ForeColor = System.Drawing.Color.Black;
			this.enableWD.Location = new System.Drawing.Point(8, 16);
			this.enableWD.Name = "enableWD";
			this.enableWD.Size = new System.Drawing.Size(96, 30);
			this.enableWD.TabIndex = 79;
			this.enableWD.Text = "Enable Watchdog";
			this.enableWD.UseVisualStyleBackColor = false;
			this.enableWD.CheckedChanged += new System.EventHandler(this.enableWD_CheckedChanged);
			// 
			// secWDLabel
			// 
			this.secWDLabel.Enabled = false;
			this.secWDLabel.ForeColor = System.Drawing.Color.Black;
			this.secWDLabel.Location = new System.Drawing.Point(72, 80);
			this.secWDLabel.Name = "secWDLabel";
			this.secWDLabel.Size = new System.Drawing.Size(32, 20);
			this.secWDLabel.TabIndex = 78;
			this.secWDLabel.Text = "sec.";
			this.secWDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// onTOWDlabel
			// 
			this.onTOWDlabel.Enabled = false;
			this.onTOWDlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.onTOWDlabel.ForeColor = System.Drawing.Color.Red;
			this.onTOWDlabel.Location = new System.Drawing.Point(112, 8);
			this.onTOWDlabel.Name = "onTOWDlabel";
			this.onTOWDlabel.Size = new System.Drawing.Size(120, 20);
			this.onTOWDlabel.TabIndex = 76;
			this.onTOWDlabel.Text = "On Timeout:";
			this.onTOWDlabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dioChannelWD
			// 
			this.dioChannelWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dioChannelWD.Enabled = false;
			this.dioChannelWD.Location = new System.Drawing.Point(120, 80);
			this.dioChannelWD.MaxDropDownItems = 20;
			this.dioChannelWD.Name = "dioChannelWD";
			this.dioChannelWD.Size = new System.Drawing.Size(80, 21);
			this.dioChannelWD.TabIndex = 13;
			// 
			// dioStateWD
			// 
			this.dioStateWD.Enabled = false;
			this.dioStateWD.ForeColor = System.Drawing.Color.Black;
			this.dioStateWD.Location = new System.Drawing.Point(208, 80);
			this.dioStateWD.Name = "dioStateWD";
			this.dioStateWD.Size = new System.Drawing.Size(64, 20);
			this.dioStateWD.TabIndex = 12;
			this.dioStateWD.Text = "State";
			// 
			// timeoutDWLabel
			// 
			this.timeoutDWLabel.Enabled = false;
			this.timeoutDWLabel.ForeColor = System.Drawing.Color.Black;
			this.timeoutDWLabel.Location = new System.Drawing.Point(8, 56);
			this.timeoutDWLabel.Name = "timeoutDWLabel";
			this.timeoutDWLabel.Size = new System.Drawing.Size(96, 20);
			this.timeoutDWLabel.TabIndex = 10;
			this.timeoutDWLabel.Text = "Timeout Period";
			this.timeoutDWLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// timeoutWD
			// 
			this.timeoutWD.Enabled = false;
			this.timeoutWD.Location = new System.Drawing.Point(8, 80);
			this.timeoutWD.Maximum = new decimal(new int[] {
															   65535,
															   0,
															   0,
															   0});
			this.timeoutWD.Minimum = new decimal(new int[] {
															   3,
															   0,
															   0,
															   0});
			this.timeoutWD.Name = "timeoutWD";
			this.timeoutWD.Size = new System.Drawing.Size(64, 20);
			this.timeoutWD.TabIndex = 9;
			this.timeoutWD.Value = new decimal(new int[] {
															 65535,
															 0,
															 0,
															 0});
			// 
			// setDIOWD
			// 
			this.setDIOWD.Enabled = false;
			this.setDIOWD.ForeColor = System.Drawing.Color.Black;
			this.setDIOWD.Location = new System.Drawing.Point(112, 56);
			this.setDIOWD.Name = "setDIOWD";
			this.setDIOWD.Size = new System.Drawing.Size(112, 24);
			this.setDIOWD.TabIndex = 8;
			this.setDIOWD.Text = "Set DIO state";
			this.setDIOWD.CheckedChanged += new System.EventHandler(this.setDIOWD_CheckedChanged);
			// 
			// resetWD
			// 
			this.resetWD.Enabled = false;
			this.resetWD.ForeColor = System.Drawing.Color.Black;
			this.resetWD.Location = new System.Drawing.Point(112, 32);
			this.resetWD.Name = "resetWD";
			this.resetWD.Size = new System.Drawing.Size(104, 24);
			this.resetWD.TabIndex = 7;
			this.resetWD.Text = "Reset";
			// 
			// backCompatGBox
			// 
			this.backCompatGBox.BackColor = System.Drawing.Color.Transparent;
			this.backCompatGBox.Controls.Add(this.disableTCPOErrors);
			this.backCompatGBox.Controls.Add(this.force8bitDAC);
			this.backCompatGBox.ForeColor = System.Drawing.Color.Red;
			this.backCompatGBox.Location = new System.Drawing.Point(412, 228);
			this.backCompatGBox.Name = "backCompatGBox";
			this.backCompatGBox.Size = new System.Drawing.Size(156, 108);
			this.backCompatGBox.TabIndex = 74;
			this.backCompatGBox.TabStop = false;
			this.backCompatGBox.Text = "Backward Compatibility";
			this.backCompatGBox.Enter += new System.EventHandler(this.backCompatGBox_Enter);
			// 
			// disableTCPOErrors
			// 
			this.disableTCPOErrors.ForeColor = System.Drawing.Color.Black;
			this.disableTCPOErrors.Location = new System.Drawing.Point(8, 24);
			this.disableTCPOErrors.Name = "disableTCPOErrors";
			this.disableTCPOErrors.Size = new System.Drawing.Size(136, 36);
			this.disableTCPOErrors.TabIndex = 5;
			this.disableTCPOErrors.Text = "Disable Timer / Counter Offset Errors";
			// 
			// force8bitDAC
			// 
			this.force8bitDAC.ForeColor = System.Drawing.Color.Black;
			this.force8bitDAC.Location = new System.Drawing.Point(8, 64);
			this.force8bitDAC.Name = "force8bitDAC";
			this.force8bitDAC.Size = new System.Drawing.Size(136, 36);
			this.force8bitDAC.TabIndex = 75;
			this.force8bitDAC.Text = "Force 8-bit DAC Mode";
			// 
			// wFValButton
			// 
			this.wFValButton.BackColor = System.Drawing.Color.Gray;
			this.wFValButton.ForeColor = System.Drawing.Color.White;
			this.wFValButton.Location = new System.Drawing.Point(654, 240);
			this.wFValButton.Name = "wFValButton";
			this.wFValButton.Size = new System.Drawing.Size(136, 23);
			this.wFValButton.TabIndex = 73;
			this.wFValButton.Text = "Write Factory Values";
			this.wFValButton.UseVisualStyleBackColor = false;
			this.wFValButton.Click += new System.EventHandler(this.wFValButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.ioAnalog15);
			this.groupBox1.Controls.Add(this.ioAnalog14);
			this.groupBox1.Controls.Add(this.ioAnalog13);
			this.groupBox1.Controls.Add(this.ioAnalog12);
			this.groupBox1.Controls.Add(this.ioAnalog11);
			this.groupBox1.Controls.Add(this.ioAnalog10);
			this.groupBox1.Controls.Add(this.ioAnalog03);
			this.groupBox1.Controls.Add(this.ioAnalog09);
			this.groupBox1.Controls.Add(this.ioAnalog08);
			this.groupBox1.Controls.Add(this.ioAnalog07);
			this.groupBox1.Controls.Add(this.ioAnalog06);
			this.groupBox1.Controls.Add(this.ioAnalog05);
			this.groupBox1.Controls.Add(this.ioAnalog04);
			this.groupBox1.Controls.Add(this.ioAnalog02);
			this.groupBox1.Controls.Add(this.ioAnalog01);
			this.groupBox1.Controls.Add(this.ioAnalog00);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.aiLabel11);
			this.groupBox1.Controls.Add(this.aiLabel10);
			this.groupBox1.Controls.Add(this.aiLabel09);
			this.groupBox1.Controls.Add(this.aiLabel08);
			this.groupBox1.Controls.Add(this.aiLabel07);
			this.groupBox1.Controls.Add(this.aiLabel06);
			this.groupBox1.Controls.Add(this.aiLabel05);
			this.groupBox1.Controls.Add(this.aiLabel04);
			this.groupBox1.Controls.Add(this.aiLabel03);
			this.groupBox1.Controls.Add(this.aiLabel02);
			this.groupBox1.Controls.Add(this.aiLabel01);
			this.groupBox1.Controls.Add(this.aiLabel00);
			this.groupBox1.Controls.Add(this.label46);
			this.groupBox1.ForeColor = System.Drawing.Color.Red;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 224);
			this.groupBox1.TabIndex = 72;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Analog Input";
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(8, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 20);
			this.label2.TabIndex = 174;
			this.label2.Text = "Unchecked = Digital";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(16, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(136, 20);
			this.label5.TabIndex = 170;
			this.label5.Text = "EIO";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(8, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(152, 20);
			this.label7.TabIndex = 169;
			this.label7.Text = "FIO";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ioAnalog15
			// 
			this.ioAnalog15.Location = new System.Drawing.Point(150, 100);
			this.ioAnalog15.Name = "ioAnalog15";
			this.ioAnalog15.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog15.TabIndex = 165;
			// 
			// ioAnalog14
			// 
			this.ioAnalog14.Location = new System.Drawing.Point(130, 100);
			this.ioAnalog14.Name = "ioAnalog14";
			this.ioAnalog14.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog14.TabIndex = 164;
			// 
			// ioAnalog13
			// 
			this.ioAnalog13.Location = new System.Drawing.Point(110, 100);
			this.ioAnalog13.Name = "ioAnalog13";
			this.ioAnalog13.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog13.TabIndex = 163;
			// 
			// ioAnalog12
			// 
			this.ioAnalog12.Location = new System.Drawing.Point(90, 100);
			this.ioAnalog12.Name = "ioAnalog12";
			this.ioAnalog12.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog12.TabIndex = 158;
			// 
			// ioAnalog11
			// 
			this.ioAnalog11.Location = new System.Drawing.Point(70, 100);
			this.ioAnalog11.Name = "ioAnalog11";
			this.ioAnalog11.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog11.TabIndex = 157;
			// 
			// ioAnalog10
			// 
			this.ioAnalog10.Location = new System.Drawing.Point(50, 100);
			this.ioAnalog10.Name = "ioAnalog10";
			this.ioAnalog10.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog10.TabIndex = 156;
			// 
			// ioAnalog03
			// 
			this.ioAnalog03.Location = new System.Drawing.Point(70, 40);
			this.ioAnalog03.Name = "ioAnalog03";
			this.ioAnalog03.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog03.TabIndex = 155;
			// 
			// ioAnalog09
			// 
			this.ioAnalog09.Location = new System.Drawing.Point(30, 100);
			this.ioAnalog09.Name = "ioAnalog09";
			this.ioAnalog09.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog09.TabIndex = 154;
			// 
			// ioAnalog08
			// 
			this.ioAnalog08.Location = new System.Drawing.Point(10, 100);
			this.ioAnalog08.Name = "ioAnalog08";
			this.ioAnalog08.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog08.TabIndex = 153;
			// 
			// ioAnalog07
			// 
			this.ioAnalog07.Location = new System.Drawing.Point(150, 40);
			this.ioAnalog07.Name = "ioAnalog07";
			this.ioAnalog07.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog07.TabIndex = 152;
			// 
			// ioAnalog06
			// 
			this.ioAnalog06.Location = new System.Drawing.Point(130, 40);
			this.ioAnalog06.Name = "ioAnalog06";
			this.ioAnalog06.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog06.TabIndex = 151;
			// 
			// ioAnalog05
			// 
			this.ioAnalog05.Location = new System.Drawing.Point(110, 40);
			this.ioAnalog05.Name = "ioAnalog05";
			this.ioAnalog05.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog05.TabIndex = 150;
			// 
			// ioAnalog04
			// 
			this.ioAnalog04.Location = new System.Drawing.Point(90, 40);
			this.ioAnalog04.Name = "ioAnalog04";
			this.ioAnalog04.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog04.TabIndex = 149;
			// 
			// ioAnalog02
			// 
			this.ioAnalog02.Location = new System.Drawing.Point(50, 40);
			this.ioAnalog02.Name = "ioAnalog02";
			this.ioAnalog02.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog02.TabIndex = 148;
			// 
			// ioAnalog01
			// 
			this.ioAnalog01.Location = new System.Drawing.Point(30, 40);
			this.ioAnalog01.Name = "ioAnalog01";
			this.ioAnalog01.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog01.TabIndex = 147;
			// 
			// ioAnalog00
			// 
			this.ioAnalog00.Location = new System.Drawing.Point(10, 40);
			this.ioAnalog00.Name = "ioAnalog00";
			this.ioAnalog00.Size = new System.Drawing.Size(16, 16);
			this.ioAnalog00.TabIndex = 146;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(146, 120);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(20, 12);
			this.label21.TabIndex = 137;
			this.label21.Text = "07";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.ForeColor = System.Drawing.Color.Black;
			this.label23.Location = new System.Drawing.Point(126, 120);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(20, 12);
			this.label23.TabIndex = 136;
			this.label23.Text = "06";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.Location = new System.Drawing.Point(106, 120);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(20, 12);
			this.label25.TabIndex = 135;
			this.label25.Text = "05";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(86, 120);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(20, 12);
			this.label27.TabIndex = 134;
			this.label27.Text = "04";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel11
			// 
			this.aiLabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel11.ForeColor = System.Drawing.Color.Black;
			this.aiLabel11.Location = new System.Drawing.Point(66, 120);
			this.aiLabel11.Name = "aiLabel11";
			this.aiLabel11.Size = new System.Drawing.Size(20, 12);
			this.aiLabel11.TabIndex = 133;
			this.aiLabel11.Text = "03";
			this.aiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel10
			// 
			this.aiLabel10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel10.ForeColor = System.Drawing.Color.Black;
			this.aiLabel10.Location = new System.Drawing.Point(46, 120);
			this.aiLabel10.Name = "aiLabel10";
			this.aiLabel10.Size = new System.Drawing.Size(20, 12);
			this.aiLabel10.TabIndex = 132;
			this.aiLabel10.Text = "02";
			this.aiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel09
			// 
			this.aiLabel09.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel09.ForeColor = System.Drawing.Color.Black;
			this.aiLabel09.Location = new System.Drawing.Point(26, 120);
			this.aiLabel09.Name = "aiLabel09";
			this.aiLabel09.Size = new System.Drawing.Size(20, 12);
			this.aiLabel09.TabIndex = 131;
			this.aiLabel09.Text = "01";
			this.aiLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel08
			// 
			this.aiLabel08.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel08.ForeColor = System.Drawing.Color.Black;
			this.aiLabel08.Location = new System.Drawing.Point(6, 120);
			this.aiLabel08.Name = "aiLabel08";
			this.aiLabel08.Size = new System.Drawing.Size(20, 12);
			this.aiLabel08.TabIndex = 130;
			this.aiLabel08.Text = "00";
			this.aiLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel07
			// 
			this.aiLabel07.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel07.ForeColor = System.Drawing.Color.Black;
			this.aiLabel07.Location = new System.Drawing.Point(146, 60);
			this.aiLabel07.Name = "aiLabel07";
			this.aiLabel07.Size = new System.Drawing.Size(20, 12);
			this.aiLabel07.TabIndex = 129;
			this.aiLabel07.Text = "07";
			this.aiLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel06
			// 
			this.aiLabel06.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel06.ForeColor = System.Drawing.Color.Black;
			this.aiLabel06.Location = new System.Drawing.Point(126, 60);
			this.aiLabel06.Name = "aiLabel06";
			this.aiLabel06.Size = new System.Drawing.Size(20, 12);
			this.aiLabel06.TabIndex = 128;
			this.aiLabel06.Text = "06";
			this.aiLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel05
			// 
			this.aiLabel05.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel05.ForeColor = System.Drawing.Color.Black;
			this.aiLabel05.Location = new System.Drawing.Point(106, 60);
			this.aiLabel05.Name = "aiLabel05";
			this.aiLabel05.Size = new System.Drawing.Size(20, 12);
			this.aiLabel05.TabIndex = 127;
			this.aiLabel05.Text = "05";
			this.aiLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel04
			// 
			this.aiLabel04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel04.ForeColor = System.Drawing.Color.Black;
			this.aiLabel04.Location = new System.Drawing.Point(86, 60);
			this.aiLabel04.Name = "aiLabel04";
			this.aiLabel04.Size = new System.Drawing.Size(20, 12);
			this.aiLabel04.TabIndex = 126;
			this.aiLabel04.Text = "04";
			this.aiLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel03
			// 
			this.aiLabel03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel03.ForeColor = System.Drawing.Color.Black;
			this.aiLabel03.Location = new System.Drawing.Point(66, 60);
			this.aiLabel03.Name = "aiLabel03";
			this.aiLabel03.Size = new System.Drawing.Size(20, 12);
			this.aiLabel03.TabIndex = 125;
			this.aiLabel03.Text = "03";
			this.aiLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel02
			// 
			this.aiLabel02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel02.ForeColor = System.Drawing.Color.Black;
			this.aiLabel02.Location = new System.Drawing.Point(46, 60);
			this.aiLabel02.Name = "aiLabel02";
			this.aiLabel02.Size = new System.Drawing.Size(20, 12);
			this.aiLabel02.TabIndex = 124;
			this.aiLabel02.Text = "02";
			this.aiLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel01
			// 
			this.aiLabel01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel01.ForeColor = System.Drawing.Color.Black;
			this.aiLabel01.Location = new System.Drawing.Point(26, 60);
			this.aiLabel01.Name = "aiLabel01";
			this.aiLabel01.Size = new System.Drawing.Size(20, 12);
			this.aiLabel01.TabIndex = 123;
			this.aiLabel01.Text = "01";
			this.aiLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// aiLabel00
			// 
			this.aiLabel00.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aiLabel00.ForeColor = System.Drawing.Color.Black;
			this.aiLabel00.Location = new System.Drawing.Point(6, 60);
			this.aiLabel00.Name = "aiLabel00";
			this.aiLabel00.Size = new System.Drawing.Size(20, 12);
			this.aiLabel00.TabIndex = 122;
			this.aiLabel00.Text = "00";
			this.aiLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.ForeColor = System.Drawing.Color.Black;
			this.label46.Location = new System.Drawing.Point(8, 160);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(160, 20);
			this.label46.TabIndex = 173;
			this.label46.Text = "Checked = Analog";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exitBtn
			// 
			this.exitBtn.BackColor = System.Drawing.Color.Gray;
			this.exitBtn.ForeColor = System.Drawing.Color.White;
			this.exitBtn.Location = new System.Drawing.Point(676, 304);
			this.exitBtn.Name = "exitBtn";
			this.exitBtn.Size = new System.Drawing.Size(96, 23);
			this.exitBtn.TabIndex = 71;
			this.exitBtn.Text = "Exit";
			this.exitBtn.UseVisualStyleBackColor = false;
			this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
			// 
			// wValButton
			// 
			this.wValButton.BackColor = System.Drawing.Color.Gray;
			this.wValButton.ForeColor = System.Drawing.Color.White;
			this.wValButton.Location = new System.Drawing.Point(676, 272);
			this.wValButton.Name = "wValButton";
			this.wValButton.Size = new System.Drawing.Size(96, 23);
			this.wValButton.TabIndex = 70;
			this.wValButton.Text = "Write Values";
			this.wValButton.UseVisualStyleBackColor = false;
			this.wValButton.Click += new System.EventHandler(this.wValButton_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.Transparent;
			this.groupBox4.Controls.Add(this.dacEnabled01);
			this.groupBox4.Controls.Add(this.label96);
			this.groupBox4.Controls.Add(this.label95);
			this.groupBox4.Controls.Add(this.dac00);
			this.groupBox4.Controls.Add(this.dac01);
			this.groupBox4.ForeColor = System.Drawing.Color.Red;
			this.groupBox4.Location = new System.Drawing.Point(4, 228);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(132, 108);
			this.groupBox4.TabIndex = 69;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Analog Outputs";
			// 
			// dacEnabled01
			// 
			this.dacEnabled01.ForeColor = System.Drawing.Color.Black;
			this.dacEnabled01.Location = new System.Drawing.Point(48, 84);
			this.dacEnabled01.Name = "dacEnabled01";
			this.dacEnabled01.Size = new System.Drawing.Size(64, 20);
			this.dacEnabled01.TabIndex = 5;
			this.dacEnabled01.Text = "Enable";
			// 
			// label96
			// 
			this.label96.ForeColor = System.Drawing.Color.Black;
			this.label96.Location = new System.Drawing.Point(0, 64);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(40, 20);
			this.label96.TabIndex = 3;
			this.label96.Text = "DAC1";
			this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label95
			// 
			this.label95.ForeColor = System.Drawing.Color.Black;
			this.label95.Location = new System.Drawing.Point(0, 32);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(40, 20);
			this.label95.TabIndex = 2;
			this.label95.Text = "DAC0";
			this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dac00
			// 
			this.dac00.DecimalPlaces = 4;
			this.dac00.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac00.Location = new System.Drawing.Point(48, 32);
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
			this.dac01.Location = new System.Drawing.Point(48, 64);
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
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.label24);
			this.groupBox5.Controls.Add(this.label26);
			this.groupBox5.Controls.Add(this.label28);
			this.groupBox5.Controls.Add(this.label30);
			this.groupBox5.Controls.Add(this.label32);
			this.groupBox5.Controls.Add(this.label34);
			this.groupBox5.Controls.Add(this.ddLabel11);
			this.groupBox5.Controls.Add(this.ddLabel10);
			this.groupBox5.Controls.Add(this.ddLabel09);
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
			this.groupBox5.Location = new System.Drawing.Point(184, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(176, 224);
			this.groupBox5.TabIndex = 68;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Digital Direction";
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(16, 140);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 20);
			this.label6.TabIndex = 171;
			this.label6.Text = "CIO";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(8, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(152, 20);
			this.label8.TabIndex = 170;
			this.label8.Text = "EIO";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(8, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(152, 20);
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
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(66, 176);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(20, 12);
			this.label20.TabIndex = 141;
			this.label20.Text = "03";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(46, 176);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(20, 12);
			this.label22.TabIndex = 140;
			this.label22.Text = "02";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(26, 176);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(20, 12);
			this.label24.TabIndex = 139;
			this.label24.Text = "01";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(6, 176);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(20, 12);
			this.label26.TabIndex = 138;
			this.label26.Text = "00";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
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
			this.label34.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label34.ForeColor = System.Drawing.Color.Black;
			this.label34.Location = new System.Drawing.Point(86, 120);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(20, 12);
			this.label34.TabIndex = 134;
			this.label34.Text = "04";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ddLabel11
			// 
			this.ddLabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ddLabel11.ForeColor = System.Drawing.Color.Black;
			this.ddLabel11.Location = new System.Drawing.Point(66, 120);
			this.ddLabel11.Name = "ddLabel11";
			this.ddLabel11.Size = new System.Drawing.Size(20, 12);
			this.ddLabel11.TabIndex = 133;
			this.ddLabel11.Text = "03";
			this.ddLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ddLabel10
			// 
			this.ddLabel10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ddLabel10.ForeColor = System.Drawing.Color.Black;
			this.ddLabel10.Location = new System.Drawing.Point(46, 120);
			this.ddLabel10.Name = "ddLabel10";
			this.ddLabel10.Size = new System.Drawing.Size(20, 12);
			this.ddLabel10.TabIndex = 132;
			this.ddLabel10.Text = "02";
			this.ddLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ddLabel09
			// 
			this.ddLabel09.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ddLabel09.ForeColor = System.Drawing.Color.Black;
			this.ddLabel09.Location = new System.Drawing.Point(26, 120);
			this.ddLabel09.Name = "ddLabel09";
			this.ddLabel09.Size = new System.Drawing.Size(20, 12);
			this.ddLabel09.TabIndex = 131;
			this.ddLabel09.Text = "01";
			this.ddLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ddLabel08
			// 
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
			this.label38.Location = new System.Drawing.Point(8, 200);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(160, 20);
			this.label38.TabIndex = 173;
			this.label38.Text = "Checked = Output";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.label1);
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
			this.groupBox3.Controls.Add(this.label65);
			this.groupBox3.Controls.Add(this.label66);
			this.groupBox3.Controls.Add(this.label67);
			this.groupBox3.Controls.Add(this.label68);
			this.groupBox3.Controls.Add(this.label69);
			this.groupBox3.Controls.Add(this.label70);
			this.groupBox3.Controls.Add(this.label71);
			this.groupBox3.Controls.Add(this.label72);
			this.groupBox3.Controls.Add(this.dsLabel11);
			this.groupBox3.Controls.Add(this.dsLabel10);
			this.groupBox3.Controls.Add(this.dsLabel09);
			this.groupBox3.Controls.Add(this.dsLabel08);
			this.groupBox3.Controls.Add(this.dsLabel07);
			this.groupBox3.Controls.Add(this.dsLabel06);
			this.groupBox3.Controls.Add(this.dsLabel05);
			this.groupBox3.Controls.Add(this.dsLabel04);
			this.groupBox3.Controls.Add(this.dsLabel03);
			this.groupBox3.Controls.Add(this.dsLabel02);
			this.groupBox3.Controls.Add(this.dsLabel01);
			this.groupBox3.Controls.Add(this.dsLabel00);
			this.groupBox3.ForeColor = System.Drawing.Color.Red;
			this.groupBox3.Location = new System.Drawing.Point(364, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(176, 224);
			this.groupBox3.TabIndex = 67;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Digital State";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(8, 200);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 20);
			this.label1.TabIndex = 174;
			this.label1.Text = "Checked = High";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label91
			// 
			this.label91.ForeColor = System.Drawing.Color.Black;
			this.label91.Location = new System.Drawing.Point(16, 140);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(64, 20);
			this.label91.TabIndex = 120;
			this.label91.Text = "CIO";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label90
			// 
			this.label90.ForeColor = System.Drawing.Color.Black;
			this.label90.Location = new System.Drawing.Point(16, 80);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(136, 20);
			this.label90.TabIndex = 119;
			this.label90.Text = "EIO";
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label89
			// 
			this.label89.ForeColor = System.Drawing.Color.Black;
			this.label89.Location = new System.Drawing.Point(8, 20);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(152, 20);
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
			// label65
			// 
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
			this.label72.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label72.ForeColor = System.Drawing.Color.Black;
			this.label72.Location = new System.Drawing.Point(86, 120);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(20, 12);
			this.label72.TabIndex = 83;
			this.label72.Text = "04";
			this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dsLabel11
			// 
			this.dsLabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsLabel11.ForeColor = System.Drawing.Color.Black;
			this.dsLabel11.Location = new System.Drawing.Point(66, 120);
			this.dsLabel11.Name = "dsLabel11";
			this.dsLabel11.Size = new System.Drawing.Size(20, 12);
			this.dsLabel11.TabIndex = 82;
			this.dsLabel11.Text = "03";
			this.dsLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dsLabel10
			// 
			this.dsLabel10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsLabel10.ForeColor = System.Drawing.Color.Black;
			this.dsLabel10.Location = new System.Drawing.Point(46, 120);
			this.dsLabel10.Name = "dsLabel10";
			this.dsLabel10.Size = new System.Drawing.Size(20, 12);
			this.dsLabel10.TabIndex = 81;
			this.dsLabel10.Text = "02";
			this.dsLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dsLabel09
			// 
			this.dsLabel09.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsLabel09.ForeColor = System.Drawing.Color.Black;
			this.dsLabel09.Location = new System.Drawing.Point(26, 120);
			this.dsLabel09.Name = "dsLabel09";
			this.dsLabel09.Size = new System.Drawing.Size(20, 12);
			this.dsLabel09.TabIndex = 80;
			this.dsLabel09.Text = "01";
			this.dsLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dsLabel08
			// 
			this.dsLabel08.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsLabel08.ForeColor = System.Drawing.Color.Black;
			this.dsLabel08.Location = new System.Drawing.Point(6, 120);
			this.dsLabel08.Name = "dsLabel08";
			this.dsLabel08.Size = new System.Drawing.Size(20, 12);
			this.dsLabel08.TabIndex = 79;
			this.dsLabel08.Text = "00";
			this.dsLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dsLabel07
			// 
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
			this.dsLabel00.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsLabel00.ForeColor = System.Drawing.Color.Black;
			this.dsLabel00.Location = new System.Drawing.Point(6, 60);
			this.dsLabel00.Name = "dsLabel00";
			this.dsLabel00.Size = new System.Drawing.Size(20, 12);
			this.dsLabel00.TabIndex = 71;
			this.dsLabel00.Text = "00";
			this.dsLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// U3DefaultsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(902, 364);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "U3DefaultsForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Defaults";
			this.panel1.ResumeLayout(false);
			this.tcGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pinOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimerEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerCD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).EndInit();
			this.wdGBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeoutWD)).EndInit();
			this.backCompatGBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//Handles exitBtn Clicking
		private void exitBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//Handles wValButton Clicking
		private void wValButton_Click(object sender, System.EventArgs e)
		{
			decimal value;
            bool changesMade;

			//This is to fix the NumericUpDown issue where the value needs to be fixed before moving to another control
			value = this.dac00.Value;
			this.dac00.Value = value;
			value = this.dac01.Value;
			this.dac01.Value = value;

			// AcceptChanges is shown modally, and its change flag tells whether the user accepted.
			AcceptChanges accChanges = new AcceptChanges("Do you wish to save these default IO and DAC values on the device?", "Accept default values?");
			accChanges.ShowDialog();
			changesMade = accChanges.change;
			if(changesMade)
			{
				// Device writes run on a separate thread so the form stays responsive; that thread
				// touches controls only through the get/set UI helpers, which marshal with Invoke.
				Thread writeThread = new Thread(new ThreadStart(writeGetDefaultValues));
				writeThread.Start();
			}
		}

		private delegate void setDacsUIDelegate(double[] dacs, bool dac1En);
		/// <summary>
		/// Reads DAC0, DAC1 and the DAC1 enable into the caller's array and flag. From a worker
		/// thread the reads run inside Invoke on the UI thread into local copies, which are copied
		/// out after Invoke returns. dacs must have room for two values.
		/// </summary>
		private void getDacsUI(ref double[] dacs, ref bool dac1En)
		{
			double[] results = new double[2];
			bool resultb = false;

			if(this.InvokeRequired)
			{
				MethodInvoker get = delegate()
					{ 
						results[0] = Convert.ToDouble(dac00.Value);
						results[1] = Convert.ToDouble(dac01.Value);
						resultb = dacEnabled01.Checked;
					};
				this.Invoke(get);
			}
			else
			{		
				results[0] = Convert.ToDouble(dac00.Value);
				results[1] = Convert.ToDouble(dac01.Value);
				resultb = dacEnabled01.Checked;
			}
			dacs[0] = results[0];
			dacs[1] = results[1];
			dac1En = resultb;
		}
		/// <summary>
		/// Puts values into the DAC controls, re-invoking itself on the UI thread when called from
		/// the worker. A NumericUpDown rejects values outside 0-5, and getDefaultValues passes
		/// every DAC value through correctDacValue before calling this.
		/// </summary>
		private void setDacsUI(double[] dacs, bool dac1En)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new setDacsUIDelegate(setDacsUI), new object[] {dacs, dac1En});
				return;
			}
			this.dac00.Value = Convert.ToDecimal(dacs[0]);
			this.dac01.Value = Convert.ToDecimal(dacs[1]);
			dacEnabled01.Checked = dac1En;
		}
		private delegate void setAnDirStatesUIDelegate(bool[] ioAnalog, bool[] ioDirs, bool[] ioStates);
		/// <summary>
		/// Same pattern for the 16 analog, 20 direction and 20 state checkboxes, so the caller's
		/// arrays must be at least that long. The k &lt; 16 test keeps the analog array, which has
		/// no CIO entries, in range.
		/// </summary>
		private void getAnDirStatesUI(ref bool[] ioAnalog, ref bool[] ioDirs, ref bool[] ioStates)
		{
			int i, j;
			bool[] resultsAIO = new bool[16];
			bool[] resultsDio = new bool[20];
			bool[] resultsSt = new bool[20];

			if(this.InvokeRequired)
			{
				MethodInvoker get = delegate()
					{
						for(int k = 0; k < 20; k++)
						{
							if (k < 16)
							{
								resultsAIO[k] = ioAnalogsArray[k].Checked;
							}
							resultsDio[k] = ioDirsArray[k].Checked;
							resultsSt[k] = ioStatesArray[k].Checked;
						}
					};
				this.Invoke(get);
			}
				else
			{
				for(i = 0; i < 20; i++)
				{
					if (i < 16)
					{
						resultsAIO[i] = ioAnalogsArray[i].Checked;
					}
					resultsDio[i] = ioDirsArray[i].Checked;
					resultsSt[i] = ioStatesArray[i].Checked;
				}
			}

			for(j = 0; j < 20; j++)
			{
				if (j < 16)
				{
					ioAnalog[j] = resultsAIO[j];
				}
				ioDirs[j] = resultsDio[j];
				ioStates[j] = resultsSt[j];
			}
		}
		/// <summary>
		/// Copies the three flag arrays into the line checkboxes on the UI thread.
		/// </summary>
		private void setAnDirStatesUI(bool[] ioAnalog, bool[] ioDirs, bool[] ioStates)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new setAnDirStatesUIDelegate(setAnDirStatesUI), new object[] {ioAnalog, ioDirs, ioStates});
				return;
			}
			for(int i = 0; i < 20; i++)
			{
				if (i < 16)
				{
					ioAnalogsArray[i].Checked = ioAnalog[i];
				}
				ioDirsArray[i].Checked = ioDirs[i];
				ioStatesArray[i].Checked = ioStates[i];
			}
		}
		private delegate void setTimerCountersUIDelegate(int numTimers, bool[] countersEn, int pinOffset, int timerClockBase, int timerClockDivisor, int[] timerModes, int[] timerValues);
		/// <summary>
		/// Collects the timer and counter settings on the UI thread. timerClockBase comes back as
		/// the LJUD TIMERCLOCKS value, not the combo index, and modes as LJUD TIMERMODE values;
		/// entries of timers that are not enabled keep 0 from the local arrays. An unmapped
		/// selection throws inside the helpers, and Invoke passes that exception on to the caller.
		/// </summary>
		private void getTimerCountersUI(ref int numTimers, ref bool[] countersEn, ref int pinOffset, ref int timerClockBase, ref int timerClockDivisor, ref int[] timerModes, ref int[] timerValues)
		{
			int i;
			int resultiTimerEn = 0;
			bool[] resultstCountEn = new bool[2];
			int resultiPO = 0;
			int resultiTCB = 0;
			int resultiTCD = 0;
			int[] resultstTModes = new int[2];
			int[] resultstTValues = new int[2];

			if(this.InvokeRequired)
			{
				MethodInvoker get = delegate()
					{
						resultiTimerEn = Convert.ToInt32(numTimerEnabled.Value);
						resultstCountEn[0] = counterCB[0].Checked;
						resultstCountEn[1] = counterCB[1].Checked;
						resultiPO = Convert.ToInt32(this.pinOffset.Value);
						resultiTCB = getTimerClockBase();
						resultiTCD = Convert.ToInt32(timerCD.Value);
						getTimerModesValues(ref resultstTModes, ref resultstTValues);
					};
				this.Invoke(get);
			}
			else
			{
				resultiTimerEn = Convert.ToInt32(numTimerEnabled.Value);
				resultstCountEn[0] = counterCB[0].Checked;
				resultstCountEn[1] = counterCB[1].Checked;
				resultiPO = Convert.ToInt32(this.pinOffset.Value);
				resultiTCB = getTimerClockBase();
				resultiTCD = Convert.ToInt32(timerCD.Value);
				getTimerModesValues(ref resultstTModes, ref resultstTValues);
			}
			numTimers = resultiTimerEn;
			countersEn[0] = resultstCountEn[0];
			countersEn[1] = resultstCountEn[1];
			pinOffset = resultiPO;
			timerClockDivisor = resultiTCD;
			timerClockBase = resultiTCB;
			for(i = 0; i < TIMERS; i++)
			{
				timerModes[i] = resultstTModes[i];
				timerValues[i] = resultstTValues[i];
			}
		}
		/// <summary>
		/// Pushes stored timer and counter settings into the controls. Assignments that change a
		/// value fire handlers, so order matters: a new count enables or disables timer rows, the
		/// counters rerun checkDigital, a clock-base index of 3 or more then unchecks and disables
		/// counter 0, and each mode is set before its value because the mode handler writes that
		/// mode's default value. timerClockBase here is a combo index, not an LJUD constant.
		/// </summary>
		private void setTimerCountersUI(int numTimers, bool[] countersEn, int pinOffset, int timerClockBase, int timerClockDivisor, int[] timerModes, int[] timerValues)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new setTimerCountersUIDelegate(setTimerCountersUI), new object[] {numTimers, countersEn, pinOffset, timerClockBase, timerClockDivisor, timerModes, timerValues});
				return;
			}
			// Math.Min caps the stored count and pin offset at the control maximums, 2 timers and
			// offset 8.
			numTimerEnabled.Value = Math.Min(numTimers, numTimerEnabled.Maximum);
			counterCB[0].Checked = countersEn[0];
			counterCB[1].Checked = countersEn[1];
			this.pinOffset.Value = Math.Min(pinOffset, this.pinOffset.Maximum);
			timerCBBox.SelectedIndex = timerClockBase;
			timerCD.Value = timerClockDivisor;
			for(int i = 0; i < TIMERS; i++)
			{
				timerModeBox[i].SelectedIndex = timerModes[i];
				timerVal[i].Value = Math.Min(timerValues[i], timerVal[i].Maximum);
			}
		}

		//Checks all timers to make sure they have maximum value less than current
		//In some cases, they are more and need to be fixed here including checkNumTimerEnable and checkTimerModeBox
		//  because one of the defaults could have 2 timers enabled and the quads will not be correct and out fo range
		private void checkAllTimersUI()
		{
			// Rechecks each enabled timer with option 1, which keeps a value that fits its mode's
			// range, resets one that does not, and re-pairs quadrature timers. The loop bound is
			// read on every pass, so if a QUAD pairing raises numTimerEnabled from 1 to 2, timer 1
			// is checked too.
			if(this.InvokeRequired)
			{
				MethodInvoker check = delegate()
					{
						for(int i = 0; i < numTimerEnabled.Value; i++)
						{
							checkTimerModeBox(1, i);  //This runs first so that any quads will be disabled incase numTimers goes from 2 to 0
						}
					};
				this.Invoke(check);
				return;
			}
			for(int i = 0; i < numTimerEnabled.Value; i++)
			{
				checkTimerModeBox(1, i);  //This runs first so that any quads will be disabled incase numTimers goes from 2 to 0
			}
		}
		private delegate void setWatchdogUIDelegate(bool reset, bool setDIO, int timeout, int dioChannel, bool dioState);
		/// <summary>
		/// Reads the watchdog options on the UI thread; dioChannel is the combo index without
		/// wdDioOffset, which watchdog adds when it builds the packet.
		/// </summary>
		private void getWatchdogUI(ref bool reset, ref bool setDIO, ref int timeout, ref int dioChannel, ref bool dioState)
		{
			bool resultbReset = false;
			bool resultbSetDIO = false;
			int resulttoValue = 0;
			int resultdioChannel = 0;
			bool resultbDioState = false;

			if(this.InvokeRequired)
			{
				MethodInvoker get = delegate()
					{
						resultbReset = resetWD.Checked;
						resultbSetDIO = setDIOWD.Checked;
						resulttoValue = Convert.ToInt32(timeoutWD.Value);
						resultdioChannel = dioChannelWD.SelectedIndex;
						resultbDioState = dioStateWD.Checked;
					};
				this.Invoke(get);
			}
			else
			{		
				resultbReset = resetWD.Checked;
				resultbSetDIO = setDIOWD.Checked;
				resulttoValue = Convert.ToInt32(timeoutWD.Value);
				resultdioChannel = dioChannelWD.SelectedIndex;
				resultbDioState = dioStateWD.Checked;
			}
			reset = resultbReset;
			setDIO = resultbSetDIO;
			timeout = resulttoValue;
			dioChannel = resultdioChannel;
			dioState = resultbDioState;
		}
		/// <summary>
		/// Shows read-back watchdog settings, and checks the enable box when reset or set-DIO is
		/// on. Reset and set-DIO are set first because enableWatchdog enables the channel and state
		/// boxes from setDIOWD.Checked. The timeout is raised to the control minimum: a read of 1
		/// shows as 3 on hardware other than 1.21. watchdog keeps dioChannel within the list.
		/// </summary>
		private void setWatchdogUI(bool reset, bool setDIO, int timeout, int dioChannel, bool dioState)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new setWatchdogUIDelegate(setWatchdogUI), new object[] {reset, setDIO, timeout, dioChannel, dioState});
				return;
			}
			resetWD.Checked = reset;
			setDIOWD.Checked = setDIO;
			if(!resetWD.Checked && !setDIOWD.Checked)
			{
				enableWD.Checked = false;
			}
			else
			{
				enableWD.Checked = true;
			}
			timeoutWD.Value = Math.Max((int)timeoutWD.Minimum, timeout);
			dioChannelWD.SelectedIndex = dioChannel;
			dioStateWD.Checked = dioState;
		}
		private delegate void setBackCompUIDelegate(bool disTCOErrors, bool force8BitDAC);
		/// <summary>
		/// Reads the two backward-compatibility checkboxes on the UI thread.
		/// </summary>
		private void getBackCompUI(ref bool disTCOErrors, ref bool force8BitDAC)
		{
			bool resultbDisTCO = false;
			bool resultbForce8 = false;

			if(this.InvokeRequired)
			{
				MethodInvoker get = delegate()
					{
						resultbDisTCO = disableTCPOErrors.Checked;
						resultbForce8 = force8bitDAC.Checked;
					};
				this.Invoke(get);
			}
			else
			{		
				resultbDisTCO = disableTCPOErrors.Checked;
				resultbForce8 = force8bitDAC.Checked;
			}
			disTCOErrors = resultbDisTCO;
			force8BitDAC = resultbForce8;
		}
		private void setBackCompUI(bool disTCOErrors, bool force8BitDAC)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new setBackCompUIDelegate(setBackCompUI), new object[] {disTCOErrors, force8BitDAC});
				return;
			}
			disableTCPOErrors.Checked = disTCOErrors;
			force8bitDAC.Checked = force8BitDAC;
		}

		/// <summary>
		/// Worker body for Write Values. It writes from the UI, reads the stored defaults back so
		/// the controls show what the device kept, then writes the watchdog from the UI. The first
		/// step that returns false stops the chain and closes the form with error already set; an
		/// exception does the same with its text.
		/// </summary>
		private void writeGetDefaultValues()
		{
			try
			{
				if(!writeDefaultValues())
				{
					closeForm();
					return;
				}
				if(!getDefaultValues())
				{
					closeForm();
					return;
				}
				if(!watchdog(false, false))
				{
					closeForm();
					return;
				}
				// The notice is shown on the UI thread, like every other window of the form: a
				// second window loop on this worker thread can hang or crash under Mono.
				Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
			}
			catch(Exception ex)
			{
				error = ex.ToString();
				closeForm();
			}
		}

		//Handles wFValButton Clicking
		private void wFValButton_Click(object sender, System.EventArgs e)
		{
			bool changesMade;
			AcceptChanges accChanges = new AcceptChanges("Do you wish to set the LabJack to factory default IO and DAC values?", "Accept default values?");
			accChanges.ShowDialog();
			changesMade = accChanges.change;
			if(changesMade)
			{
				Thread writeThread = new Thread(new ThreadStart(writeGetFactoryValues));
				writeThread.Start();
			}
		}

		/// <summary>
		/// Factory counterpart. watchdog(false, true) only reads back on newer devices, whose
		/// factory reset goes through Defaults.saveDefaultConfig(ljhandle, true), and writes fixed
		/// values on older ones.
		/// </summary>
		private void writeGetFactoryValues()
		{
			try
			{
				if(!writeFactoryDefaults())
				{
					closeForm();
					return;
				}
				if(!getDefaultValues())
				{
					closeForm();
					return;
				}
				if(!watchdog(false, true))
				{
					closeForm();
					return;
				}
				Invoke(new MethodInvoker(delegate { new ChangesMade().ShowDialog(); }));
			}
			catch(Exception ex)
			{
				error = ex.ToString();
				closeForm();
			}
		}

		//Returns false if an error occured, true otherwise
		//Runs eGets to get the default values for the LabJack
		//Updates UI
		private bool getDefaultValues()
		{
			// Scratch arrays sized like the checkbox and timer arrays; the set*UI helpers copy
			// from them.
			double[] dac = new double[2];
			bool[] analogBits, dirsB, stateB;
			analogBits = new bool[16];
			dirsB = new bool[20];
			stateB = new bool[20];
			int numTimers = 0;
			bool[] countersEn = new bool[2];
			int tPinOffset = 0;
			int tClockBase = 0;
			int tClockDiv = 0;
			int[] tModes = new int[2];
			int[] tValues = new int[2];
			
			//TJC and I/O
			//HW v1.3 supported FW1.22 and greater
			if(hwVersion > 1.3 || (hwVersion == 1.3 && fwVersion >= 1.22))
			{
				// Block 0 of the stored defaults, as read here: bytes 4-6 hold the FIO direction,
				// state and analog masks, 8-10 the same for EIO, 12-13 the CIO direction and state
				// masks, and 17-19 the timer count, counter enables and pin offset.
				byte[] fwBuffer = new byte[32];
				//Read default buffer
                if ((error = Defaults.getBlock(ljhandle, 0, fwBuffer)) != "")
					return false;
				
				//Parse out dirs and state bits
				for(int i = 0; i < 8; i++)
				{
					dirsB[i] = Convert.ToBoolean((fwBuffer[4]/(int)Math.Pow(2.0,i) & 1));	//Dirs FIO
					stateB[i] = Convert.ToBoolean((fwBuffer[5]/(int)Math.Pow(2.0,i) & 1));	//State FIO
					analogBits[i] = Convert.ToBoolean((fwBuffer[6]/(int)Math.Pow(2.0,i) & 1));	//analog FIO
					dirsB[i+8] = Convert.ToBoolean((fwBuffer[8]/(int)Math.Pow(2.0,i) & 1));	//Dirs EIO
					stateB[i+8] = Convert.ToBoolean((fwBuffer[9]/(int)Math.Pow(2.0,i) & 1));	//State EIO
					analogBits[i+8] = Convert.ToBoolean((fwBuffer[10]/(int)Math.Pow(2.0,i) & 1));	//analog EIO
					if (i < 4)
					{
						dirsB[i+16] = Convert.ToBoolean((fwBuffer[12]/(int)Math.Pow(2.0,i) & 1));	//Dirs CIO
						stateB[i+16] = Convert.ToBoolean((fwBuffer[13]/(int)Math.Pow(2.0,i) & 1));	//State CIO
					}
				}
				setAnDirStatesUI(analogBits, dirsB, stateB);

				//Parse TJC bits
				numTimers = fwBuffer[17];
				// Bit 0 enables counter 0 and bit 1 enables counter 1; (x & 2) / 2 turns the
				// second into 0 or 1.
				countersEn[0] = Convert.ToBoolean(fwBuffer[18]&1);
				countersEn[1] = Convert.ToBoolean((fwBuffer[18]&2)/2);
				tPinOffset = fwBuffer[19];
				// Block 1 holds the clock base in byte 0, the divisor in byte 1, and each timer's
				// mode and 16-bit value at bytes 16-18 for timer 0 and 20-22 for timer 1. A base
				// of 7 or more is shown as index 2.
				if ((error = Defaults.getBlock(ljhandle, 1, fwBuffer)) != "")
					return false;
				tClockBase = (fwBuffer[0] >= 7 ? 2: fwBuffer[0]);
				tClockDiv = fwBuffer[1];
				int i1, i2;
				int timerModeTemp = 0;
				for (i1 = 16, i2 = 0; i1 <= 20; i1+=4, i2++)
				{
					// Modes of 14 or more are shown as index 10, and for timer 0 any index above 9
					// moves down one to match its combo without TIMERSTOP, so a stored 10 becomes
					// index 9. Values are little-endian: bytes 16 and 39 give 16 + 39*256 = 10000.
					timerModeTemp = fwBuffer[i1] >= 14 ? 10 : fwBuffer[i1];
					if(i2 % 2 == 0 && timerModeTemp > 9)
					{
						timerModeTemp = timerModeTemp - 1;
					}
					tModes[i2] = timerModeTemp;
					tValues[i2] = fwBuffer[(i1 + 1)] + fwBuffer[(i1 + 2)]*256;
				}
				setTimerCountersUI(numTimers, countersEn, tPinOffset, tClockBase, tClockDiv, tModes, tValues);

				//Update DAC registers
				if ((error = Defaults.getBlock(ljhandle, 2, fwBuffer)) != "")
					return false;
				// Bytes 16-17 and 20-21 of block 2 are the 16-bit DAC0 and DAC1 codes. With a
				// slope under 100 both constants are multiplied by 256 before the code becomes
				// volts: slope 50, offset 0 and code 25600 give 25600/12800 = 2.0 V. The result is
				// then clamped to 0-5 V.
				dac[0] = fwBuffer[16] + fwBuffer[17]*256;
				if(dacSlopes[0] < 100)
				{
					dac[0] = (dac[0] - dacOffsets[0]*256) / (dacSlopes[0]*256);
				}
				else
				{
					dac[0] = (dac[0] - dacOffsets[0]) / dacSlopes[0];
				}
				correctDacValue(ref dac[0], false);
				
				//Dac1
				dac[1] = fwBuffer[20] + fwBuffer[21]*256;
				if(dacSlopes[1] < 100)
				{
					dac[1] = (dac[1] - dacOffsets[1]*256) / (dacSlopes[1]*256);
				}
				else
				{
					dac[1] = (dac[1] - dacOffsets[1]) / dacSlopes[1];
				}
				correctDacValue(ref dac[1], false);
					
				// DAC1 enable is passed as true on this path; its checkbox is hidden on these
				// versions.
				setDacsUI(dac, true);				
				
				//Read from NVRAM is a check for a bad configU3 command packet
				byte[] writeBuffer = new byte[26];
				// A ConfigU3 request with write mask byte 6 left at zero only reads back; its
				// reply carries the backward-compatibility flags in byte 36.
				byte[] readBuffer = new byte[38];
				double numBytes = 0;
				writeBuffer[1] = 248;
				writeBuffer[2] = 10;
				writeBuffer[3] = 8;
				for(int i = 6; i < 26; i++)
				{
					writeBuffer[i] = 0;
				}
				// Checksums are computed after every data byte is final; any byte changed
				// afterwards would need this call again.
				Checksum.extendedChecksum(ref writeBuffer, 26);
				try
				{
					numBytes = 26;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 38;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				// The reply is accepted only when bytes 4-5 match its 16-bit checksum (low byte at
				// 4), byte 0 matches the 8-bit checksum, bytes 1-3 are the expected header and
				// byte 6, the error code, is zero.
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 38);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					char[] errBuffer = new char[255];
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if( (readBuffer[1] != 248) || (readBuffer[2] != 16) || (readBuffer[3] != 8) )
				{
					error = "Incorrect ConfigU3 response packet received";
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "ConfigU3 error #" + readBuffer[6];
					return false;
				}
				// Byte 36 bit 0 is the timer/counter offset-error flag and bit 1 the 8-bit DAC
				// flag, the same layout writeDefaultValues packs into byte 23.
				setBackCompUI(Convert.ToBoolean((readBuffer[36]&1)), Convert.ToBoolean((readBuffer[36]&2)/2));
			} //End of !hwVersion<1.3
			else
			{
				byte[] writeBuffer = new byte[26];
				byte[] readBuffer = new byte[38];
				double numBytes = 0;
				double voltDbl = 0;
				char[] errBuffer = new char[255];
				
				//Read From Chip for the TJC and IO
				writeBuffer[1] = 248;
				// On older devices the ConfigU3 reply itself is the source: bytes 23-30 hold the
				// analog, direction and state masks, 31 the DAC1 enable and 32-33 the 8-bit DAC
				// codes.
				writeBuffer[2] = 10;
				writeBuffer[3] = 8;
				for(int i = 6; i < 26; i++)
				{
					writeBuffer[i] = 0;
				}
				Checksum.extendedChecksum(ref writeBuffer, 26);
				try
				{
					numBytes = 26;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 38;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 38);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if( (readBuffer[1] != 248) || (readBuffer[2] != 16) || (readBuffer[3] != 8) )
				{
					error = "Incorrect ConfigU3 response packet received";
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "ConfigU3 error #" + readBuffer[6];
					return false;
				}
				for(int i = 0; i < 8; i++)
				{
					analogBits[i] = Convert.ToBoolean((readBuffer[23]/(int)Math.Pow(2.0,i) & 1));	//Analog FIO
					dirsB[i] = Convert.ToBoolean((readBuffer[24]/(int)Math.Pow(2.0,i) & 1));	//Dirs FIO
					stateB[i] = Convert.ToBoolean((readBuffer[25]/(int)Math.Pow(2.0,i) & 1));	//State FIO
					analogBits[i+8] = Convert.ToBoolean((readBuffer[26]/(int)Math.Pow(2.0,i) & 1));	//analog EIO
					dirsB[i+8] = Convert.ToBoolean((readBuffer[27]/(int)Math.Pow(2.0,i) & 1));	//Dirs EIO
					stateB[i+8] = Convert.ToBoolean((readBuffer[28]/(int)Math.Pow(2.0,i) & 1));	//State EIO
					if (i < 4)
					{
						dirsB[i+16] = Convert.ToBoolean((readBuffer[29]/(int)Math.Pow(2.0,i) & 1));	//Dirs CIO
						stateB[i+16] = Convert.ToBoolean((readBuffer[30]/(int)Math.Pow(2.0,i) & 1));	//State CIO
					}
				}
				setAnDirStatesUI(analogBits, dirsB, stateB);
				// 8-bit codes use the reverse scaling: with a slope of 100 or more both constants
				// are divided by 256. Example: slope 51.2, offset 0 and code 128 give 2.5 V.
				voltDbl = readBuffer[32];		//Dac0
				if(dacSlopes[0] < 100)
				{
					voltDbl = (voltDbl - dacOffsets[0]) / dacSlopes[0];
				}
				else
				{
					voltDbl = (voltDbl - dacOffsets[0]/256) / (dacSlopes[0]/256);
				}
				correctDacValue(ref voltDbl, false);
				dac[0] = voltDbl;
				voltDbl = readBuffer[33];		//Dac1
				if(dacSlopes[1] < 100)
				{
					voltDbl = (voltDbl - dacOffsets[1]) / dacSlopes[1];
				}
				else
				{
					voltDbl = (voltDbl - dacOffsets[1]/256) / (dacSlopes[1]/256);
				}
				correctDacValue(ref voltDbl, false);
				dac[1] = voltDbl;

				setDacsUI(dac, Convert.ToBoolean(readBuffer[31]));

				//hwVersions 1.3 - 1.37 
				if( (hwVersion >= 1.3) && (hwVersion <= 1.37) )
				{
					// Only hardware 1.3 to 1.37 reports the backward-compatibility flags on this
					// path.
					setBackCompUI(Convert.ToBoolean((readBuffer[36]&1)), Convert.ToBoolean((readBuffer[36]&2)/2));
				}
			}
			return true;
		}

		//Returns false if an error occured, true otherwise
		//Runs ePuts to write the default values for the LabJack
		//Retrieves values from UI
		private bool writeDefaultValues()
		{
			double[] dacs = new double[2];
			bool dac1En = true;
			bool[] analogBits, dirsB, stateB;
			analogBits = new bool[16];
			dirsB = new bool[20];
			stateB = new bool[20];
			int numTimers = 0, tPinOffset = 0, tClockBase = 0, tClockDiv = 0;
			bool[] countersEn = new bool[2];
			int[] tModes = new int[2];
			int[] tValues = new int[2];
			bool disTCOErrors = false, force8Bit = false;
			
			//TJC and I/O
			//HW v1.3 supported FW1.22 and greater
			if(hwVersion > 1.3 || (hwVersion == 1.3 && fwVersion >= 1.22))
			{
				// Newer devices: reset the pin configuration, queue the DAC and line requests and
				// run them with GoOne, configure the timers and counters, then call
				// Defaults.saveDefaultConfig(ljhandle, false). The ConfigU3 write that follows
				// sets only the backward-compatibility byte.
				try
				{
					LJUD.ePut(ljhandle, LJUD.IO.PIN_CONFIGURATION_RESET, 0, 0, 0);
					
					getDacsUI(ref dacs, ref dac1En);
					LJUD.AddRequest(ljhandle, LJUD.IO.PUT_DAC, 0, dacs[0], 0, 0);
					LJUD.AddRequest(ljhandle, LJUD.IO.PUT_DAC, 1, dacs[1], 0, 0);

					getAnDirStatesUI(ref analogBits, ref dirsB, ref stateB);
					for(int i = 0; i < 20; i++)
					{
						if ( (i > 3 && hiV) || (!hiV) ) //Skip FIO0-3 on high voltage models
						{
							if(i < 16)
							{
								LJUD.AddRequest(ljhandle, LJUD.IO.PUT_ANALOG_ENABLE_BIT, i, Convert.ToDouble(analogBits[i]), 0, 0);
								if(analogBits[i])
									continue;
							}
							if(dirsB[i])
							{
								LJUD.AddRequest(ljhandle, LJUD.IO.PUT_DIGITAL_BIT, i, Convert.ToDouble(stateB[i]), 0, 0);
							}
							else
							{
								LJUD.AddRequest(ljhandle, LJUD.IO.GET_DIGITAL_BIT, i, 0, 0, 0);	//Reading the line makes it an input
							}
						}
					}
					LJUD.GoOne(ljhandle);

					// checkAllTimersUI runs before the settings are read, so out-of-range values
					// are reset in the UI first. getTimerCountersUI then returns LJUD constants,
					// with -1 as the value of any timer whose value box is disabled.
					checkAllTimersUI();
					getTimerCountersUI(ref numTimers, ref countersEn, ref tPinOffset, ref tClockBase, ref tClockDiv, ref tModes, ref tValues);
					
					TimerCounter TC = new TimerCounter(ljhandle, (int)LJUD.DEVICE.U3);
					TC.setConfig(numTimers, countersEn, tPinOffset, tClockBase, tClockDiv, tModes, tValues);
				}
				catch(LabJackUDException ex)
				{
					// A driver exception stores only its LJUDError name; any other exception
					// stores its full text.
					error = ex.LJUDError.ToString();
					return false;
				}
				catch(Exception ex)
				{
					error = "Error writing default values: " + ex.ToString();
					return false;
				}
				// saveDefaultConfig returns the empty string on success and error text otherwise.
				error = Defaults.saveDefaultConfig(ljhandle, false);
				if(error != "")
					return false;

				byte[] writeBuffer = new byte[26];
				byte[] readBuffer = new byte[38];
				double numBytes = 0;
				char[] errBuffer = new char[255];
				
				//Write Through for the Backward compat
				writeBuffer[1] = 248;
				writeBuffer[2] = 10;
				writeBuffer[3] = 8;
				for(int i = 6; i < 26; i++)
				{
					writeBuffer[i] = 0;
				}
				// Write mask 32 alone updates the backward-compatibility byte 23: bit 0 disables
				// timer/counter offset errors and bit 1 forces the 8-bit DAC, so both checked give
				// 1 + 2*1 = 3.
				writeBuffer[6] = 32;
				getBackCompUI(ref disTCOErrors, ref force8Bit);
				writeBuffer[23] = Convert.ToByte(Convert.ToByte(disTCOErrors) + Convert.ToByte(force8Bit)*2);
				Checksum.extendedChecksum(ref writeBuffer, 26);
				try
				{
					numBytes = 26;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 38;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 38);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if( (readBuffer[1] != 248) || (readBuffer[2] != 16) || (readBuffer[3] != 8) )
				{
					error = "Incorrect ConfigU3 response packet received";
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "ConfigU3 error #" + readBuffer[6];
					return false;
				}
				return true;
			}
			else
			{
				byte[] writeBuffer = new byte[26];
				byte[] readBuffer = new byte[38];
				double numBytes = 0;
				double voltDbl = 0;
				char[] errBuffer = new char[255];
				
				//Write Through for the TJC
				writeBuffer[1] = 248;
				writeBuffer[2] = 10;
				writeBuffer[3] = 8;
				for(int i = 6; i < 26; i++)
				{
					writeBuffer[i] = 0;
				}
				writeBuffer[6] = 6;		//WriteMask = 6
				getAnDirStatesUI(ref analogBits, ref dirsB, ref stateB);
				for(int i = 0; i < 8; i++)
				{
					writeBuffer[10] = (byte)(writeBuffer[10] + Convert.ToByte(analogBits[i])*(int)Math.Pow(2.0, i));
					writeBuffer[11] = (byte)(writeBuffer[11] + Convert.ToByte(dirsB[i])*(int)Math.Pow(2.0, i));
					writeBuffer[12] = (byte)(writeBuffer[12] + Convert.ToByte(stateB[i])*(int)Math.Pow(2.0, i));
					writeBuffer[13] = (byte)(writeBuffer[13] + Convert.ToByte(analogBits[i+8])*(int)Math.Pow(2.0, i));
					writeBuffer[14] = (byte)(writeBuffer[14] + Convert.ToByte(dirsB[i+8])*(int)Math.Pow(2.0, i));
					writeBuffer[15] = (byte)(writeBuffer[15] + Convert.ToByte(stateB[i+8])*(int)Math.Pow(2.0, i));
					if (i < 4)
					{
						writeBuffer[16] = (byte)(writeBuffer[16] + Convert.ToByte(dirsB[i+16])*(int)Math.Pow(2.0, i));
						writeBuffer[17] = (byte)(writeBuffer[17] + Convert.ToByte(stateB[i+16])*(int)Math.Pow(2.0, i));
					}
				}
				getDacsUI(ref dacs, ref dac1En);
				writeBuffer[18] = Convert.ToByte(dac1En);
				// Volts become an 8-bit code as slope*V + offset when the slope is under 100,
				// otherwise with both constants divided by 256. Example: slope 51.2, offset 0 and
				// 2.5 V give 128. correctDacValue clamps to 0-255, and Convert.ToByte rounds to
				// the nearest integer, with ties to even.
				if(dacSlopes[0] < 100)
				{
					voltDbl = dacSlopes[0]*dacs[0] + dacOffsets[0];
				}
				else
				{
					voltDbl = (dacSlopes[0]/256)*dacs[0] + (dacOffsets[0]/256);
				}
				correctDacValue(ref voltDbl, true);
				writeBuffer[19] = Convert.ToByte(voltDbl);
				if(dacSlopes[1] < 100)
				{
					voltDbl = dacSlopes[1]*dacs[1] + dacOffsets[1];
				}
				else
				{
					voltDbl = (dacSlopes[1]/256)*dacs[1] + (dacOffsets[1]/256);
				}
				correctDacValue(ref voltDbl, true);
				writeBuffer[20] = Convert.ToByte(voltDbl);

				//hwVersions 1.3 - 1.37
				if( (hwVersion >= 1.3) && (hwVersion <= 1.37) )
				{
					// Adding 32 to the mask also writes byte 23, but only on hardware 1.3 to 1.37.
					writeBuffer[6] = (byte)(writeBuffer[6] + 32);							//BackwardComp = 32
					getBackCompUI(ref disTCOErrors, ref force8Bit);
					writeBuffer[23] = Convert.ToByte(Convert.ToByte(disTCOErrors) + Convert.ToByte(force8Bit)*2);	//1 for disTCOErr + (1 for force8BitDAC * 2)
				}
				Checksum.extendedChecksum(ref writeBuffer, 26);
				try
				{
					numBytes = 26;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 38;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 38);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if( (readBuffer[1] != 248) || (readBuffer[2] != 16) || (readBuffer[3] != 8) )
				{
					error = "Incorrect ConfigU3 response packet received";
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "ConfigU3 error #" + readBuffer[6];
					return false;
				}
				return true;
			} //End of hwVersion<1.3
		}
		//Check to see if the voltage to be written is within the range
		private void correctDacValue(ref double voltValue, bool binary)
		{
			// NaN, for instance 0/0 from a zero slope, becomes 0. With binary true an 8-bit code
			// is clamped to 0-255, otherwise a voltage to 0-5 V, so results always fit
			// Convert.ToByte or the DAC controls.
			if(Double.IsNaN(voltValue))
			{
				voltValue = 0;
				return;
			}
			if(binary)
			{
				if(voltValue > 255)
				{
					voltValue = 255;
				}
				if(voltValue < 0)
				{
					voltValue = 0;
				}
			}
			else
			{
				if(voltValue > 5)
				{
					voltValue = 5;
				}
				if(voltValue < 0)
				{
					voltValue = 0;
				}
			}
		}

		//Returns false if an error occured, true otherwise
		//Uses ConfigU3 commands to write and read back the TJC, Backward Compat and digital direction bits
		private bool writeFactoryDefaults()
		{
			// Newer devices restore factory defaults through Defaults.saveDefaultConfig(ljhandle,
			// true); an empty result means success.
			if(hwVersion > 1.3 || (hwVersion == 1.3 && fwVersion >= 1.22))
			{
				error = Defaults.saveDefaultConfig(ljhandle, true);
				if(error != "")
					return false;
				return true;
			}

			byte[] writeBuffer = new byte[26];
			byte[] readBuffer = new byte[38];
			int i;
			double numBytes = 0;
			char[] errBuffer = new char[255];
			
				//Write Through for the Factory Defaults
				writeBuffer[1] = 248;
				// Older devices get a ConfigU3 write with mask 6, plus 32 on 1.3 to 1.37, and
				// every data byte zero. The reply is checked for its checksums and its error byte.
				writeBuffer[2] = 10;
				writeBuffer[3] = 8;
				for(i = 6; i < 26; i++)
				{
					writeBuffer[i] = 0;
				}
				writeBuffer[6] = 6;	//WriteMask = 6
				if( (hwVersion >= 1.3) && (hwVersion <= 1.37) )
				{
					writeBuffer[6] = (byte)(writeBuffer[6] + 32);	//BackwardComp = 32
				}
				Checksum.extendedChecksum(ref writeBuffer, 26);
				try
				{
					numBytes = 26;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 38;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 38);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "ConfigU3 error #" + readBuffer[6];
					return false;
				}
				return true;
		}
		//Reads Watchdog settings on timeout from the LabJack and updates the UI
		//Returns false if an error occured, true otherwise
		//If setDefault is true, the defaults are written to the LabJack
		private bool watchdog(bool readOnly, bool setDefault)
		{
			// Hardware before 1.21 has no watchdog, so this returns true without I/O. Otherwise
			// one 16-byte request is sent, and its reply is always decoded into the UI, so even
			// after a write the controls show what the device reports.
			if(hwVersion >= 1.21)
			{
				byte[] writeBuffer = new byte[16];
				byte[] readBuffer = new byte[16];
				double numBytes = 0;
				char[] errBuffer = new char[255];
			
				bool reset = false, setDIO = false, dioState = false;
				int timeout = 0;
				int dioChannel = 0;
				 
				writeBuffer[1] = 248;
				writeBuffer[2] = 5;
				writeBuffer[3] = 9;
				// With data bytes left zero and byte 6 clear, the request only reads. That happens
				// for readOnly and for setDefault on the newer devices.
				if(readOnly || ( ((hwVersion > 1.3) || (hwVersion == 1.3 && fwVersion >= 1.22)) && setDefault != false) )
				{
					for(int i = 6; i < 16; i++)
					{
						writeBuffer[i] = 0;
					}
				}
				else if(setDefault == true)
				{
					// Older devices with setDefault get byte 6 = 1, option byte 7 = 0 (neither
					// reset nor set-DIO) and a timeout of 100 (low byte 100, high byte 0).
					writeBuffer[6] = 1;
					for(int i = 7; i < 16; i++)
					{
						writeBuffer[i] = 0;
					}
					writeBuffer[8] = 100;
				}
				else 
				{
					getWatchdogUI(ref reset, ref setDIO, ref timeout, ref dioChannel, ref dioState);

					// From the UI: option byte 7 has reset at bit 5 (32) and set-DIO at bit 4
					// (16). The timeout is little-endian in bytes 8-9, and byte 10 holds the DIO
					// state in bit 7 plus the line number, the combo index plus wdDioOffset.
					// Example: timeout 300 gives 44 and 1; on a high-voltage unit index 2 with
					// state high gives 128 + 2 + 4 = 134.
					writeBuffer[6] = 1;
					writeBuffer[7] = (byte)(Convert.ToByte(reset)*32 + Convert.ToByte(setDIO)*16);
					writeBuffer[8] = Convert.ToByte(Convert.ToUInt32(timeout)&255);
					writeBuffer[9] = Convert.ToByte(Convert.ToUInt32(timeout)/256);
					writeBuffer[10] = (byte)(Convert.ToByte(dioState)*128 + Convert.ToByte(dioChannel) + wdDioOffset);
					for(int i = 11; i < 16; i++)
					{
						writeBuffer[i] = 0;
					}
				}
				Checksum.extendedChecksum(ref writeBuffer, 16);
				try
				{
					numBytes = 16;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_OUT, 0, ref numBytes, writeBuffer);
					numBytes = 16;
					LJUD.eGet(ljhandle, LJUD.IO.RAW_IN, 0, ref numBytes, readBuffer);
				}
				catch(Exception ex)
				{
					error = ex.ToString();
					return false;
				}
				ushort rExtCheck = Checksum.extendedChecksum16(readBuffer, 16);
				if( (((byte)((rExtCheck/256)&0xff)) != readBuffer[5]) || (((byte)(rExtCheck&0xff)) != readBuffer[4]) || (Checksum.extendedChecksum8(readBuffer) != readBuffer[0]) )
				{
					LJUD.ErrorToString(LJUD.LJUDERROR.CHECKSUM_ERROR, errBuffer);
					error = new string(errBuffer);
					return false;
				}
				if( (readBuffer[1] != 248) || (readBuffer[2] != 5) || (readBuffer[3] != 9) )
				{
					error = "Incorrect Watchdog response packet received";
					return false;
				}
				if(readBuffer[6] != 0)
				{
					error = "Watchdog error #" + readBuffer[6];
					return false;
				}
				// An option byte of 255 is read as no options set.
				if(readBuffer[7] == 255)
				{
					readBuffer[7] = 0;
				}
				if(Convert.ToBoolean(readBuffer[7] & (1*(int)Math.Pow(2.0,5))))
				{
					reset = true;
				}
				else
				{
					reset = false;
				}
				if(Convert.ToBoolean(readBuffer[7] & (1*(int)Math.Pow(2.0,4))))
				{
					setDIO = true;
				}
				else
				{
					setDIO = false;
				}
				// A zero timeout is shown as 1. The channel is the low five bits; values under 20
				// lose wdDioOffset, and a value of 20 or more or a negative result becomes 0.
				// Example: byte 134 gives 134 & 31 = 6, minus 4 = index 2, and bit 7 set means
				// state high.
				timeout = (readBuffer[8] + readBuffer[9]*256 > 0 ? readBuffer[8] + readBuffer[9]*256 : 1);
				dioChannel = ((readBuffer[10] & 31) < 20 ? (readBuffer[10] & 31) - wdDioOffset : 0);
				dioChannel = (dioChannel < 0 ? 0 : dioChannel);
				dioState = ( (readBuffer[10] & 128) == 0 ? false : true);
				setWatchdogUI(reset, setDIO, timeout, dioChannel, dioState);
			} //End of !hwVersion < 1.21
			return true;
		}
		private delegate void closeFormDelegate();
		/// <summary>
		/// From the worker it posts the close with BeginInvoke and returns at once, so the worker
		/// never waits on the UI thread; on the UI thread it closes directly.
		/// </summary>
		private void closeForm()
		{
			if(this.InvokeRequired)
			{
				this.BeginInvoke(new closeFormDelegate(closeForm));
				return;
			}
			this.Close();
		}
		/// <summary>
		/// Acts only when the watchdog group exists and is enabled. Disabling clears reset and
		/// set-DIO, so a later write sends no options; setDIOWD_CheckedChanged is then called
		/// directly so the channel and state boxes follow setDIOWD.
		/// </summary>
		private void enableWatchdog(bool enable)
		{
			if(hwVersion >= 1.21 && wdGBox.Enabled)
			{
				timeoutDWLabel.Enabled = enable;
				timeoutWD.Enabled = enable;
				secWDLabel.Enabled = enable;
				onTOWDlabel.Enabled = enable;
				resetWD.Enabled = enable;
				setDIOWD.Enabled = enable;
				dioChannelWD.Enabled = enable;
				dioStateWD.Enabled = enable;
				if(!enable)
				{
					resetWD.Checked = false;
					setDIOWD.Checked = false;
				}
				setDIOWD_CheckedChanged(null, null);
			}
		}

		private void enableWD_CheckedChanged(object sender, System.EventArgs e)
		{
			enableWatchdog(enableWD.Checked);
		}

		/// <summary>
		/// The channel and state boxes follow set-DIO only while the watchdog is enabled; when it
		/// is off, enableWatchdog has already disabled them.
		/// </summary>
		private void setDIOWD_CheckedChanged(object sender, System.EventArgs e)
		{
			if(enableWD.Checked)
			{
				dioChannelWD.Enabled = setDIOWD.Checked;
				dioStateWD.Enabled = setDIOWD.Checked;
			}
		}
	
		//Returns the selected item
		//Throws an exception if an error occurs
		private int getTimerClockBase()
		{
			// Maps the combo index to the LJUD clock constant. No selection (-1) or an index past
			// 6 throws, and writeDefaultValues reports that as an error.
			switch(timerCBBox.SelectedIndex)
			{
				case 0:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ4);
				case 1:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ12);
				case 2:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ48);
				case 3:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ1_DIV);
				case 4:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ4_DIV);
				case 5:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ12_DIV);
				case 6:
					return Convert.ToInt32(LJUD.TIMERCLOCKS.MHZ48_DIV);
				default:
					throw new Exception("Invalid TimerClockBase");
			}
		}
		//Returns array of timer modes and values each int may be -1, counters are not disabled individually as in the LabJackUD Driver
		//Throws an exception if an error occurs
		private void getTimerModesValues(ref int[] timerModes, ref int[] timerValues)
		{
			// Only enabled timers are filled; later entries keep what the caller put there.
			// Example: timer 0 showing index 9 becomes 10 and maps to SYSTIMERLOW.
			int i;
			int returnMode = 0;
			int tModeBoxIndex;
			
			for(i = 0; i < numTimerEnabled.Value; i++)
			{
				tModeBoxIndex = timerModeBox[i].SelectedIndex;
				if(i%2 == 0 && timerModeBox[i].SelectedIndex > 8)
				{
					tModeBoxIndex++; //Add one to the index because TIMERSTOP does not exist in the combo box for Timer0
				}
				switch(tModeBoxIndex)
				{
					case 0:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.PWM16);
						break;
					case 1:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.PWM8);
						break;
					case 2:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.RISINGEDGES32);
						break;
					case 3:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.FALLINGEDGES32);
						break;
					case 4:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.DUTYCYCLE);
						break;
					case 5:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.FIRMCOUNTER);
						break;
					case 6:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.FIRMCOUNTERDEBOUNCE);
						break;
					case 7:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.FREQOUT);
						break;
					case 8:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.QUAD);
						break;
					case 9:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.TIMERSTOP);
						break;
					case 10:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.SYSTIMERLOW);
						break;
					case 11:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.SYSTIMERHIGH);
						break;
					case 12:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.RISINGEDGES16);
						break;
					case 13:
						returnMode = Convert.ToInt32(LJUD.TIMERMODE.FALLINGEDGES16);
						break;
					default:
						throw new Exception("Invalid Timer Mode");
				}
				timerModes[i] = returnMode;
				// A disabled value box, as checkTimerModeBox leaves it for modes without a value,
				// sends -1.
				if(timerVal[i].Enabled)
				{
					timerValues[i] = Convert.ToInt32(timerVal[i].Value);
				}
				else
				{
					timerValues[i] = -1;	//Means pass nothing into TimerConfig command
				}
			}
		}

		/// <summary>
		/// Indices 3-6 are the divisor bases: choosing one enables the divisor and takes counter 0
		/// away, unchecked and disabled. Going back to a plain base re-enables counter 0 only if it
		/// was disabled, and leaves its checkbox unchecked.
		/// </summary>
		private void checkTimerCBBox()
		{
			//Timer Clock Bases with Divisors
			if(timerCBBox.SelectedIndex >= 3)
			{
				timerCD.Enabled = true;
				counterCB[0].Checked = false;	//If timerClock base > 3 then uncheck c0
				enableCounter(0, false);
			}
			else
			{
				timerCD.Enabled = false;
				if(!counterLabel[0].Enabled)
				{
					enableCounter(0, true);
				}
			}
		}

		//Enable/Disables timers and calls checkTimerVal
		private void enableTimer(int timer, bool enable)
		{
			// Acts only when the state changes, judged by the mode box. Disabling resets the value
			// to its minimum; enabling runs checkTimerModeBox with option 0, which sets the
			// current mode's default value.
			if( (timer >= 0) && (timer < TIMERS) ) //Make sure timer is a valid timerNumber
			{
				if(timerModeBox[timer].Enabled != enable)
				{
					timerLabel[timer].Enabled = enable;
					timerModeBox[timer].Enabled = enable;
					timerVal[timer].Enabled = enable;
					if(!enable)
					{
						timerVal[timer].Value = timerVal[timer].Minimum;
					}
					if(enable)
					{
						checkTimerModeBox(0, timer);
					}
				}
			}
		}
		//Enables or Disables Counter Controls
		private void enableCounter(int counter, bool enable)
		{
			// Changes only Enabled; callers decide the Checked state.
			counterLabel[counter].Enabled = enable;
			counterCB[counter].Enabled = enable;
		}
		//Updates the maximum value on the edit box to the maximum
		//  value for the chosen Timer Mode
		//  If option is 0, the value is set to its default
		//  Also checks itself (from QUAD to !QUAD), etc.
		private void checkTimerModeBox(int option, int timerNum)
		{
			// Timers work in pairs 0/1: the partner of an even timer is the next one, of an odd
			// timer the previous one. Option 0 sets the mode's default value, while any other
			// option keeps a value that fits the new range. The minimum goes to 0 first, so only
			// the odd-timer TIMERSTOP case raises it to 1.
			int compareTimerNum = 0;
			bool isTimerOdd = Convert.ToBoolean(timerNum % 2);

			if((timerNum >= TIMERS) && (timerNum < 0)) //If invalid selection or greater than the available number
				return;

			//Configure Logic based on Timer0 to be the same as Timer1
			if(timerNum % 2 == 0)
			{
				compareTimerNum = timerNum + 1;
			}
			else
			{
				compareTimerNum = timerNum - 1;
			}

			//Set minimum to 0 before configuring
			timerVal[timerNum].Minimum = 0;

			//Quad Logic - make sure both timers are quads
			if( (timerModeBox[timerNum].SelectedIndex == 8) && (timerLabel[timerNum].Enabled) )
			{
				// Index 8 is QUAD in both combos. If this is timer 0 and timer 1 is not enabled,
				// numTimerEnabled is raised to timerNum + 2, and both changes fire handlers that
				// run this method for the partner. Example: with one timer enabled, setting timer
				// 0 to QUAD makes the count 2 and timer 1 QUAD with value 0.
				if( (compareTimerNum > timerNum) && (compareTimerNum > numTimerEnabled.Value - 1) )
				{
					numTimerEnabled.Value = timerNum + 2;
				}
				timerModeBox[compareTimerNum].SelectedIndex = 8;
			}
		
			//If timerNum's Quad mode has changed to non-quad, change timer compareTimerNum
			//  to a non-quad mode as well
			if( (timerModeBox[timerNum].SelectedIndex != 8) && (timerModeBox[compareTimerNum].SelectedIndex == 8) )
			{
				// Leaving QUAD moves an enabled partner to SYSTIMERLOW, which is index 10 in timer
				// 1's list and index 9 in timer 0's shorter list. The test numTimerEnabled - 1 >
				// compareTimerNum - 1 holds exactly when the partner is enabled.
				if(numTimerEnabled.Value - 1 > compareTimerNum - 1 ) 
				{
					if(Convert.ToBoolean(compareTimerNum % 2)) //is compareTimer Odd
					{
						timerModeBox[compareTimerNum].SelectedIndex = 10;
					}
					else
					{
						timerModeBox[compareTimerNum].SelectedIndex = 9;
					}
				}
			}
			switch(timerModeBox[timerNum].SelectedIndex)
			{
				// Value limits depend on the combo index, and the value box is enabled only while
				// its timer row is enabled. PWM modes take 0-65535 and default to 32768.
				case 0:	//PWM16
				case 1:	//PWM8
					if(timerLabel[timerNum].Enabled)
					{
						timerVal[timerNum].Enabled = true; //Pointer for timerVal[timerNum]
					}
					timerVal[timerNum].Maximum = 65535;
					if(option == 0)
					{
						timerVal[timerNum].Value = 32768;
					}
					else
					{
						if( (timerVal[timerNum].Value > timerVal[timerNum].Maximum) || (timerVal[timerNum].Value < timerVal[timerNum].Minimum) )
						{
							timerVal[timerNum].Value	= 32768;
						}
					}
					break;
				case 6:	//FirmCounterDebounce
				case 7: //FreqOut
					if(timerLabel[timerNum].Enabled)
					{
						timerVal[timerNum].Enabled = true; //Pointer for timerVal[timerNum]
					}
					// FIRMCOUNTERDEBOUNCE allows up to 511 and FREQOUT up to 255; both default to
					// 1.
					if(timerModeBox[timerNum].SelectedIndex == 6)
						timerVal[timerNum].Maximum = 511;
					else
						timerVal[timerNum].Maximum = 255;
					if(option == 0)
						timerVal[timerNum].Value = 1;
					else
					{
						if( (timerVal[timerNum].Value > timerVal[timerNum].Maximum) || (timerVal[timerNum].Value < timerVal[timerNum].Minimum) )
							timerVal[timerNum].Value	= 1;
					}
					break;		
				case 8:		//QUAD
					if(timerLabel[timerNum].Enabled)
					{
						timerVal[timerNum].Enabled = true; //Pointer for timerVal[timerNum]
					}
					timerVal[timerNum].Maximum = 65535;
					if(option == 0)
					{
						timerVal[timerNum].Value = 0;
					}
					else
					{
						if( (timerVal[timerNum].Value > timerVal[timerNum].Maximum) || (timerVal[timerNum].Value < timerVal[timerNum].Minimum) )
						{
							timerVal[timerNum].Value	= 0;
						}
					}
					break;
				case 9:		//TIMERSTOP on Timer1, SYSTIMERLOW on Timer0
					if(isTimerOdd)
					{
						if(timerLabel[timerNum].Enabled)
						{
							timerVal[timerNum].Enabled = true; //Pointer for timerVal[timerNum]
						}
						timerVal[timerNum].Minimum = 1;
						timerVal[timerNum].Maximum = 65535;
						if(option == 0)
						{
							timerVal[timerNum].Value = 32786;
						}
						else
						{
							if( (timerVal[timerNum].Value > timerVal[timerNum].Maximum) || (timerVal[timerNum].Value < timerVal[timerNum].Minimum) )
							{
								timerVal[timerNum].Value	= 32768;
							}
						}
					}
					else
					{
						timerVal[timerNum].Maximum = 65535; //default max value
						if(timerLabel[timerNum].Enabled)
						{
							timerVal[timerNum].Enabled = false; //Pointer for timerVal[timerNum]
						}
					}
					break;
				default:
					// The remaining modes (edge counters, duty cycle, firmware counter, system
					// timers) take no value, so the box is disabled and getTimerModesValues sends
					// -1 for them.
					timerVal[timerNum].Maximum = 65535; //default max value
					if(timerLabel[timerNum].Enabled)
					{
						timerVal[timerNum].Enabled = false; //Pointer for timerVal[timerNum]
					}
					break;
			} //End of Switch
		}


		//Runs everytime the NumberTimerEnabled numericwUpDown, TimerCB checkBox, CounterCB checkBox,
		//  or PinOffset numberWUpDown is clicked and also by the application
		//Checks to see what digital modes should be disabled based on the corresponding TDACs
		private void checkDigital()
		{
			int pinsUsed = 0;

			// Each enabled timer and each checked counter takes one line, counted from pinOffset.
			pinsUsed = Convert.ToInt32(numTimerEnabled.Value) + Convert.ToInt32(counterCB[0].Checked) + Convert.ToInt32(counterCB[1].Checked);

			//Timers and counters can use FIO4 through EIO3
			for(int tdac = 4; tdac < 12; tdac++)
			{
				if( (tdac >= pinOffset.Value) && (tdac < pinOffset.Value + pinsUsed) )
				{
					ddLabel[tdac].ForeColor = System.Drawing.Color.Red;
					dsLabel[tdac].ForeColor = System.Drawing.Color.Red;
					aiLabel[tdac].ForeColor = System.Drawing.Color.Red;
					ioStatesArray[tdac].Enabled = false;
					ioDirsArray[tdac].Enabled = false;
					ioAnalogsArray[tdac].Checked = false;
					ioAnalogsArray[tdac].Enabled = false;
				}
				else
				{
					if(ddLabel[tdac].ForeColor == System.Drawing.Color.Red)
					{
						ddLabel[tdac].ForeColor = System.Drawing.Color.Black;
						dsLabel[tdac].ForeColor = System.Drawing.Color.Black;
						aiLabel[tdac].ForeColor = System.Drawing.Color.Black;
					}
					ioStatesArray[tdac].Enabled = true;
					ioDirsArray[tdac].Enabled = true;
					ioAnalogsArray[tdac].Enabled = true;
				}
			}
		}

		
		// Called whenever the number of enabled timer is changed
		// Enables or disables timer controls based on the number of timers enabled
		private void checkNumTimerEnabled()
		{ 	
			//Traverse to num of Timers enabled and make static pointers available/unavailble based on what we need for timers
			for(int i = 0; i < numTimerEnabled.Value; i++)
			{
				// Timers below the count are enabled and the rest disabled; enableTimer ignores
				// timers already in the requested state.
				enableTimer(i, true);
			}
				
			for(int j = Convert.ToInt32(numTimerEnabled.Value); j < TIMERS; j++)
			{
				enableTimer(j, false);
			}
		}

		/// <summary>
		/// A new count also changes pinsUsed, so the line locks are rechecked.
		/// </summary>
		private void numTimerEnabled_ValueChanged(object sender, System.EventArgs e)
		{
			checkNumTimerEnabled();
			checkDigital();
		}

		private void timerCBBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkTimerCBBox();
		}

		/// <summary>
		/// One handler serves both mode boxes: sender picks the timer, and option 0 resets its
		/// value to the new mode's default.
		/// </summary>
		private void timerModeBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			for(int i = 0; i < TIMERS; i++)
			{
				if(timerModeBox[i].Equals(sender))
				{
					checkTimerModeBox(0, i);  //The zero parameter makes it set the default value
					return;
				}
			}
		}

		private void counterCB_CheckedChanged(object sender, System.EventArgs e)
		{
			checkDigital();
		}

		/// <summary>
		/// Moving the offset shifts which lines are taken.
		/// </summary>
		private void pinOffset_ValueChanged(object sender, System.EventArgs e)
		{
			checkDigital();
		}

		private void backCompatGBox_Enter(object sender, System.EventArgs e)
		{
		}
	}
}
