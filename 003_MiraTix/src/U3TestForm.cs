/*
 * Drives a live test panel for a LabJack U3 with sixteen flexible lines, four CIO lines, two DACs,
 * two timers and two counters, plus temperature and reference readings. myInit maps the numbered
 * designer controls into channel-indexed arrays, shapes the negative-channel lists by hardware
 * version, and starts a background thread running updateIO; a one-second UI timer then starts a
 * fresh pass whenever the previous one has ended. Each pass runs under lock(this): it writes the
 * DACs and syncs the analog-enable bits, then queues and reads the flexible I/O, CIO and
 * timer/counter requests through the LJUD AddRequest, GoOne, GetResult cycle, stopping at the
 * first step that returns an error. Results reach the controls only through setters that re-post
 * themselves with BeginInvoke, while user edits travel the other way through cached fields and
 * flags. The Config button runs a modal U3ConfigTCForm, copies its timer/counter settings back,
 * and greys out the flexible lines those features occupy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraTix
{
	public class U3TestForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These delegates let the setters below re-post themselves to the UI thread with
		/// BeginInvoke when the update thread calls them.
		/// </summary>
		private delegate void setVoltageDelegate(int index, double vol);
		private delegate void setStateDelegate(int index, bool state);
		private delegate void checkDAC1Delegate();
		private delegate void setErrorDelegate(string error);
		private delegate void setTimerCounterValuesDelegate(int index, double val);

		/// <summary>
		/// These arrays are filled in myInit so that one index addresses every control of a
		/// channel. Indices 0-7 are FIO rows and 8-15 are EIO rows, and the FIO/EIO label and state
		/// arrays are indexed by channel minus 8 for EIO.
		/// </summary>
		private System.Windows.Forms.ComboBox[] negChnlBox;
		private System.Windows.Forms.RadioButton[] ainRB;
		private System.Windows.Forms.RadioButton[] diRB;
		private System.Windows.Forms.RadioButton[] doRB;
		private System.Windows.Forms.Label[] fioLabel;
		private System.Windows.Forms.Label[] eioLabel;
		private System.Windows.Forms.CheckBox[] fioStateCB;
		private System.Windows.Forms.CheckBox[] eioStateCB;
		private System.Windows.Forms.Label[] voltLabel;
		private System.Windows.Forms.CheckBox[] cioStateCB;
		private System.Windows.Forms.CheckBox[] cioDirCB;
		/// <summary>
		/// Holds the last committed SelectedIndex of each negative-channel box, so the update
		/// thread reads a plain int instead of touching the combo box.
		/// </summary>
		private int[] negChnlIndex;
		/// <summary>
		/// Holds the item list given to all sixteen boxes. Its length (19 or 18) and the position
		/// of each AINn entry depend on hwVersion.
		/// </summary>
		private string[] negChnlList;
		/// <summary>
		/// The LJUD handle used by every request. The parameterless constructor leaves it at 0.
		/// </summary>
		public int handle;
		/// <summary>
		/// Stays false until the first pass gets past setFlexibleIO. While it is false, each pass
		/// repeats the timer/counter shutdown and addGetFlexibleIO also reads the calibration
		/// constants.
		/// </summary>
		public bool initSuccess;
		/// <summary>
		/// These are taken from calData[10] and calData[11] on the first pass when hwVersion is
		/// below 1.30. Otherwise they stay 0.
		/// </summary>
		public double vrefVal;
		public double vregVal;
		/// <summary>
		/// Holds four enable flags: indices 0 and 1 are timers and 2 and 3 are counters. The number
		/// of set flags is how many flexible lines, starting at pinOffset, checkAllFlexibleIO
		/// disables.
		/// </summary>
		private bool[] timerCounters;
		/// <summary>
		/// The first flexible channel that timers/counters occupy.
		/// </summary>
		private int pinOffset;
		/// <summary>
		/// Selects the clock case in setScaled's switch (0-6). timerCD is the divisor used by cases
		/// 3-6, where 0 means 256.
		/// </summary>
		private int timerCB;
		private ulong timerCD;
		/// <summary>
		/// Holds the mode number per timer. It decides editability and value range in enableTimer,
		/// whether the poll reads the timer, and how setScaled formats the value.
		/// </summary>
		private int[] timerMode;
		/// <summary>
		/// Set on the UI thread by the ValueChanged handlers and consumed and cleared by
		/// addGetTimerCounters on the update thread.
		/// </summary>
		private bool[] timerValueUpdate = new bool[2];
		private U3ConfigTCForm configTCForm;
		/// <summary>
		/// Counts timer ticks since the last setError. updateTimerTick blanks the error box when it
		/// gets large enough.
		/// </summary>
		private int errorTime;
		/// <summary>
		/// Holds the timer values exchanged with the config dialog. They are handed in when it
		/// opens and copied back on OK.
		/// </summary>
		private int[] timerValueSet;

		private LabJack.LabJackUD.U3 ourU3;
		/// <summary>
		/// Defaults to 0 when the caller gives no version, so every "hwVersion &lt; 1.30" branch
		/// applies.
		/// </summary>
		private double hwVersion;
		private bool hiV;

		/// <summary>
		/// Cached copies of the DAC boxes, written by their ValueChanged handlers on the UI thread,
		/// so updateDAC can run on the worker thread without reading the controls.
		/// </summary>
		private double dac0Voltage;
		private double dac1Voltage;

		/// <summary>
		/// Holds the thread of the current update pass. updateTimerTick replaces it with a new
		/// thread only once IsAlive is false.
		/// </summary>
		private System.Threading.Thread updateThread;
		/// <summary>
		/// True while the designer's startup text is still in errorBox. The first setError clears
		/// it.
		/// </summary>
		private bool startMessage;

		private System.Windows.Forms.Panel u3TestPanel;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.GroupBox flexibleIOGroup;
		private System.Windows.Forms.GroupBox CIOLinesGroup;
		private System.Windows.Forms.GroupBox analogOutputGroup;
		private System.Windows.Forms.NumericUpDown dac00;
		private System.Windows.Forms.NumericUpDown dac01;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label dac01Label;
		private System.Windows.Forms.ComboBox negChnlBox00;
		private System.Windows.Forms.ComboBox negChnlBox01;
		private System.Windows.Forms.ComboBox negChnlBox02;
		private System.Windows.Forms.ComboBox negChnlBox03;
		private System.Windows.Forms.ComboBox negChnlBox04;
		private System.Windows.Forms.ComboBox negChnlBox05;
		private System.Windows.Forms.ComboBox negChnlBox06;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton ainRB00;
		private System.Windows.Forms.RadioButton diRB00;
		private System.Windows.Forms.RadioButton doRB00;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.RadioButton diRB01;
		private System.Windows.Forms.RadioButton ainRB01;
		private System.Windows.Forms.RadioButton diRB02;
		private System.Windows.Forms.RadioButton ainRB02;
		private System.Windows.Forms.RadioButton diRB03;
		private System.Windows.Forms.RadioButton ainRB03;
		private System.Windows.Forms.RadioButton diRB04;
		private System.Windows.Forms.RadioButton ainRB04;
		private System.Windows.Forms.RadioButton diRB05;
		private System.Windows.Forms.RadioButton ainRB05;
		private System.Windows.Forms.RadioButton diRB06;
		private System.Windows.Forms.RadioButton ainRB06;
		private System.Windows.Forms.Label fioLabel00;
		private System.Windows.Forms.Label fioLabel01;
		private System.Windows.Forms.Label fioLabel02;
		private System.Windows.Forms.Label fioLabel03;
		private System.Windows.Forms.Label fioLabel04;
		private System.Windows.Forms.Label fioLabel05;
		private System.Windows.Forms.Label fioLabel06;
		private System.Windows.Forms.Label voltLabel00;
		private System.Windows.Forms.Label voltLabel01;
		private System.Windows.Forms.Label voltLabel02;
		private System.Windows.Forms.Label voltLabel03;
		private System.Windows.Forms.Label voltLabel04;
		private System.Windows.Forms.Label voltLabel05;
		private System.Windows.Forms.Label voltLabel06;
		private System.Windows.Forms.CheckBox fioStateCB00;
		private System.Windows.Forms.CheckBox fioStateCB01;
		private System.Windows.Forms.CheckBox fioStateCB02;
		private System.Windows.Forms.CheckBox fioStateCB03;
		private System.Windows.Forms.CheckBox fioStateCB04;
		private System.Windows.Forms.CheckBox fioStateCB05;
		private System.Windows.Forms.CheckBox fioStateCB06;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox cioDirCB00;
		private System.Windows.Forms.CheckBox cioDirCB01;
		private System.Windows.Forms.CheckBox cioDirCB02;
		private System.Windows.Forms.CheckBox cioDirCB03;
		private System.Windows.Forms.CheckBox cioStateCB03;
		private System.Windows.Forms.CheckBox cioStateCB02;
		private System.Windows.Forms.CheckBox cioStateCB01;
		private System.Windows.Forms.CheckBox cioStateCB00;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label eioLabel06;
		private System.Windows.Forms.Label eioLabel05;
		private System.Windows.Forms.Label eioLabel04;
		private System.Windows.Forms.Label eioLabel03;
		private System.Windows.Forms.Label eioLabel02;
		private System.Windows.Forms.Label eioLabel01;
		private System.Windows.Forms.Label eioLabel00;
		private System.Windows.Forms.RadioButton diRB14;
		private System.Windows.Forms.RadioButton ainRB14;
		private System.Windows.Forms.RadioButton diRB13;
		private System.Windows.Forms.RadioButton ainRB13;
		private System.Windows.Forms.RadioButton diRB12;
		private System.Windows.Forms.RadioButton ainRB12;
		private System.Windows.Forms.RadioButton diRB11;
		private System.Windows.Forms.RadioButton ainRB11;
		private System.Windows.Forms.RadioButton diRB10;
		private System.Windows.Forms.RadioButton ainRB10;
		private System.Windows.Forms.RadioButton diRB08;
		private System.Windows.Forms.RadioButton ainRB08;
		private System.Windows.Forms.RadioButton diRB09;
		private System.Windows.Forms.RadioButton ainRB09;
		private System.Windows.Forms.Label fioLabel07;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.RadioButton diRB07;
		private System.Windows.Forms.RadioButton ainRB07;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.RadioButton diRB15;
		private System.Windows.Forms.RadioButton ainRB15;
		private System.Windows.Forms.RadioButton doRB01;
		private System.Windows.Forms.RadioButton doRB02;
		private System.Windows.Forms.RadioButton doRB03;
		private System.Windows.Forms.RadioButton doRB04;
		private System.Windows.Forms.RadioButton doRB05;
		private System.Windows.Forms.RadioButton doRB06;
		private System.Windows.Forms.RadioButton doRB07;
		private System.Windows.Forms.RadioButton doRB14;
		private System.Windows.Forms.RadioButton doRB13;
		private System.Windows.Forms.RadioButton doRB12;
		private System.Windows.Forms.RadioButton doRB11;
		private System.Windows.Forms.RadioButton doRB10;
		private System.Windows.Forms.RadioButton doRB08;
		private System.Windows.Forms.RadioButton doRB09;
		private System.Windows.Forms.RadioButton doRB15;
		private System.Windows.Forms.Label voltLabel14;
		private System.Windows.Forms.Label voltLabel13;
		private System.Windows.Forms.Label voltLabel12;
		private System.Windows.Forms.Label voltLabel11;
		private System.Windows.Forms.Label voltLabel10;
		private System.Windows.Forms.Label voltLabel09;
		private System.Windows.Forms.Label voltLabel08;
		private System.Windows.Forms.Label voltLabel07;
		private System.Windows.Forms.Label voltLabel15;
		private System.Windows.Forms.CheckBox eioStateCB06;
		private System.Windows.Forms.CheckBox eioStateCB05;
		private System.Windows.Forms.CheckBox eioStateCB04;
		private System.Windows.Forms.CheckBox eioStateCB03;
		private System.Windows.Forms.CheckBox eioStateCB02;
		private System.Windows.Forms.CheckBox eioStateCB01;
		private System.Windows.Forms.CheckBox eioStateCB00;
		private System.Windows.Forms.ComboBox negChnlBox14;
		private System.Windows.Forms.ComboBox negChnlBox13;
		private System.Windows.Forms.ComboBox negChnlBox12;
		private System.Windows.Forms.ComboBox negChnlBox11;
		private System.Windows.Forms.ComboBox negChnlBox10;
		private System.Windows.Forms.ComboBox negChnlBox09;
		private System.Windows.Forms.ComboBox negChnlBox08;
		private System.Windows.Forms.CheckBox fioStateCB07;
		private System.Windows.Forms.ComboBox negChnlBox07;
		private System.Windows.Forms.CheckBox eioStateCB07;
		private System.Windows.Forms.Label eioLabel07;
		private System.Windows.Forms.ComboBox negChnlBox15;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label tempLabel;
		private System.Windows.Forms.CheckBox dac01CB;
		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.Label vregSLabel;
		private System.Windows.Forms.Label vregCLabel;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.CheckBox counterResCB00;
		private System.Windows.Forms.CheckBox timerResCB01;
		private System.Windows.Forms.CheckBox timerResCB00;
		private System.Windows.Forms.NumericUpDown timerVal00;
		private System.Windows.Forms.NumericUpDown timerVal01;
		private System.Windows.Forms.CheckBox counterResCB01;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox timerScaled00;
		private System.Windows.Forms.TextBox timerScaled01;
		private System.Windows.Forms.TextBox errorBox;
		private System.Windows.Forms.TextBox counterVal00;
		private System.Windows.Forms.TextBox counterVal01;
		private System.Windows.Forms.Label counterLabel01;
		private System.Windows.Forms.Label counterLabel00;
		private System.Windows.Forms.Label timerLabel01;
		private System.Windows.Forms.Label timerLabel00;
		private System.Windows.Forms.Button configTCButton;
		private System.Windows.Forms.GroupBox tcGroup;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label vregSLLabel;
		private System.Windows.Forms.Label vregVoltLabel;
		private System.Windows.Forms.Label vregCLLabel;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Leaves handle, ourU3, hwVersion and hiV at their defaults, so myInit takes the
		/// below-1.30 layout.
		/// </summary>
		public U3TestForm()
		{
			InitializeComponent();

			myInit();
		}

		/// <summary>
		/// hwVersion stays 0 here, so the older negative-channel list and the user-toggled DAC1
		/// checkbox are used.
		/// </summary>
		public U3TestForm(LabJack.LabJackUD.U3 u3)
		{
			InitializeComponent();

			handle = u3.ljhandle;
			ourU3 = u3;

			myInit();
		}

		/// <summary>
		/// The version and highVoltage flag set here choose the negative-channel list, hide DAC1's
		/// checkbox, and hide the Vreg labels and DI/DO buttons in myInit.
		/// </summary>
		public U3TestForm(LabJack.LabJackUD.U3 u3, double hardwareVersion, bool highVoltage)
		{
			InitializeComponent();

			handle = u3.ljhandle;
			ourU3 = u3;
			hwVersion = hardwareVersion;
			hiV = highVoltage;

			myInit();
		}

		/// <summary>
		/// Must run after InitializeComponent because it wires the arrays to the designer controls.
		/// It starts the update thread last, once the arrays and default fields updateIO reads are
		/// in place.
		/// </summary>
		private void myInit()
		{
			//No flickery updates
			this.SetStyle(ControlStyles.UserPaint |
						  ControlStyles.AllPaintingInWmPaint |
						  ControlStyles.DoubleBuffer, true);

			flexibleIOGroup.Click += new EventHandler(focusClick);
			CIOLinesGroup.Click += new EventHandler(focusClick);
			analogOutputGroup.Click += new EventHandler(focusClick);
			tcGroup.Click += new EventHandler(focusClick);

			dac00.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
			dac01.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
			timerVal00.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);
			timerVal01.Leave += new EventHandler(MiraTix.CommonEventHandlers.NumericUpDown_Leave);

			// This list has 19 entries, so AINn sits at index n+3. checkDAC1 recognises this form
			// by its count of 19 and shortens it to 17 when DAC1 is enabled.
			if (hwVersion < 1.30) {
				this.negChnlList = new string[] { "SE", "Vref", "0 - 3.6",
												  "AIN0",  "AIN1",   "AIN2",  "AIN3",
												  "AIN4",  "AIN5",   "AIN6",  "AIN7",
												  "AIN8",  "AIN9",   "AIN10", "AIN11",
												  "AIN12", "AIN13",  "AIN14", "AIN15"};
			}
			else {
				// This list has 18 entries, so AINn sits at index n+2. Entry 1's text depends on
				// hiV.
				this.negChnlList = new string[] { "SE", (hiV) ? "-10 - +20" : "0-3.6",
												  "AIN0",  "AIN1",   "AIN2",  "AIN3",
												  "AIN4",  "AIN5",   "AIN6",  "AIN7",
												  "AIN8",  "AIN9",   "AIN10", "AIN11",
												  "AIN12", "AIN13",  "AIN14", "AIN15"};
			}

			negChnlBox = new ComboBox[16];
			negChnlBox[0] = negChnlBox00;
			negChnlBox[1] = negChnlBox01;
			negChnlBox[2] = negChnlBox02;
			negChnlBox[3] = negChnlBox03;
			negChnlBox[4] = negChnlBox04;
			negChnlBox[5] = negChnlBox05;
			negChnlBox[6] = negChnlBox06;
			negChnlBox[7] = negChnlBox07;
			negChnlBox[8] = negChnlBox08;
			negChnlBox[9] = negChnlBox09;
			negChnlBox[10] = negChnlBox10;
			negChnlBox[11] = negChnlBox11;
			negChnlBox[12] = negChnlBox12;
			negChnlBox[13] = negChnlBox13;
			negChnlBox[14] = negChnlBox14;
			negChnlBox[15] = negChnlBox15;
			this.negChnlIndex = new int[16];
			for (int i = 0; i < 16; i++)
			{
				// On 1.30-1.37 hiV units, entry 1 is replaced just before box 4 is filled. Boxes
				// 0-3 already hold the earlier string and keep it, while boxes 4-15 get "0 - 3.6".
				if (i == 4 && hwVersion >= 1.30 && hwVersion <= 1.37 && hiV) 
				{
					negChnlList[1] = "0 - 3.6";
				}
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, which
				// fires only on user selection, so negChnlIndex is reset by hand to match "SE".
				negChnlIndex[i] = 0;
				this.negChnlBox[i].Items.AddRange(this.negChnlList);
				this.negChnlBox[i].SelectedIndex = 0;
			}

			ainRB = new RadioButton[16];
			ainRB[0] = ainRB00;
			ainRB[1] = ainRB01;
			ainRB[2] = ainRB02;
			ainRB[3] = ainRB03;
			ainRB[4] = ainRB04;
			ainRB[5] = ainRB05;
			ainRB[6] = ainRB06;
			ainRB[7] = ainRB07;
			ainRB[8] = ainRB08;
			ainRB[9] = ainRB09;
			ainRB[10] = ainRB10;
			ainRB[11] = ainRB11;
			ainRB[12] = ainRB12;
			ainRB[13] = ainRB13;
			ainRB[14] = ainRB14;
			ainRB[15] = ainRB15;

			diRB = new RadioButton[16];
			diRB[0] = diRB00;
			diRB[1] = diRB01;
			diRB[2] = diRB02;
			diRB[3] = diRB03;
			diRB[4] = diRB04;
			diRB[5] = diRB05;
			diRB[6] = diRB06;
			diRB[7] = diRB07;
			diRB[8] = diRB08;
			diRB[9] = diRB09;
			diRB[10] = diRB10;
			diRB[11] = diRB11;
			diRB[12] = diRB12;
			diRB[13] = diRB13;
			diRB[14] = diRB14;
			diRB[15] = diRB15;

			doRB = new RadioButton[16];
			doRB[0] = doRB00;
			doRB[1] = doRB01;
			doRB[2] = doRB02;
			doRB[3] = doRB03;
			doRB[4] = doRB04;
			doRB[5] = doRB05;
			doRB[6] = doRB06;
			doRB[7] = doRB07;
			doRB[8] = doRB08;
			doRB[9] = doRB09;
			doRB[10] = doRB10;
			doRB[11] = doRB11;
			doRB[12] = doRB12;
			doRB[13] = doRB13;
			doRB[14] = doRB14;
			doRB[15] = doRB15;

			this.fioLabel = new Label[8];
			this.fioLabel[0] = this.fioLabel00;
			this.fioLabel[1] = this.fioLabel01;
			this.fioLabel[2] = this.fioLabel02;
			this.fioLabel[3] = this.fioLabel03;
			this.fioLabel[4] = this.fioLabel04;
			this.fioLabel[5] = this.fioLabel05;
			this.fioLabel[6] = this.fioLabel06;
			this.fioLabel[7] = this.fioLabel07;
			
			this.eioLabel = new Label[8];
			this.eioLabel[0] = this.eioLabel00;
			this.eioLabel[1] = this.eioLabel01;
			this.eioLabel[2] = this.eioLabel02;
			this.eioLabel[3] = this.eioLabel03;
			this.eioLabel[4] = this.eioLabel04;
			this.eioLabel[5] = this.eioLabel05;
			this.eioLabel[6] = this.eioLabel06;
			this.eioLabel[7] = this.eioLabel07;

			this.fioStateCB = new CheckBox[8];
			this.fioStateCB[0] = this.fioStateCB00;
			this.fioStateCB[1] = this.fioStateCB01;
			this.fioStateCB[2] = this.fioStateCB02;
			this.fioStateCB[3] = this.fioStateCB03;
			this.fioStateCB[4] = this.fioStateCB04;
			this.fioStateCB[5] = this.fioStateCB05;
			this.fioStateCB[6] = this.fioStateCB06;
			this.fioStateCB[7] = this.fioStateCB07;

			this.eioStateCB = new CheckBox[8];
			this.eioStateCB[0] = this.eioStateCB00;
			this.eioStateCB[1] = this.eioStateCB01;
			this.eioStateCB[2] = this.eioStateCB02;
			this.eioStateCB[3] = this.eioStateCB03;
			this.eioStateCB[4] = this.eioStateCB04;
			this.eioStateCB[5] = this.eioStateCB05;
			this.eioStateCB[6] = this.eioStateCB06;
			this.eioStateCB[7] = this.eioStateCB07;

			// There are 19 slots: 0-15 are channel readings, 16 is temperature, 17 is stored Vreg
			// and 18 is measured Vreg. setVoltage treats index 19 as the DAC1 box instead of a
			// label.
			this.voltLabel = new Label[19];
			this.voltLabel[0] = voltLabel00;
			this.voltLabel[1] = voltLabel01;
			this.voltLabel[2] = voltLabel02;
			this.voltLabel[3] = voltLabel03;
			this.voltLabel[4] = voltLabel04;
			this.voltLabel[5] = voltLabel05;
			this.voltLabel[6] = voltLabel06;
			this.voltLabel[7] = voltLabel07;
			this.voltLabel[8] = voltLabel08;
			this.voltLabel[9] = voltLabel09;
			this.voltLabel[10] = voltLabel10;
			this.voltLabel[11] = voltLabel11;
			this.voltLabel[12] = voltLabel12;
			this.voltLabel[13] = voltLabel13;
			this.voltLabel[14] = voltLabel14;
			this.voltLabel[15] = voltLabel15;
			this.voltLabel[16] = this.tempLabel;
			this.voltLabel[17] = this.vregSLabel;
			this.voltLabel[18] = this.vregCLabel;

			// CIO index i corresponds to LJUD channel i+16 in addGetCIOStates and setState.
			this.cioStateCB = new CheckBox[4];
			this.cioStateCB[0] = this.cioStateCB00;
			this.cioStateCB[1] = this.cioStateCB01;
			this.cioStateCB[2] = this.cioStateCB02;
			this.cioStateCB[3] = this.cioStateCB03;

			this.cioDirCB = new CheckBox[4];
			this.cioDirCB[0] = cioDirCB00;
			this.cioDirCB[1] = cioDirCB01;
			this.cioDirCB[2] = cioDirCB02;
			this.cioDirCB[3] = cioDirCB03;

			//Analog Input Init

			this.vrefVal = 0;
			this.vregVal = 0;

			//Timer/Counter Init

			timerCounters = new bool[4] { false, false, false, false };
			// These defaults are what the config dialog shows the first time it opens: pins from
			// 4, divisor 1, clock case 2, both timers in mode 10, and values 32768.
			this.pinOffset = 4;
			this.timerCD = 1;
			this.timerCB = 2;
			this.timerMode = new int[2] { 10, 10 };
			this.timerValueSet = new int[2] { 32768, 32768 };

			//Create config form
			configTCForm = new U3ConfigTCForm(ourU3);
			configTCForm.handle = handle;

			//Disable timers and counters
			enableCounter(0, false);
			enableCounter(1, false);
			enableTimer(0, false);
			enableTimer(1, false);

			//Init error box
			this.errorTime = 0;

			// Below 1.30 the user may toggle DAC1. Otherwise the box is hidden and forced checked,
			// so updateDAC always drives DAC1 and checkDAC1 never reshapes the 18-entry lists.
			if (this.hwVersion < 1.3)
			{
				this.dac01CB.Enabled = true;
				this.dac01CB.Visible = true;
			}
			else
			{
				this.dac01CB.Enabled = false;
				this.dac01CB.Visible = false;
				this.dac01CB.Checked = true;

				//Digital I/O is unavailable on FIO0-3 of hv
				if (hiV)
				{
					// ainRB stays enabled for these lines, so setFlexibleIO and addGetFlexibleIO
					// still poll them as analog inputs.
					for(int i = 0; i < 4; i++)
					{
						this.diRB[i].Enabled = false;
						this.diRB[i].Visible = false;
						this.doRB[i].Enabled = false;
						this.doRB[i].Visible = false;
					}
				}

				// These labels are hidden because addGetFlexibleIO fills slots 17 and 18 only when
				// hwVersion is below 1.30.
				vregCLLabel.Visible = false;
				vregCLabel.Visible = false;
				vregSLLabel.Visible = false;
				vregSLabel.Visible = false;
				vregVoltLabel.Visible = false;
			}

			// Cached before the thread starts, so the first updateDAC writes the designer's
			// initial values.
			this.dac0Voltage = Convert.ToDouble(this.dac00.Value);
			this.dac1Voltage = Convert.ToDouble(this.dac01.Value);
			initSuccess = false;

			// The first pass starts at once. The timer enabled next keeps starting further passes
			// about once a second.
			this.updateThread = new System.Threading.Thread(new System.Threading.ThreadStart(updateIO));
			this.updateThread.IsBackground = true;
			this.updateThread.Start();
			this.startMessage = true;
			this.updateTimer.Enabled = true;
		}


		/// <summary>
		/// updateTimer was created with this.components as its container, so disposing components
		/// disposes the timer as well.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(U3TestForm));
			this.u3TestPanel = new System.Windows.Forms.Panel();
			this.errorBox = new System.Windows.Forms.TextBox();
			this.tcGroup = new System.Windows.Forms.GroupBox();
			this.counterVal01 = new System.Windows.Forms.TextBox();
			this.counterVal00 = new System.Windows.Forms.TextBox();
			this.timerScaled01 = new System.Windows.Forms.TextBox();
			this.timerScaled00 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.timerVal01 = new System.Windows.Forms.NumericUpDown();
			this.timerVal00 = new System.Windows.Forms.NumericUpDown();
			this.counterResCB01 = new System.Windows.Forms.CheckBox();
			this.counterResCB00 = new System.Windows.Forms.CheckBox();
			this.timerResCB01 = new System.Windows.Forms.CheckBox();
			this.timerResCB00 = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.counterLabel01 = new System.Windows.Forms.Label();
			this.counterLabel00 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.timerLabel01 = new System.Windows.Forms.Label();
			this.timerLabel00 = new System.Windows.Forms.Label();
			this.configTCButton = new System.Windows.Forms.Button();
			this.analogOutputGroup = new System.Windows.Forms.GroupBox();
			this.dac01CB = new System.Windows.Forms.CheckBox();
			this.dac01Label = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dac01 = new System.Windows.Forms.NumericUpDown();
			this.dac00 = new System.Windows.Forms.NumericUpDown();
			this.CIOLinesGroup = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cioStateCB03 = new System.Windows.Forms.CheckBox();
			this.cioStateCB02 = new System.Windows.Forms.CheckBox();
			this.cioStateCB01 = new System.Windows.Forms.CheckBox();
			this.cioStateCB00 = new System.Windows.Forms.CheckBox();
			this.cioDirCB03 = new System.Windows.Forms.CheckBox();
			this.cioDirCB02 = new System.Windows.Forms.CheckBox();
			this.cioDirCB01 = new System.Windows.Forms.CheckBox();
			this.cioDirCB00 = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.flexibleIOGroup = new System.Windows.Forms.GroupBox();
			this.eioStateCB07 = new System.Windows.Forms.CheckBox();
			this.voltLabel15 = new System.Windows.Forms.Label();
			this.eioLabel07 = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.doRB15 = new System.Windows.Forms.RadioButton();
			this.diRB15 = new System.Windows.Forms.RadioButton();
			this.ainRB15 = new System.Windows.Forms.RadioButton();
			this.negChnlBox15 = new System.Windows.Forms.ComboBox();
			this.fioStateCB07 = new System.Windows.Forms.CheckBox();
			this.voltLabel07 = new System.Windows.Forms.Label();
			this.fioLabel07 = new System.Windows.Forms.Label();
			this.panel15 = new System.Windows.Forms.Panel();
			this.doRB07 = new System.Windows.Forms.RadioButton();
			this.diRB07 = new System.Windows.Forms.RadioButton();
			this.ainRB07 = new System.Windows.Forms.RadioButton();
			this.negChnlBox07 = new System.Windows.Forms.ComboBox();
			this.eioStateCB06 = new System.Windows.Forms.CheckBox();
			this.eioStateCB05 = new System.Windows.Forms.CheckBox();
			this.eioStateCB04 = new System.Windows.Forms.CheckBox();
			this.eioStateCB03 = new System.Windows.Forms.CheckBox();
			this.eioStateCB02 = new System.Windows.Forms.CheckBox();
			this.eioStateCB01 = new System.Windows.Forms.CheckBox();
			this.eioStateCB00 = new System.Windows.Forms.CheckBox();
			this.voltLabel14 = new System.Windows.Forms.Label();
			this.voltLabel13 = new System.Windows.Forms.Label();
			this.voltLabel12 = new System.Windows.Forms.Label();
			this.voltLabel11 = new System.Windows.Forms.Label();
			this.voltLabel10 = new System.Windows.Forms.Label();
			this.voltLabel09 = new System.Windows.Forms.Label();
			this.voltLabel08 = new System.Windows.Forms.Label();
			this.eioLabel06 = new System.Windows.Forms.Label();
			this.eioLabel05 = new System.Windows.Forms.Label();
			this.eioLabel04 = new System.Windows.Forms.Label();
			this.eioLabel03 = new System.Windows.Forms.Label();
			this.eioLabel02 = new System.Windows.Forms.Label();
			this.eioLabel01 = new System.Windows.Forms.Label();
			this.eioLabel00 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.doRB14 = new System.Windows.Forms.RadioButton();
			this.diRB14 = new System.Windows.Forms.RadioButton();
			this.ainRB14 = new System.Windows.Forms.RadioButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.doRB13 = new System.Windows.Forms.RadioButton();
			this.diRB13 = new System.Windows.Forms.RadioButton();
			this.ainRB13 = new System.Windows.Forms.RadioButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.doRB12 = new System.Windows.Forms.RadioButton();
			this.diRB12 = new System.Windows.Forms.RadioButton();
			this.ainRB12 = new System.Windows.Forms.RadioButton();
			this.panel11 = new System.Windows.Forms.Panel();
			this.doRB11 = new System.Windows.Forms.RadioButton();
			this.diRB11 = new System.Windows.Forms.RadioButton();
			this.ainRB11 = new System.Windows.Forms.RadioButton();
			this.panel12 = new System.Windows.Forms.Panel();
			this.doRB10 = new System.Windows.Forms.RadioButton();
			this.diRB10 = new System.Windows.Forms.RadioButton();
			this.ainRB10 = new System.Windows.Forms.RadioButton();
			this.panel13 = new System.Windows.Forms.Panel();
			this.doRB08 = new System.Windows.Forms.RadioButton();
			this.diRB08 = new System.Windows.Forms.RadioButton();
			this.ainRB08 = new System.Windows.Forms.RadioButton();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.negChnlBox14 = new System.Windows.Forms.ComboBox();
			this.negChnlBox13 = new System.Windows.Forms.ComboBox();
			this.negChnlBox12 = new System.Windows.Forms.ComboBox();
			this.negChnlBox11 = new System.Windows.Forms.ComboBox();
			this.negChnlBox10 = new System.Windows.Forms.ComboBox();
			this.negChnlBox09 = new System.Windows.Forms.ComboBox();
			this.negChnlBox08 = new System.Windows.Forms.ComboBox();
			this.panel14 = new System.Windows.Forms.Panel();
			this.doRB09 = new System.Windows.Forms.RadioButton();
			this.diRB09 = new System.Windows.Forms.RadioButton();
			this.ainRB09 = new System.Windows.Forms.RadioButton();
			this.fioStateCB06 = new System.Windows.Forms.CheckBox();
			this.fioStateCB05 = new System.Windows.Forms.CheckBox();
			this.fioStateCB04 = new System.Windows.Forms.CheckBox();
			this.fioStateCB03 = new System.Windows.Forms.CheckBox();
			this.fioStateCB02 = new System.Windows.Forms.CheckBox();
			this.fioStateCB01 = new System.Windows.Forms.CheckBox();
			this.fioStateCB00 = new System.Windows.Forms.CheckBox();
			this.voltLabel06 = new System.Windows.Forms.Label();
			this.voltLabel05 = new System.Windows.Forms.Label();
			this.voltLabel04 = new System.Windows.Forms.Label();
			this.voltLabel03 = new System.Windows.Forms.Label();
			this.voltLabel02 = new System.Windows.Forms.Label();
			this.voltLabel01 = new System.Windows.Forms.Label();
			this.voltLabel00 = new System.Windows.Forms.Label();
			this.fioLabel06 = new System.Windows.Forms.Label();
			this.fioLabel05 = new System.Windows.Forms.Label();
			this.fioLabel04 = new System.Windows.Forms.Label();
			this.fioLabel03 = new System.Windows.Forms.Label();
			this.fioLabel02 = new System.Windows.Forms.Label();
			this.fioLabel01 = new System.Windows.Forms.Label();
			this.fioLabel00 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.doRB06 = new System.Windows.Forms.RadioButton();
			this.diRB06 = new System.Windows.Forms.RadioButton();
			this.ainRB06 = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.doRB05 = new System.Windows.Forms.RadioButton();
			this.diRB05 = new System.Windows.Forms.RadioButton();
			this.ainRB05 = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.doRB04 = new System.Windows.Forms.RadioButton();
			this.diRB04 = new System.Windows.Forms.RadioButton();
			this.ainRB04 = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.doRB03 = new System.Windows.Forms.RadioButton();
			this.diRB03 = new System.Windows.Forms.RadioButton();
			this.ainRB03 = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.doRB02 = new System.Windows.Forms.RadioButton();
			this.diRB02 = new System.Windows.Forms.RadioButton();
			this.ainRB02 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.doRB00 = new System.Windows.Forms.RadioButton();
			this.diRB00 = new System.Windows.Forms.RadioButton();
			this.ainRB00 = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.negChnlBox06 = new System.Windows.Forms.ComboBox();
			this.negChnlBox05 = new System.Windows.Forms.ComboBox();
			this.negChnlBox04 = new System.Windows.Forms.ComboBox();
			this.negChnlBox03 = new System.Windows.Forms.ComboBox();
			this.negChnlBox02 = new System.Windows.Forms.ComboBox();
			this.negChnlBox01 = new System.Windows.Forms.ComboBox();
			this.negChnlBox00 = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.doRB01 = new System.Windows.Forms.RadioButton();
			this.diRB01 = new System.Windows.Forms.RadioButton();
			this.ainRB01 = new System.Windows.Forms.RadioButton();
			this.exitButton = new System.Windows.Forms.Button();
			this.vregSLabel = new System.Windows.Forms.Label();
			this.vregSLLabel = new System.Windows.Forms.Label();
			this.vregCLabel = new System.Windows.Forms.Label();
			this.vregVoltLabel = new System.Windows.Forms.Label();
			this.vregCLLabel = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tempLabel = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.u3TestPanel.SuspendLayout();
			this.tcGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).BeginInit();
			this.analogOutputGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dac01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).BeginInit();
			this.CIOLinesGroup.SuspendLayout();
			this.flexibleIOGroup.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// u3TestPanel
			// 
			this.u3TestPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			this.u3TestPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.u3TestPanel.Controls.Add(this.errorBox);
			this.u3TestPanel.Controls.Add(this.tcGroup);
			this.u3TestPanel.Controls.Add(this.analogOutputGroup);
			this.u3TestPanel.Controls.Add(this.CIOLinesGroup);
			this.u3TestPanel.Controls.Add(this.flexibleIOGroup);
			this.u3TestPanel.Controls.Add(this.exitButton);
			this.u3TestPanel.Controls.Add(this.vregSLabel);
			this.u3TestPanel.Controls.Add(this.vregSLLabel);
			this.u3TestPanel.Controls.Add(this.vregCLabel);
			this.u3TestPanel.Controls.Add(this.vregVoltLabel);
			this.u3TestPanel.Controls.Add(this.vregCLLabel);
			this.u3TestPanel.Controls.Add(this.label12);
			this.u3TestPanel.Controls.Add(this.label11);
			this.u3TestPanel.Controls.Add(this.tempLabel);
			this.u3TestPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.u3TestPanel.Location = new System.Drawing.Point(8, 8);
			this.u3TestPanel.Name = "u3TestPanel";
			this.u3TestPanel.Size = new System.Drawing.Size(656, 496);
			this.u3TestPanel.TabIndex = 0;
			this.u3TestPanel.Click += new System.EventHandler(this.focusClick);
			// 
			// errorBox
			// 
			this.errorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorBox.Location = new System.Drawing.Point(8, 448);
			this.errorBox.Multiline = true;
			this.errorBox.Name = "errorBox";
			this.errorBox.ReadOnly = true;
			this.errorBox.Size = new System.Drawing.Size(325, 39);
			this.errorBox.TabIndex = 105;
			this.errorBox.Text = "Started with factory default settings.";
			// 
			// tcGroup
			// 
			this.tcGroup.BackColor = System.Drawing.Color.Transparent;
			this.tcGroup.Controls.Add(this.counterVal01);
			this.tcGroup.Controls.Add(this.counterVal00);
			this.tcGroup.Controls.Add(this.timerScaled01);
			this.tcGroup.Controls.Add(this.timerScaled00);
			this.tcGroup.Controls.Add(this.label35);
			this.tcGroup.Controls.Add(this.timerVal01);
			this.tcGroup.Controls.Add(this.timerVal00);
			this.tcGroup.Controls.Add(this.counterResCB01);
			this.tcGroup.Controls.Add(this.counterResCB00);
			this.tcGroup.Controls.Add(this.timerResCB01);
			this.tcGroup.Controls.Add(this.timerResCB00);
			this.tcGroup.Controls.Add(this.label24);
			this.tcGroup.Controls.Add(this.counterLabel01);
			this.tcGroup.Controls.Add(this.counterLabel00);
			this.tcGroup.Controls.Add(this.label21);
			this.tcGroup.Controls.Add(this.timerLabel01);
			this.tcGroup.Controls.Add(this.timerLabel00);
			this.tcGroup.Controls.Add(this.configTCButton);
			this.tcGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tcGroup.ForeColor = System.Drawing.Color.Red;
			this.tcGroup.Location = new System.Drawing.Point(8, 256);
			this.tcGroup.Name = "tcGroup";
			this.tcGroup.Size = new System.Drawing.Size(325, 184);
			this.tcGroup.TabIndex = 103;
			this.tcGroup.TabStop = false;
			this.tcGroup.Text = "Timers and Counters";
			// 
			// counterVal01
			// 
			this.counterVal01.Location = new System.Drawing.Point(80, 120);
			this.counterVal01.Name = "counterVal01";
			this.counterVal01.ReadOnly = true;
			this.counterVal01.Size = new System.Drawing.Size(80, 20);
			this.counterVal01.TabIndex = 42;
			// 
			// counterVal00
			// 
			this.counterVal00.Location = new System.Drawing.Point(80, 96);
			this.counterVal00.Name = "counterVal00";
			this.counterVal00.ReadOnly = true;
			this.counterVal00.Size = new System.Drawing.Size(80, 20);
			this.counterVal00.TabIndex = 41;
			// 
			// timerScaled01
			// 
			this.timerScaled01.Enabled = false;
			this.timerScaled01.Location = new System.Drawing.Point(180, 72);
			this.timerScaled01.Name = "timerScaled01";
			this.timerScaled01.ReadOnly = true;
			this.timerScaled01.Size = new System.Drawing.Size(88, 20);
			this.timerScaled01.TabIndex = 37;
			this.timerScaled01.Visible = false;
			// 
			// timerScaled00
			// 
			this.timerScaled00.Enabled = false;
			this.timerScaled00.Location = new System.Drawing.Point(180, 48);
			this.timerScaled00.Name = "timerScaled00";
			this.timerScaled00.ReadOnly = true;
			this.timerScaled00.Size = new System.Drawing.Size(88, 20);
			this.timerScaled00.TabIndex = 36;
			this.timerScaled00.Visible = false;
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(180, 24);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(80, 20);
			this.label35.TabIndex = 35;
			this.label35.Text = "Scaled";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label35.Click += new System.EventHandler(this.focusClick);
			// 
			// timerVal01
			// 
			this.timerVal01.Enabled = false;
			this.timerVal01.Location = new System.Drawing.Point(80, 72);
			this.timerVal01.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal01.Name = "timerVal01";
			this.timerVal01.Size = new System.Drawing.Size(97, 20);
			this.timerVal01.TabIndex = 30;
			this.timerVal01.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal01.ValueChanged += new System.EventHandler(this.timerVal01_ValueChanged);
			// 
			// timerVal00
			// 
			this.timerVal00.Enabled = false;
			this.timerVal00.Location = new System.Drawing.Point(80, 48);
			this.timerVal00.Maximum = new decimal(new int[] {
																65535,
																0,
																0,
																0});
			this.timerVal00.Name = "timerVal00";
			this.timerVal00.Size = new System.Drawing.Size(97, 20);
			this.timerVal00.TabIndex = 29;
			this.timerVal00.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.timerVal00.ValueChanged += new System.EventHandler(this.timerVal00_ValueChanged);
			// 
			// counterResCB01
			// 
			this.counterResCB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.counterResCB01.Enabled = false;
			this.counterResCB01.ForeColor = System.Drawing.Color.Black;
			this.counterResCB01.Location = new System.Drawing.Point(287, 120);
			this.counterResCB01.Name = "counterResCB01";
			this.counterResCB01.Size = new System.Drawing.Size(15, 20);
			this.counterResCB01.TabIndex = 19;
			this.counterResCB01.CheckedChanged += new System.EventHandler(this.counterResCBCheckedChanged);
			// 
			// counterResCB00
			// 
			this.counterResCB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.counterResCB00.Enabled = false;
			this.counterResCB00.ForeColor = System.Drawing.Color.Black;
			this.counterResCB00.Location = new System.Drawing.Point(287, 96);
			this.counterResCB00.Name = "counterResCB00";
			this.counterResCB00.Size = new System.Drawing.Size(15, 20);
			this.counterResCB00.TabIndex = 18;
			this.counterResCB00.CheckedChanged += new System.EventHandler(this.counterResCBCheckedChanged);
			// 
			// timerResCB01
			// 
			this.timerResCB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.timerResCB01.Enabled = false;
			this.timerResCB01.ForeColor = System.Drawing.Color.Black;
			this.timerResCB01.Location = new System.Drawing.Point(287, 72);
			this.timerResCB01.Name = "timerResCB01";
			this.timerResCB01.Size = new System.Drawing.Size(15, 20);
			this.timerResCB01.TabIndex = 17;
			this.timerResCB01.Visible = false;
			this.timerResCB01.CheckedChanged += new System.EventHandler(this.timerResCBCheckedChanged);
			// 
			// timerResCB00
			// 
			this.timerResCB00.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(239)));
			this.timerResCB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.timerResCB00.Enabled = false;
			this.timerResCB00.ForeColor = System.Drawing.Color.Black;
			this.timerResCB00.Location = new System.Drawing.Point(287, 48);
			this.timerResCB00.Name = "timerResCB00";
			this.timerResCB00.Size = new System.Drawing.Size(15, 20);
			this.timerResCB00.TabIndex = 16;
			this.timerResCB00.UseVisualStyleBackColor = false;
			this.timerResCB00.Visible = false;
			this.timerResCB00.CheckedChanged += new System.EventHandler(this.timerResCBCheckedChanged);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(273, 24);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(48, 20);
			this.label24.TabIndex = 15;
			this.label24.Text = "Reset";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label24.Click += new System.EventHandler(this.focusClick);
			// 
			// counterLabel01
			// 
			this.counterLabel01.ForeColor = System.Drawing.Color.Black;
			this.counterLabel01.Location = new System.Drawing.Point(8, 120);
			this.counterLabel01.Name = "counterLabel01";
			this.counterLabel01.Size = new System.Drawing.Size(65, 24);
			this.counterLabel01.TabIndex = 10;
			this.counterLabel01.Text = "Counter1";
			this.counterLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.counterLabel01.Click += new System.EventHandler(this.focusClick);
			// 
			// counterLabel00
			// 
			this.counterLabel00.ForeColor = System.Drawing.Color.Black;
			this.counterLabel00.Location = new System.Drawing.Point(8, 96);
			this.counterLabel00.Name = "counterLabel00";
			this.counterLabel00.Size = new System.Drawing.Size(65, 24);
			this.counterLabel00.TabIndex = 9;
			this.counterLabel00.Text = "Counter0";
			this.counterLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.counterLabel00.Click += new System.EventHandler(this.focusClick);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(80, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(88, 20);
			this.label21.TabIndex = 6;
			this.label21.Text = "Value";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label21.Click += new System.EventHandler(this.focusClick);
			// 
			// timerLabel01
			// 
			this.timerLabel01.ForeColor = System.Drawing.Color.Black;
			this.timerLabel01.Location = new System.Drawing.Point(8, 72);
			this.timerLabel01.Name = "timerLabel01";
			this.timerLabel01.Size = new System.Drawing.Size(65, 20);
			this.timerLabel01.TabIndex = 2;
			this.timerLabel01.Text = "Timer1";
			this.timerLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.timerLabel01.Click += new System.EventHandler(this.focusClick);
			// 
			// timerLabel00
			// 
			this.timerLabel00.ForeColor = System.Drawing.Color.Black;
			this.timerLabel00.Location = new System.Drawing.Point(8, 48);
			this.timerLabel00.Name = "timerLabel00";
			this.timerLabel00.Size = new System.Drawing.Size(65, 20);
			this.timerLabel00.TabIndex = 1;
			this.timerLabel00.Text = "Timer0";
			this.timerLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.timerLabel00.Click += new System.EventHandler(this.focusClick);
			// 
			// configTCButton
			// 
			this.configTCButton.BackColor = System.Drawing.Color.Gray;
			this.configTCButton.ForeColor = System.Drawing.Color.White;
			this.configTCButton.Location = new System.Drawing.Point(128, 148);
			this.configTCButton.Name = "configTCButton";
			this.configTCButton.Size = new System.Drawing.Size(72, 24);
			this.configTCButton.TabIndex = 43;
			this.configTCButton.Text = "Config";
			this.configTCButton.UseVisualStyleBackColor = false;
			this.configTCButton.Click += new System.EventHandler(this.configTCButton_Click);
			// 
			// analogOutputGroup
			// 
			this.analogOutputGroup.BackColor = System.Drawing.Color.Transparent;
			this.analogOutputGroup.Controls.Add(this.dac01CB);
			this.analogOutputGroup.Controls.Add(this.dac01Label);
			this.analogOutputGroup.Controls.Add(this.label1);
			this.analogOutputGroup.Controls.Add(this.dac01);
			this.analogOutputGroup.Controls.Add(this.dac00);
			this.analogOutputGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.analogOutputGroup.ForeColor = System.Drawing.Color.Red;
			this.analogOutputGroup.Location = new System.Drawing.Point(473, 256);
			this.analogOutputGroup.Name = "analogOutputGroup";
			this.analogOutputGroup.Size = new System.Drawing.Size(174, 121);
			this.analogOutputGroup.TabIndex = 3;
			this.analogOutputGroup.TabStop = false;
			this.analogOutputGroup.Text = "Analog Outputs";
			// 
			// dac01CB
			// 
			this.dac01CB.ForeColor = System.Drawing.Color.Black;
			this.dac01CB.Location = new System.Drawing.Point(80, 83);
			this.dac01CB.Name = "dac01CB";
			this.dac01CB.Size = new System.Drawing.Size(87, 30);
			this.dac01CB.TabIndex = 4;
			this.dac01CB.Text = "Enable DAC1";
			this.dac01CB.CheckedChanged += new System.EventHandler(this.dac01CB_CheckedChanged);
			// 
			// dac01Label
			// 
			this.dac01Label.ForeColor = System.Drawing.Color.Black;
			this.dac01Label.Location = new System.Drawing.Point(7, 64);
			this.dac01Label.Name = "dac01Label";
			this.dac01Label.Size = new System.Drawing.Size(100, 20);
			this.dac01Label.TabIndex = 3;
			this.dac01Label.Text = "REF (Stored)";
			this.dac01Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dac01Label.Click += new System.EventHandler(this.focusClick);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(7, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "DAC0";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label1.Click += new System.EventHandler(this.focusClick);
			// 
			// dac01
			// 
			this.dac01.DecimalPlaces = 3;
			this.dac01.Enabled = false;
			this.dac01.Increment = new decimal(new int[] {
															 1,
															 0,
															 0,
															 65536});
			this.dac01.Location = new System.Drawing.Point(7, 88);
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
			this.dac00.Location = new System.Drawing.Point(7, 40);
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
			// CIOLinesGroup
			// 
			this.CIOLinesGroup.BackColor = System.Drawing.Color.Transparent;
			this.CIOLinesGroup.Controls.Add(this.label9);
			this.CIOLinesGroup.Controls.Add(this.label8);
			this.CIOLinesGroup.Controls.Add(this.cioStateCB03);
			this.CIOLinesGroup.Controls.Add(this.cioStateCB02);
			this.CIOLinesGroup.Controls.Add(this.cioStateCB01);
			this.CIOLinesGroup.Controls.Add(this.cioStateCB00);
			this.CIOLinesGroup.Controls.Add(this.cioDirCB03);
			this.CIOLinesGroup.Controls.Add(this.cioDirCB02);
			this.CIOLinesGroup.Controls.Add(this.cioDirCB01);
			this.CIOLinesGroup.Controls.Add(this.cioDirCB00);
			this.CIOLinesGroup.Controls.Add(this.label10);
			this.CIOLinesGroup.Controls.Add(this.label16);
			this.CIOLinesGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CIOLinesGroup.ForeColor = System.Drawing.Color.Red;
			this.CIOLinesGroup.Location = new System.Drawing.Point(340, 256);
			this.CIOLinesGroup.Name = "CIOLinesGroup";
			this.CIOLinesGroup.Size = new System.Drawing.Size(127, 184);
			this.CIOLinesGroup.TabIndex = 2;
			this.CIOLinesGroup.TabStop = false;
			this.CIOLinesGroup.Text = "CIO Lines";
			// 
			// label9
			// 
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(20, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 20);
			this.label9.TabIndex = 9;
			this.label9.Text = "State";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label9.Click += new System.EventHandler(this.focusClick);
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(20, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 20);
			this.label8.TabIndex = 8;
			this.label8.Text = "Direction";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label8.Click += new System.EventHandler(this.focusClick);
			// 
			// cioStateCB03
			// 
			this.cioStateCB03.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioStateCB03.Enabled = false;
			this.cioStateCB03.ForeColor = System.Drawing.Color.Black;
			this.cioStateCB03.Location = new System.Drawing.Point(87, 120);
			this.cioStateCB03.Name = "cioStateCB03";
			this.cioStateCB03.Size = new System.Drawing.Size(24, 32);
			this.cioStateCB03.TabIndex = 7;
			this.cioStateCB03.Text = "03";
			this.cioStateCB03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cioStateCB02
			// 
			this.cioStateCB02.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioStateCB02.Enabled = false;
			this.cioStateCB02.ForeColor = System.Drawing.Color.Black;
			this.cioStateCB02.Location = new System.Drawing.Point(60, 120);
			this.cioStateCB02.Name = "cioStateCB02";
			this.cioStateCB02.Size = new System.Drawing.Size(24, 32);
			this.cioStateCB02.TabIndex = 6;
			this.cioStateCB02.Text = "02";
			this.cioStateCB02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cioStateCB01
			// 
			this.cioStateCB01.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioStateCB01.Enabled = false;
			this.cioStateCB01.ForeColor = System.Drawing.Color.Black;
			this.cioStateCB01.Location = new System.Drawing.Point(40, 120);
			this.cioStateCB01.Name = "cioStateCB01";
			this.cioStateCB01.Size = new System.Drawing.Size(24, 32);
			this.cioStateCB01.TabIndex = 5;
			this.cioStateCB01.Text = "01";
			this.cioStateCB01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cioStateCB00
			// 
			this.cioStateCB00.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioStateCB00.Enabled = false;
			this.cioStateCB00.ForeColor = System.Drawing.Color.Black;
			this.cioStateCB00.Location = new System.Drawing.Point(13, 120);
			this.cioStateCB00.Name = "cioStateCB00";
			this.cioStateCB00.Size = new System.Drawing.Size(24, 32);
			this.cioStateCB00.TabIndex = 4;
			this.cioStateCB00.Text = "00";
			this.cioStateCB00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cioDirCB03
			// 
			this.cioDirCB03.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioDirCB03.ForeColor = System.Drawing.Color.Black;
			this.cioDirCB03.Location = new System.Drawing.Point(87, 40);
			this.cioDirCB03.Name = "cioDirCB03";
			this.cioDirCB03.Size = new System.Drawing.Size(24, 32);
			this.cioDirCB03.TabIndex = 3;
			this.cioDirCB03.Text = "03";
			this.cioDirCB03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cioDirCB03.Click += new System.EventHandler(this.cioDirCBClick);
			// 
			// cioDirCB02
			// 
			this.cioDirCB02.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioDirCB02.ForeColor = System.Drawing.Color.Black;
			this.cioDirCB02.Location = new System.Drawing.Point(60, 40);
			this.cioDirCB02.Name = "cioDirCB02";
			this.cioDirCB02.Size = new System.Drawing.Size(24, 32);
			this.cioDirCB02.TabIndex = 2;
			this.cioDirCB02.Text = "02";
			this.cioDirCB02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cioDirCB02.Click += new System.EventHandler(this.cioDirCBClick);
			// 
			// cioDirCB01
			// 
			this.cioDirCB01.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioDirCB01.ForeColor = System.Drawing.Color.Black;
			this.cioDirCB01.Location = new System.Drawing.Point(40, 40);
			this.cioDirCB01.Name = "cioDirCB01";
			this.cioDirCB01.Size = new System.Drawing.Size(24, 32);
			this.cioDirCB01.TabIndex = 1;
			this.cioDirCB01.Text = "01";
			this.cioDirCB01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cioDirCB01.Click += new System.EventHandler(this.cioDirCBClick);
			// 
			// cioDirCB00
			// 
			this.cioDirCB00.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cioDirCB00.ForeColor = System.Drawing.Color.Black;
			this.cioDirCB00.Location = new System.Drawing.Point(13, 40);
			this.cioDirCB00.Name = "cioDirCB00";
			this.cioDirCB00.Size = new System.Drawing.Size(24, 32);
			this.cioDirCB00.TabIndex = 0;
			this.cioDirCB00.Text = "00";
			this.cioDirCB00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cioDirCB00.Click += new System.EventHandler(this.cioDirCBClick);
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(7, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(113, 25);
			this.label10.TabIndex = 4;
			this.label10.Text = "Checked = Output";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label10.Click += new System.EventHandler(this.focusClick);
			// 
			// label16
			// 
			this.label16.ForeColor = System.Drawing.Color.Black;
			this.label16.Location = new System.Drawing.Point(8, 152);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 26);
			this.label16.TabIndex = 106;
			this.label16.Text = "Checked = High";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label16.Click += new System.EventHandler(this.focusClick);
			// 
			// flexibleIOGroup
			// 
			this.flexibleIOGroup.BackColor = System.Drawing.Color.Transparent;
			this.flexibleIOGroup.Controls.Add(this.eioStateCB07);
			this.flexibleIOGroup.Controls.Add(this.voltLabel15);
			this.flexibleIOGroup.Controls.Add(this.eioLabel07);
			this.flexibleIOGroup.Controls.Add(this.panel16);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox15);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB07);
			this.flexibleIOGroup.Controls.Add(this.voltLabel07);
			this.flexibleIOGroup.Controls.Add(this.fioLabel07);
			this.flexibleIOGroup.Controls.Add(this.panel15);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox07);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB06);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB05);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB04);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB03);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB02);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB01);
			this.flexibleIOGroup.Controls.Add(this.eioStateCB00);
			this.flexibleIOGroup.Controls.Add(this.voltLabel14);
			this.flexibleIOGroup.Controls.Add(this.voltLabel13);
			this.flexibleIOGroup.Controls.Add(this.voltLabel12);
			this.flexibleIOGroup.Controls.Add(this.voltLabel11);
			this.flexibleIOGroup.Controls.Add(this.voltLabel10);
			this.flexibleIOGroup.Controls.Add(this.voltLabel09);
			this.flexibleIOGroup.Controls.Add(this.voltLabel08);
			this.flexibleIOGroup.Controls.Add(this.eioLabel06);
			this.flexibleIOGroup.Controls.Add(this.eioLabel05);
			this.flexibleIOGroup.Controls.Add(this.eioLabel04);
			this.flexibleIOGroup.Controls.Add(this.eioLabel03);
			this.flexibleIOGroup.Controls.Add(this.eioLabel02);
			this.flexibleIOGroup.Controls.Add(this.eioLabel01);
			this.flexibleIOGroup.Controls.Add(this.eioLabel00);
			this.flexibleIOGroup.Controls.Add(this.panel8);
			this.flexibleIOGroup.Controls.Add(this.panel9);
			this.flexibleIOGroup.Controls.Add(this.panel10);
			this.flexibleIOGroup.Controls.Add(this.panel11);
			this.flexibleIOGroup.Controls.Add(this.panel12);
			this.flexibleIOGroup.Controls.Add(this.panel13);
			this.flexibleIOGroup.Controls.Add(this.label25);
			this.flexibleIOGroup.Controls.Add(this.label26);
			this.flexibleIOGroup.Controls.Add(this.label27);
			this.flexibleIOGroup.Controls.Add(this.label28);
			this.flexibleIOGroup.Controls.Add(this.label29);
			this.flexibleIOGroup.Controls.Add(this.label30);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox14);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox13);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox12);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox11);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox10);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox09);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox08);
			this.flexibleIOGroup.Controls.Add(this.panel14);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB06);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB05);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB04);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB03);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB02);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB01);
			this.flexibleIOGroup.Controls.Add(this.fioStateCB00);
			this.flexibleIOGroup.Controls.Add(this.voltLabel06);
			this.flexibleIOGroup.Controls.Add(this.voltLabel05);
			this.flexibleIOGroup.Controls.Add(this.voltLabel04);
			this.flexibleIOGroup.Controls.Add(this.voltLabel03);
			this.flexibleIOGroup.Controls.Add(this.voltLabel02);
			this.flexibleIOGroup.Controls.Add(this.voltLabel01);
			this.flexibleIOGroup.Controls.Add(this.voltLabel00);
			this.flexibleIOGroup.Controls.Add(this.fioLabel06);
			this.flexibleIOGroup.Controls.Add(this.fioLabel05);
			this.flexibleIOGroup.Controls.Add(this.fioLabel04);
			this.flexibleIOGroup.Controls.Add(this.fioLabel03);
			this.flexibleIOGroup.Controls.Add(this.fioLabel02);
			this.flexibleIOGroup.Controls.Add(this.fioLabel01);
			this.flexibleIOGroup.Controls.Add(this.fioLabel00);
			this.flexibleIOGroup.Controls.Add(this.panel7);
			this.flexibleIOGroup.Controls.Add(this.panel6);
			this.flexibleIOGroup.Controls.Add(this.panel5);
			this.flexibleIOGroup.Controls.Add(this.panel4);
			this.flexibleIOGroup.Controls.Add(this.panel3);
			this.flexibleIOGroup.Controls.Add(this.panel1);
			this.flexibleIOGroup.Controls.Add(this.label7);
			this.flexibleIOGroup.Controls.Add(this.label6);
			this.flexibleIOGroup.Controls.Add(this.label5);
			this.flexibleIOGroup.Controls.Add(this.label4);
			this.flexibleIOGroup.Controls.Add(this.label3);
			this.flexibleIOGroup.Controls.Add(this.label2);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox06);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox05);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox04);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox03);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox02);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox01);
			this.flexibleIOGroup.Controls.Add(this.negChnlBox00);
			this.flexibleIOGroup.Controls.Add(this.panel2);
			this.flexibleIOGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flexibleIOGroup.ForeColor = System.Drawing.Color.Red;
			this.flexibleIOGroup.Location = new System.Drawing.Point(8, 8);
			this.flexibleIOGroup.Name = "flexibleIOGroup";
			this.flexibleIOGroup.Size = new System.Drawing.Size(639, 248);
			this.flexibleIOGroup.TabIndex = 1;
			this.flexibleIOGroup.TabStop = false;
			this.flexibleIOGroup.Text = "Flexible I/O";
			// 
			// eioStateCB07
			// 
			this.eioStateCB07.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB07.Enabled = false;
			this.eioStateCB07.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB07.Location = new System.Drawing.Point(507, 216);
			this.eioStateCB07.Name = "eioStateCB07";
			this.eioStateCB07.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB07.TabIndex = 93;
			// 
			// voltLabel15
			// 
			this.voltLabel15.ForeColor = System.Drawing.Color.Black;
			this.voltLabel15.Location = new System.Drawing.Point(480, 216);
			this.voltLabel15.Name = "voltLabel15";
			this.voltLabel15.Size = new System.Drawing.Size(72, 20);
			this.voltLabel15.TabIndex = 92;
			this.voltLabel15.Text = "9999.000";
			this.voltLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel15.Visible = false;
			this.voltLabel15.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel07
			// 
			this.eioLabel07.ForeColor = System.Drawing.Color.Black;
			this.eioLabel07.Location = new System.Drawing.Point(333, 216);
			this.eioLabel07.Name = "eioLabel07";
			this.eioLabel07.Size = new System.Drawing.Size(48, 20);
			this.eioLabel07.TabIndex = 91;
			this.eioLabel07.Text = "EIO7";
			this.eioLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel07.Click += new System.EventHandler(this.focusClick);
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.doRB15);
			this.panel16.Controls.Add(this.diRB15);
			this.panel16.Controls.Add(this.ainRB15);
			this.panel16.Location = new System.Drawing.Point(387, 216);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(93, 24);
			this.panel16.TabIndex = 90;
			this.panel16.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB15
			// 
			this.doRB15.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB15.ForeColor = System.Drawing.Color.Black;
			this.doRB15.Location = new System.Drawing.Point(73, 0);
			this.doRB15.Name = "doRB15";
			this.doRB15.Size = new System.Drawing.Size(16, 20);
			this.doRB15.TabIndex = 16;
			this.doRB15.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB15
			// 
			this.diRB15.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB15.Checked = true;
			this.diRB15.ForeColor = System.Drawing.Color.Black;
			this.diRB15.Location = new System.Drawing.Point(40, 0);
			this.diRB15.Name = "diRB15";
			this.diRB15.Size = new System.Drawing.Size(17, 20);
			this.diRB15.TabIndex = 15;
			this.diRB15.TabStop = true;
			this.diRB15.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB15
			// 
			this.ainRB15.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB15.ForeColor = System.Drawing.Color.Black;
			this.ainRB15.Location = new System.Drawing.Point(7, 0);
			this.ainRB15.Name = "ainRB15";
			this.ainRB15.Size = new System.Drawing.Size(15, 20);
			this.ainRB15.TabIndex = 14;
			this.ainRB15.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// negChnlBox15
			// 
			this.negChnlBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox15.Location = new System.Drawing.Point(553, 216);
			this.negChnlBox15.MaxDropDownItems = 20;
			this.negChnlBox15.Name = "negChnlBox15";
			this.negChnlBox15.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox15.TabIndex = 89;
			this.negChnlBox15.Visible = false;
			this.negChnlBox15.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// fioStateCB07
			// 
			this.fioStateCB07.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB07.Enabled = false;
			this.fioStateCB07.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB07.Location = new System.Drawing.Point(187, 216);
			this.fioStateCB07.Name = "fioStateCB07";
			this.fioStateCB07.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB07.TabIndex = 88;
			// 
			// voltLabel07
			// 
			this.voltLabel07.ForeColor = System.Drawing.Color.Black;
			this.voltLabel07.Location = new System.Drawing.Point(160, 216);
			this.voltLabel07.Name = "voltLabel07";
			this.voltLabel07.Size = new System.Drawing.Size(72, 20);
			this.voltLabel07.TabIndex = 87;
			this.voltLabel07.Text = "9999.000";
			this.voltLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel07.Visible = false;
			this.voltLabel07.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel07
			// 
			this.fioLabel07.ForeColor = System.Drawing.Color.Black;
			this.fioLabel07.Location = new System.Drawing.Point(13, 216);
			this.fioLabel07.Name = "fioLabel07";
			this.fioLabel07.Size = new System.Drawing.Size(49, 20);
			this.fioLabel07.TabIndex = 86;
			this.fioLabel07.Text = "FIO7";
			this.fioLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel07.Click += new System.EventHandler(this.focusClick);
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.doRB07);
			this.panel15.Controls.Add(this.diRB07);
			this.panel15.Controls.Add(this.ainRB07);
			this.panel15.Location = new System.Drawing.Point(67, 216);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(93, 24);
			this.panel15.TabIndex = 85;
			this.panel15.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB07
			// 
			this.doRB07.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB07.ForeColor = System.Drawing.Color.Black;
			this.doRB07.Location = new System.Drawing.Point(73, 0);
			this.doRB07.Name = "doRB07";
			this.doRB07.Size = new System.Drawing.Size(16, 20);
			this.doRB07.TabIndex = 16;
			this.doRB07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB07.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB07
			// 
			this.diRB07.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB07.Checked = true;
			this.diRB07.ForeColor = System.Drawing.Color.Black;
			this.diRB07.Location = new System.Drawing.Point(40, 0);
			this.diRB07.Name = "diRB07";
			this.diRB07.Size = new System.Drawing.Size(17, 20);
			this.diRB07.TabIndex = 15;
			this.diRB07.TabStop = true;
			this.diRB07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB07.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB07
			// 
			this.ainRB07.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB07.ForeColor = System.Drawing.Color.Black;
			this.ainRB07.Location = new System.Drawing.Point(7, 0);
			this.ainRB07.Name = "ainRB07";
			this.ainRB07.Size = new System.Drawing.Size(15, 20);
			this.ainRB07.TabIndex = 14;
			this.ainRB07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB07.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// negChnlBox07
			// 
			this.negChnlBox07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox07.Location = new System.Drawing.Point(233, 216);
			this.negChnlBox07.MaxDropDownItems = 20;
			this.negChnlBox07.Name = "negChnlBox07";
			this.negChnlBox07.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox07.TabIndex = 84;
			this.negChnlBox07.Visible = false;
			this.negChnlBox07.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// eioStateCB06
			// 
			this.eioStateCB06.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB06.Enabled = false;
			this.eioStateCB06.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB06.Location = new System.Drawing.Point(507, 192);
			this.eioStateCB06.Name = "eioStateCB06";
			this.eioStateCB06.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB06.TabIndex = 83;
			// 
			// eioStateCB05
			// 
			this.eioStateCB05.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB05.Enabled = false;
			this.eioStateCB05.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB05.Location = new System.Drawing.Point(507, 168);
			this.eioStateCB05.Name = "eioStateCB05";
			this.eioStateCB05.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB05.TabIndex = 82;
			// 
			// eioStateCB04
			// 
			this.eioStateCB04.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB04.Enabled = false;
			this.eioStateCB04.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB04.Location = new System.Drawing.Point(507, 144);
			this.eioStateCB04.Name = "eioStateCB04";
			this.eioStateCB04.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB04.TabIndex = 81;
			// 
			// eioStateCB03
			// 
			this.eioStateCB03.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB03.Enabled = false;
			this.eioStateCB03.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB03.Location = new System.Drawing.Point(507, 120);
			this.eioStateCB03.Name = "eioStateCB03";
			this.eioStateCB03.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB03.TabIndex = 80;
			// 
			// eioStateCB02
			// 
			this.eioStateCB02.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB02.Enabled = false;
			this.eioStateCB02.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB02.Location = new System.Drawing.Point(507, 96);
			this.eioStateCB02.Name = "eioStateCB02";
			this.eioStateCB02.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB02.TabIndex = 79;
			// 
			// eioStateCB01
			// 
			this.eioStateCB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB01.Enabled = false;
			this.eioStateCB01.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB01.Location = new System.Drawing.Point(507, 72);
			this.eioStateCB01.Name = "eioStateCB01";
			this.eioStateCB01.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB01.TabIndex = 78;
			// 
			// eioStateCB00
			// 
			this.eioStateCB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioStateCB00.Enabled = false;
			this.eioStateCB00.ForeColor = System.Drawing.Color.Black;
			this.eioStateCB00.Location = new System.Drawing.Point(507, 48);
			this.eioStateCB00.Name = "eioStateCB00";
			this.eioStateCB00.Size = new System.Drawing.Size(15, 20);
			this.eioStateCB00.TabIndex = 77;
			// 
			// voltLabel14
			// 
			this.voltLabel14.ForeColor = System.Drawing.Color.Black;
			this.voltLabel14.Location = new System.Drawing.Point(480, 192);
			this.voltLabel14.Name = "voltLabel14";
			this.voltLabel14.Size = new System.Drawing.Size(72, 20);
			this.voltLabel14.TabIndex = 76;
			this.voltLabel14.Text = "9999.000";
			this.voltLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel14.Visible = false;
			this.voltLabel14.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel13
			// 
			this.voltLabel13.ForeColor = System.Drawing.Color.Black;
			this.voltLabel13.Location = new System.Drawing.Point(480, 168);
			this.voltLabel13.Name = "voltLabel13";
			this.voltLabel13.Size = new System.Drawing.Size(72, 20);
			this.voltLabel13.TabIndex = 75;
			this.voltLabel13.Text = "9999.000";
			this.voltLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel13.Visible = false;
			this.voltLabel13.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel12
			// 
			this.voltLabel12.ForeColor = System.Drawing.Color.Black;
			this.voltLabel12.Location = new System.Drawing.Point(480, 144);
			this.voltLabel12.Name = "voltLabel12";
			this.voltLabel12.Size = new System.Drawing.Size(72, 20);
			this.voltLabel12.TabIndex = 74;
			this.voltLabel12.Text = "9999.000";
			this.voltLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel12.Visible = false;
			this.voltLabel12.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel11
			// 
			this.voltLabel11.ForeColor = System.Drawing.Color.Black;
			this.voltLabel11.Location = new System.Drawing.Point(480, 120);
			this.voltLabel11.Name = "voltLabel11";
			this.voltLabel11.Size = new System.Drawing.Size(72, 20);
			this.voltLabel11.TabIndex = 73;
			this.voltLabel11.Text = "9999.000";
			this.voltLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel11.Visible = false;
			this.voltLabel11.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel10
			// 
			this.voltLabel10.ForeColor = System.Drawing.Color.Black;
			this.voltLabel10.Location = new System.Drawing.Point(480, 96);
			this.voltLabel10.Name = "voltLabel10";
			this.voltLabel10.Size = new System.Drawing.Size(72, 20);
			this.voltLabel10.TabIndex = 72;
			this.voltLabel10.Text = "9999.000";
			this.voltLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel10.Visible = false;
			this.voltLabel10.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel09
			// 
			this.voltLabel09.ForeColor = System.Drawing.Color.Black;
			this.voltLabel09.Location = new System.Drawing.Point(480, 72);
			this.voltLabel09.Name = "voltLabel09";
			this.voltLabel09.Size = new System.Drawing.Size(72, 20);
			this.voltLabel09.TabIndex = 71;
			this.voltLabel09.Text = "9999.000";
			this.voltLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel09.Visible = false;
			this.voltLabel09.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel08
			// 
			this.voltLabel08.ForeColor = System.Drawing.Color.Black;
			this.voltLabel08.Location = new System.Drawing.Point(480, 48);
			this.voltLabel08.Name = "voltLabel08";
			this.voltLabel08.Size = new System.Drawing.Size(72, 20);
			this.voltLabel08.TabIndex = 70;
			this.voltLabel08.Text = "9999.000";
			this.voltLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel08.Visible = false;
			this.voltLabel08.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel06
			// 
			this.eioLabel06.ForeColor = System.Drawing.Color.Black;
			this.eioLabel06.Location = new System.Drawing.Point(333, 192);
			this.eioLabel06.Name = "eioLabel06";
			this.eioLabel06.Size = new System.Drawing.Size(48, 20);
			this.eioLabel06.TabIndex = 69;
			this.eioLabel06.Text = "EIO6";
			this.eioLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel06.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel05
			// 
			this.eioLabel05.ForeColor = System.Drawing.Color.Black;
			this.eioLabel05.Location = new System.Drawing.Point(333, 168);
			this.eioLabel05.Name = "eioLabel05";
			this.eioLabel05.Size = new System.Drawing.Size(48, 20);
			this.eioLabel05.TabIndex = 68;
			this.eioLabel05.Text = "EIO5";
			this.eioLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel05.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel04
			// 
			this.eioLabel04.ForeColor = System.Drawing.Color.Black;
			this.eioLabel04.Location = new System.Drawing.Point(333, 144);
			this.eioLabel04.Name = "eioLabel04";
			this.eioLabel04.Size = new System.Drawing.Size(48, 20);
			this.eioLabel04.TabIndex = 67;
			this.eioLabel04.Text = "EIO4";
			this.eioLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel04.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel03
			// 
			this.eioLabel03.ForeColor = System.Drawing.Color.Black;
			this.eioLabel03.Location = new System.Drawing.Point(333, 120);
			this.eioLabel03.Name = "eioLabel03";
			this.eioLabel03.Size = new System.Drawing.Size(48, 20);
			this.eioLabel03.TabIndex = 66;
			this.eioLabel03.Text = "EIO3";
			this.eioLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel03.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel02
			// 
			this.eioLabel02.ForeColor = System.Drawing.Color.Black;
			this.eioLabel02.Location = new System.Drawing.Point(333, 96);
			this.eioLabel02.Name = "eioLabel02";
			this.eioLabel02.Size = new System.Drawing.Size(48, 20);
			this.eioLabel02.TabIndex = 65;
			this.eioLabel02.Text = "EIO2";
			this.eioLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel02.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel01
			// 
			this.eioLabel01.ForeColor = System.Drawing.Color.Black;
			this.eioLabel01.Location = new System.Drawing.Point(333, 72);
			this.eioLabel01.Name = "eioLabel01";
			this.eioLabel01.Size = new System.Drawing.Size(48, 20);
			this.eioLabel01.TabIndex = 64;
			this.eioLabel01.Text = "EIO1";
			this.eioLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel01.Click += new System.EventHandler(this.focusClick);
			// 
			// eioLabel00
			// 
			this.eioLabel00.ForeColor = System.Drawing.Color.Black;
			this.eioLabel00.Location = new System.Drawing.Point(333, 48);
			this.eioLabel00.Name = "eioLabel00";
			this.eioLabel00.Size = new System.Drawing.Size(48, 20);
			this.eioLabel00.TabIndex = 63;
			this.eioLabel00.Text = "EIO0";
			this.eioLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.eioLabel00.Click += new System.EventHandler(this.focusClick);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.doRB14);
			this.panel8.Controls.Add(this.diRB14);
			this.panel8.Controls.Add(this.ainRB14);
			this.panel8.Location = new System.Drawing.Point(387, 192);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(93, 24);
			this.panel8.TabIndex = 62;
			this.panel8.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB14
			// 
			this.doRB14.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB14.ForeColor = System.Drawing.Color.Black;
			this.doRB14.Location = new System.Drawing.Point(73, 0);
			this.doRB14.Name = "doRB14";
			this.doRB14.Size = new System.Drawing.Size(16, 20);
			this.doRB14.TabIndex = 16;
			this.doRB14.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB14
			// 
			this.diRB14.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB14.Checked = true;
			this.diRB14.ForeColor = System.Drawing.Color.Black;
			this.diRB14.Location = new System.Drawing.Point(40, 0);
			this.diRB14.Name = "diRB14";
			this.diRB14.Size = new System.Drawing.Size(17, 20);
			this.diRB14.TabIndex = 15;
			this.diRB14.TabStop = true;
			this.diRB14.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB14
			// 
			this.ainRB14.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB14.ForeColor = System.Drawing.Color.Black;
			this.ainRB14.Location = new System.Drawing.Point(7, 0);
			this.ainRB14.Name = "ainRB14";
			this.ainRB14.Size = new System.Drawing.Size(15, 20);
			this.ainRB14.TabIndex = 14;
			this.ainRB14.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.doRB13);
			this.panel9.Controls.Add(this.diRB13);
			this.panel9.Controls.Add(this.ainRB13);
			this.panel9.Location = new System.Drawing.Point(387, 168);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(93, 24);
			this.panel9.TabIndex = 61;
			this.panel9.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB13
			// 
			this.doRB13.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB13.ForeColor = System.Drawing.Color.Black;
			this.doRB13.Location = new System.Drawing.Point(73, 0);
			this.doRB13.Name = "doRB13";
			this.doRB13.Size = new System.Drawing.Size(16, 20);
			this.doRB13.TabIndex = 16;
			this.doRB13.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB13
			// 
			this.diRB13.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB13.Checked = true;
			this.diRB13.ForeColor = System.Drawing.Color.Black;
			this.diRB13.Location = new System.Drawing.Point(40, 0);
			this.diRB13.Name = "diRB13";
			this.diRB13.Size = new System.Drawing.Size(17, 20);
			this.diRB13.TabIndex = 15;
			this.diRB13.TabStop = true;
			this.diRB13.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB13
			// 
			this.ainRB13.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB13.ForeColor = System.Drawing.Color.Black;
			this.ainRB13.Location = new System.Drawing.Point(7, 0);
			this.ainRB13.Name = "ainRB13";
			this.ainRB13.Size = new System.Drawing.Size(15, 20);
			this.ainRB13.TabIndex = 14;
			this.ainRB13.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.doRB12);
			this.panel10.Controls.Add(this.diRB12);
			this.panel10.Controls.Add(this.ainRB12);
			this.panel10.Location = new System.Drawing.Point(387, 144);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(93, 24);
			this.panel10.TabIndex = 60;
			this.panel10.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB12
			// 
			this.doRB12.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB12.ForeColor = System.Drawing.Color.Black;
			this.doRB12.Location = new System.Drawing.Point(73, 0);
			this.doRB12.Name = "doRB12";
			this.doRB12.Size = new System.Drawing.Size(16, 20);
			this.doRB12.TabIndex = 16;
			this.doRB12.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB12
			// 
			this.diRB12.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB12.Checked = true;
			this.diRB12.ForeColor = System.Drawing.Color.Black;
			this.diRB12.Location = new System.Drawing.Point(40, 0);
			this.diRB12.Name = "diRB12";
			this.diRB12.Size = new System.Drawing.Size(17, 20);
			this.diRB12.TabIndex = 15;
			this.diRB12.TabStop = true;
			this.diRB12.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB12
			// 
			this.ainRB12.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB12.ForeColor = System.Drawing.Color.Black;
			this.ainRB12.Location = new System.Drawing.Point(7, 0);
			this.ainRB12.Name = "ainRB12";
			this.ainRB12.Size = new System.Drawing.Size(15, 20);
			this.ainRB12.TabIndex = 14;
			this.ainRB12.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.doRB11);
			this.panel11.Controls.Add(this.diRB11);
			this.panel11.Controls.Add(this.ainRB11);
			this.panel11.Location = new System.Drawing.Point(387, 120);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(93, 24);
			this.panel11.TabIndex = 59;
			this.panel11.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB11
			// 
			this.doRB11.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB11.ForeColor = System.Drawing.Color.Black;
			this.doRB11.Location = new System.Drawing.Point(73, 0);
			this.doRB11.Name = "doRB11";
			this.doRB11.Size = new System.Drawing.Size(16, 20);
			this.doRB11.TabIndex = 16;
			this.doRB11.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB11
			// 
			this.diRB11.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB11.Checked = true;
			this.diRB11.ForeColor = System.Drawing.Color.Black;
			this.diRB11.Location = new System.Drawing.Point(40, 0);
			this.diRB11.Name = "diRB11";
			this.diRB11.Size = new System.Drawing.Size(17, 20);
			this.diRB11.TabIndex = 15;
			this.diRB11.TabStop = true;
			this.diRB11.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB11
			// 
			this.ainRB11.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB11.ForeColor = System.Drawing.Color.Black;
			this.ainRB11.Location = new System.Drawing.Point(7, 0);
			this.ainRB11.Name = "ainRB11";
			this.ainRB11.Size = new System.Drawing.Size(15, 20);
			this.ainRB11.TabIndex = 14;
			this.ainRB11.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.doRB10);
			this.panel12.Controls.Add(this.diRB10);
			this.panel12.Controls.Add(this.ainRB10);
			this.panel12.Location = new System.Drawing.Point(387, 96);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(93, 24);
			this.panel12.TabIndex = 58;
			this.panel12.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB10
			// 
			this.doRB10.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB10.ForeColor = System.Drawing.Color.Black;
			this.doRB10.Location = new System.Drawing.Point(73, 0);
			this.doRB10.Name = "doRB10";
			this.doRB10.Size = new System.Drawing.Size(16, 20);
			this.doRB10.TabIndex = 16;
			this.doRB10.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB10
			// 
			this.diRB10.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB10.Checked = true;
			this.diRB10.ForeColor = System.Drawing.Color.Black;
			this.diRB10.Location = new System.Drawing.Point(40, 0);
			this.diRB10.Name = "diRB10";
			this.diRB10.Size = new System.Drawing.Size(17, 20);
			this.diRB10.TabIndex = 15;
			this.diRB10.TabStop = true;
			this.diRB10.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB10
			// 
			this.ainRB10.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB10.ForeColor = System.Drawing.Color.Black;
			this.ainRB10.Location = new System.Drawing.Point(7, 0);
			this.ainRB10.Name = "ainRB10";
			this.ainRB10.Size = new System.Drawing.Size(15, 20);
			this.ainRB10.TabIndex = 14;
			this.ainRB10.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.doRB08);
			this.panel13.Controls.Add(this.diRB08);
			this.panel13.Controls.Add(this.ainRB08);
			this.panel13.Location = new System.Drawing.Point(387, 48);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(93, 24);
			this.panel13.TabIndex = 56;
			this.panel13.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB08
			// 
			this.doRB08.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB08.ForeColor = System.Drawing.Color.Black;
			this.doRB08.Location = new System.Drawing.Point(73, 0);
			this.doRB08.Name = "doRB08";
			this.doRB08.Size = new System.Drawing.Size(16, 20);
			this.doRB08.TabIndex = 16;
			this.doRB08.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB08
			// 
			this.diRB08.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB08.Checked = true;
			this.diRB08.ForeColor = System.Drawing.Color.Black;
			this.diRB08.Location = new System.Drawing.Point(40, 0);
			this.diRB08.Name = "diRB08";
			this.diRB08.Size = new System.Drawing.Size(17, 20);
			this.diRB08.TabIndex = 15;
			this.diRB08.TabStop = true;
			this.diRB08.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB08
			// 
			this.ainRB08.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB08.ForeColor = System.Drawing.Color.Black;
			this.ainRB08.Location = new System.Drawing.Point(7, 0);
			this.ainRB08.Name = "ainRB08";
			this.ainRB08.Size = new System.Drawing.Size(15, 20);
			this.ainRB08.TabIndex = 14;
			this.ainRB08.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.ForeColor = System.Drawing.Color.Red;
			this.label25.Location = new System.Drawing.Point(453, 18);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(34, 24);
			this.label25.TabIndex = 55;
			this.label25.Text = "DO";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label25.Click += new System.EventHandler(this.focusClick);
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.ForeColor = System.Drawing.Color.Red;
			this.label26.Location = new System.Drawing.Point(420, 18);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(33, 24);
			this.label26.TabIndex = 54;
			this.label26.Text = "DI";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label26.Click += new System.EventHandler(this.focusClick);
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.Red;
			this.label27.Location = new System.Drawing.Point(387, 18);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(33, 24);
			this.label27.TabIndex = 53;
			this.label27.Text = "AIN";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label27.Click += new System.EventHandler(this.focusClick);
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.ForeColor = System.Drawing.Color.Red;
			this.label28.Location = new System.Drawing.Point(487, 10);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(60, 32);
			this.label28.TabIndex = 52;
			this.label28.Text = "Voltage / State";
			this.label28.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label28.Click += new System.EventHandler(this.focusClick);
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.ForeColor = System.Drawing.Color.Red;
			this.label29.Location = new System.Drawing.Point(560, 10);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(73, 32);
			this.label29.TabIndex = 51;
			this.label29.Text = "Neg. Channel";
			this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label29.Click += new System.EventHandler(this.focusClick);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.ForeColor = System.Drawing.Color.Red;
			this.label30.Location = new System.Drawing.Point(327, 10);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(53, 32);
			this.label30.TabIndex = 50;
			this.label30.Text = "EIO Chan.";
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label30.Click += new System.EventHandler(this.focusClick);
			// 
			// negChnlBox14
			// 
			this.negChnlBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox14.Location = new System.Drawing.Point(553, 192);
			this.negChnlBox14.MaxDropDownItems = 20;
			this.negChnlBox14.Name = "negChnlBox14";
			this.negChnlBox14.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox14.TabIndex = 49;
			this.negChnlBox14.Visible = false;
			this.negChnlBox14.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox13
			// 
			this.negChnlBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox13.Location = new System.Drawing.Point(553, 168);
			this.negChnlBox13.MaxDropDownItems = 20;
			this.negChnlBox13.Name = "negChnlBox13";
			this.negChnlBox13.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox13.TabIndex = 48;
			this.negChnlBox13.Visible = false;
			this.negChnlBox13.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox12
			// 
			this.negChnlBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox12.Location = new System.Drawing.Point(553, 144);
			this.negChnlBox12.MaxDropDownItems = 20;
			this.negChnlBox12.Name = "negChnlBox12";
			this.negChnlBox12.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox12.TabIndex = 47;
			this.negChnlBox12.Visible = false;
			this.negChnlBox12.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox11
			// 
			this.negChnlBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox11.Location = new System.Drawing.Point(553, 120);
			this.negChnlBox11.MaxDropDownItems = 20;
			this.negChnlBox11.Name = "negChnlBox11";
			this.negChnlBox11.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox11.TabIndex = 46;
			this.negChnlBox11.Visible = false;
			this.negChnlBox11.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox10
			// 
			this.negChnlBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox10.Location = new System.Drawing.Point(553, 96);
			this.negChnlBox10.MaxDropDownItems = 20;
			this.negChnlBox10.Name = "negChnlBox10";
			this.negChnlBox10.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox10.TabIndex = 45;
			this.negChnlBox10.Visible = false;
			this.negChnlBox10.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox09
			// 
			this.negChnlBox09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox09.Location = new System.Drawing.Point(553, 72);
			this.negChnlBox09.MaxDropDownItems = 20;
			this.negChnlBox09.Name = "negChnlBox09";
			this.negChnlBox09.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox09.TabIndex = 44;
			this.negChnlBox09.Visible = false;
			this.negChnlBox09.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox08
			// 
			this.negChnlBox08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox08.Location = new System.Drawing.Point(553, 48);
			this.negChnlBox08.MaxDropDownItems = 20;
			this.negChnlBox08.Name = "negChnlBox08";
			this.negChnlBox08.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox08.TabIndex = 43;
			this.negChnlBox08.Visible = false;
			this.negChnlBox08.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.doRB09);
			this.panel14.Controls.Add(this.diRB09);
			this.panel14.Controls.Add(this.ainRB09);
			this.panel14.Location = new System.Drawing.Point(387, 72);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(93, 24);
			this.panel14.TabIndex = 57;
			this.panel14.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB09
			// 
			this.doRB09.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB09.ForeColor = System.Drawing.Color.Black;
			this.doRB09.Location = new System.Drawing.Point(73, 0);
			this.doRB09.Name = "doRB09";
			this.doRB09.Size = new System.Drawing.Size(16, 20);
			this.doRB09.TabIndex = 16;
			this.doRB09.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB09
			// 
			this.diRB09.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB09.Checked = true;
			this.diRB09.ForeColor = System.Drawing.Color.Black;
			this.diRB09.Location = new System.Drawing.Point(40, 0);
			this.diRB09.Name = "diRB09";
			this.diRB09.Size = new System.Drawing.Size(17, 20);
			this.diRB09.TabIndex = 15;
			this.diRB09.TabStop = true;
			this.diRB09.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB09
			// 
			this.ainRB09.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB09.ForeColor = System.Drawing.Color.Black;
			this.ainRB09.Location = new System.Drawing.Point(7, 0);
			this.ainRB09.Name = "ainRB09";
			this.ainRB09.Size = new System.Drawing.Size(15, 20);
			this.ainRB09.TabIndex = 14;
			this.ainRB09.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// fioStateCB06
			// 
			this.fioStateCB06.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB06.Enabled = false;
			this.fioStateCB06.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB06.Location = new System.Drawing.Point(187, 192);
			this.fioStateCB06.Name = "fioStateCB06";
			this.fioStateCB06.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB06.TabIndex = 42;
			// 
			// fioStateCB05
			// 
			this.fioStateCB05.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB05.Enabled = false;
			this.fioStateCB05.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB05.Location = new System.Drawing.Point(187, 168);
			this.fioStateCB05.Name = "fioStateCB05";
			this.fioStateCB05.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB05.TabIndex = 41;
			// 
			// fioStateCB04
			// 
			this.fioStateCB04.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB04.Enabled = false;
			this.fioStateCB04.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB04.Location = new System.Drawing.Point(187, 144);
			this.fioStateCB04.Name = "fioStateCB04";
			this.fioStateCB04.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB04.TabIndex = 40;
			// 
			// fioStateCB03
			// 
			this.fioStateCB03.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB03.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB03.Location = new System.Drawing.Point(187, 120);
			this.fioStateCB03.Name = "fioStateCB03";
			this.fioStateCB03.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB03.TabIndex = 39;
			this.fioStateCB03.Visible = false;
			// 
			// fioStateCB02
			// 
			this.fioStateCB02.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB02.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB02.Location = new System.Drawing.Point(187, 96);
			this.fioStateCB02.Name = "fioStateCB02";
			this.fioStateCB02.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB02.TabIndex = 38;
			this.fioStateCB02.Visible = false;
			// 
			// fioStateCB01
			// 
			this.fioStateCB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB01.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB01.Location = new System.Drawing.Point(187, 72);
			this.fioStateCB01.Name = "fioStateCB01";
			this.fioStateCB01.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB01.TabIndex = 37;
			this.fioStateCB01.Visible = false;
			// 
			// fioStateCB00
			// 
			this.fioStateCB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioStateCB00.ForeColor = System.Drawing.Color.Black;
			this.fioStateCB00.Location = new System.Drawing.Point(187, 48);
			this.fioStateCB00.Name = "fioStateCB00";
			this.fioStateCB00.Size = new System.Drawing.Size(15, 20);
			this.fioStateCB00.TabIndex = 36;
			this.fioStateCB00.Visible = false;
			// 
			// voltLabel06
			// 
			this.voltLabel06.ForeColor = System.Drawing.Color.Black;
			this.voltLabel06.Location = new System.Drawing.Point(160, 192);
			this.voltLabel06.Name = "voltLabel06";
			this.voltLabel06.Size = new System.Drawing.Size(72, 20);
			this.voltLabel06.TabIndex = 35;
			this.voltLabel06.Text = "9999.000";
			this.voltLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel06.Visible = false;
			this.voltLabel06.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel05
			// 
			this.voltLabel05.ForeColor = System.Drawing.Color.Black;
			this.voltLabel05.Location = new System.Drawing.Point(160, 168);
			this.voltLabel05.Name = "voltLabel05";
			this.voltLabel05.Size = new System.Drawing.Size(72, 20);
			this.voltLabel05.TabIndex = 34;
			this.voltLabel05.Text = "9999.000";
			this.voltLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel05.Visible = false;
			this.voltLabel05.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel04
			// 
			this.voltLabel04.ForeColor = System.Drawing.Color.Black;
			this.voltLabel04.Location = new System.Drawing.Point(160, 144);
			this.voltLabel04.Name = "voltLabel04";
			this.voltLabel04.Size = new System.Drawing.Size(72, 20);
			this.voltLabel04.TabIndex = 33;
			this.voltLabel04.Text = "9999.000";
			this.voltLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel04.Visible = false;
			this.voltLabel04.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel03
			// 
			this.voltLabel03.ForeColor = System.Drawing.Color.Black;
			this.voltLabel03.Location = new System.Drawing.Point(160, 120);
			this.voltLabel03.Name = "voltLabel03";
			this.voltLabel03.Size = new System.Drawing.Size(72, 20);
			this.voltLabel03.TabIndex = 32;
			this.voltLabel03.Text = "9999.000";
			this.voltLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel03.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel02
			// 
			this.voltLabel02.ForeColor = System.Drawing.Color.Black;
			this.voltLabel02.Location = new System.Drawing.Point(160, 96);
			this.voltLabel02.Name = "voltLabel02";
			this.voltLabel02.Size = new System.Drawing.Size(72, 20);
			this.voltLabel02.TabIndex = 31;
			this.voltLabel02.Text = "9999.000";
			this.voltLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel02.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel01
			// 
			this.voltLabel01.ForeColor = System.Drawing.Color.Black;
			this.voltLabel01.Location = new System.Drawing.Point(160, 72);
			this.voltLabel01.Name = "voltLabel01";
			this.voltLabel01.Size = new System.Drawing.Size(72, 20);
			this.voltLabel01.TabIndex = 30;
			this.voltLabel01.Text = "9999.000";
			this.voltLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel01.Click += new System.EventHandler(this.focusClick);
			// 
			// voltLabel00
			// 
			this.voltLabel00.ForeColor = System.Drawing.Color.Black;
			this.voltLabel00.Location = new System.Drawing.Point(160, 48);
			this.voltLabel00.Name = "voltLabel00";
			this.voltLabel00.Size = new System.Drawing.Size(72, 20);
			this.voltLabel00.TabIndex = 29;
			this.voltLabel00.Text = "9999.000";
			this.voltLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.voltLabel00.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel06
			// 
			this.fioLabel06.ForeColor = System.Drawing.Color.Black;
			this.fioLabel06.Location = new System.Drawing.Point(13, 192);
			this.fioLabel06.Name = "fioLabel06";
			this.fioLabel06.Size = new System.Drawing.Size(49, 20);
			this.fioLabel06.TabIndex = 28;
			this.fioLabel06.Text = "FIO6";
			this.fioLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel06.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel05
			// 
			this.fioLabel05.ForeColor = System.Drawing.Color.Black;
			this.fioLabel05.Location = new System.Drawing.Point(13, 168);
			this.fioLabel05.Name = "fioLabel05";
			this.fioLabel05.Size = new System.Drawing.Size(49, 20);
			this.fioLabel05.TabIndex = 27;
			this.fioLabel05.Text = "FIO5";
			this.fioLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel05.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel04
			// 
			this.fioLabel04.ForeColor = System.Drawing.Color.Black;
			this.fioLabel04.Location = new System.Drawing.Point(13, 144);
			this.fioLabel04.Name = "fioLabel04";
			this.fioLabel04.Size = new System.Drawing.Size(49, 20);
			this.fioLabel04.TabIndex = 26;
			this.fioLabel04.Text = "FIO4";
			this.fioLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel04.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel03
			// 
			this.fioLabel03.ForeColor = System.Drawing.Color.Black;
			this.fioLabel03.Location = new System.Drawing.Point(13, 120);
			this.fioLabel03.Name = "fioLabel03";
			this.fioLabel03.Size = new System.Drawing.Size(49, 20);
			this.fioLabel03.TabIndex = 25;
			this.fioLabel03.Text = "AIN3";
			this.fioLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel03.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel02
			// 
			this.fioLabel02.ForeColor = System.Drawing.Color.Black;
			this.fioLabel02.Location = new System.Drawing.Point(13, 96);
			this.fioLabel02.Name = "fioLabel02";
			this.fioLabel02.Size = new System.Drawing.Size(49, 20);
			this.fioLabel02.TabIndex = 24;
			this.fioLabel02.Text = "AIN2";
			this.fioLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel02.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel01
			// 
			this.fioLabel01.ForeColor = System.Drawing.Color.Black;
			this.fioLabel01.Location = new System.Drawing.Point(13, 72);
			this.fioLabel01.Name = "fioLabel01";
			this.fioLabel01.Size = new System.Drawing.Size(49, 20);
			this.fioLabel01.TabIndex = 23;
			this.fioLabel01.Text = "AIN1";
			this.fioLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel01.Click += new System.EventHandler(this.focusClick);
			// 
			// fioLabel00
			// 
			this.fioLabel00.ForeColor = System.Drawing.Color.Black;
			this.fioLabel00.Location = new System.Drawing.Point(13, 48);
			this.fioLabel00.Name = "fioLabel00";
			this.fioLabel00.Size = new System.Drawing.Size(49, 20);
			this.fioLabel00.TabIndex = 22;
			this.fioLabel00.Text = "AIN0";
			this.fioLabel00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fioLabel00.Click += new System.EventHandler(this.focusClick);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.doRB06);
			this.panel7.Controls.Add(this.diRB06);
			this.panel7.Controls.Add(this.ainRB06);
			this.panel7.Location = new System.Drawing.Point(67, 192);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(93, 24);
			this.panel7.TabIndex = 21;
			this.panel7.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB06
			// 
			this.doRB06.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB06.ForeColor = System.Drawing.Color.Black;
			this.doRB06.Location = new System.Drawing.Point(73, 0);
			this.doRB06.Name = "doRB06";
			this.doRB06.Size = new System.Drawing.Size(16, 20);
			this.doRB06.TabIndex = 16;
			this.doRB06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB06.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB06
			// 
			this.diRB06.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB06.Checked = true;
			this.diRB06.ForeColor = System.Drawing.Color.Black;
			this.diRB06.Location = new System.Drawing.Point(40, 0);
			this.diRB06.Name = "diRB06";
			this.diRB06.Size = new System.Drawing.Size(17, 20);
			this.diRB06.TabIndex = 15;
			this.diRB06.TabStop = true;
			this.diRB06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB06.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB06
			// 
			this.ainRB06.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB06.ForeColor = System.Drawing.Color.Black;
			this.ainRB06.Location = new System.Drawing.Point(7, 0);
			this.ainRB06.Name = "ainRB06";
			this.ainRB06.Size = new System.Drawing.Size(15, 20);
			this.ainRB06.TabIndex = 14;
			this.ainRB06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB06.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.doRB05);
			this.panel6.Controls.Add(this.diRB05);
			this.panel6.Controls.Add(this.ainRB05);
			this.panel6.Location = new System.Drawing.Point(67, 168);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(93, 24);
			this.panel6.TabIndex = 20;
			this.panel6.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB05
			// 
			this.doRB05.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB05.ForeColor = System.Drawing.Color.Black;
			this.doRB05.Location = new System.Drawing.Point(73, 0);
			this.doRB05.Name = "doRB05";
			this.doRB05.Size = new System.Drawing.Size(16, 20);
			this.doRB05.TabIndex = 16;
			this.doRB05.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB05
			// 
			this.diRB05.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB05.Checked = true;
			this.diRB05.ForeColor = System.Drawing.Color.Black;
			this.diRB05.Location = new System.Drawing.Point(40, 0);
			this.diRB05.Name = "diRB05";
			this.diRB05.Size = new System.Drawing.Size(17, 20);
			this.diRB05.TabIndex = 15;
			this.diRB05.TabStop = true;
			this.diRB05.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB05
			// 
			this.ainRB05.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB05.ForeColor = System.Drawing.Color.Black;
			this.ainRB05.Location = new System.Drawing.Point(7, 0);
			this.ainRB05.Name = "ainRB05";
			this.ainRB05.Size = new System.Drawing.Size(15, 20);
			this.ainRB05.TabIndex = 14;
			this.ainRB05.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.doRB04);
			this.panel5.Controls.Add(this.diRB04);
			this.panel5.Controls.Add(this.ainRB04);
			this.panel5.Location = new System.Drawing.Point(67, 144);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(93, 24);
			this.panel5.TabIndex = 19;
			this.panel5.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB04
			// 
			this.doRB04.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB04.ForeColor = System.Drawing.Color.Black;
			this.doRB04.Location = new System.Drawing.Point(73, 0);
			this.doRB04.Name = "doRB04";
			this.doRB04.Size = new System.Drawing.Size(16, 20);
			this.doRB04.TabIndex = 16;
			this.doRB04.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB04
			// 
			this.diRB04.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB04.Checked = true;
			this.diRB04.ForeColor = System.Drawing.Color.Black;
			this.diRB04.Location = new System.Drawing.Point(40, 0);
			this.diRB04.Name = "diRB04";
			this.diRB04.Size = new System.Drawing.Size(17, 20);
			this.diRB04.TabIndex = 15;
			this.diRB04.TabStop = true;
			this.diRB04.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB04
			// 
			this.ainRB04.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB04.ForeColor = System.Drawing.Color.Black;
			this.ainRB04.Location = new System.Drawing.Point(7, 0);
			this.ainRB04.Name = "ainRB04";
			this.ainRB04.Size = new System.Drawing.Size(15, 20);
			this.ainRB04.TabIndex = 14;
			this.ainRB04.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.doRB03);
			this.panel4.Controls.Add(this.diRB03);
			this.panel4.Controls.Add(this.ainRB03);
			this.panel4.Location = new System.Drawing.Point(67, 120);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(93, 24);
			this.panel4.TabIndex = 18;
			this.panel4.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB03
			// 
			this.doRB03.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB03.ForeColor = System.Drawing.Color.Black;
			this.doRB03.Location = new System.Drawing.Point(73, 0);
			this.doRB03.Name = "doRB03";
			this.doRB03.Size = new System.Drawing.Size(16, 20);
			this.doRB03.TabIndex = 16;
			this.doRB03.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB03
			// 
			this.diRB03.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB03.ForeColor = System.Drawing.Color.Black;
			this.diRB03.Location = new System.Drawing.Point(40, 0);
			this.diRB03.Name = "diRB03";
			this.diRB03.Size = new System.Drawing.Size(17, 20);
			this.diRB03.TabIndex = 15;
			this.diRB03.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB03
			// 
			this.ainRB03.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB03.Checked = true;
			this.ainRB03.ForeColor = System.Drawing.Color.Black;
			this.ainRB03.Location = new System.Drawing.Point(7, 0);
			this.ainRB03.Name = "ainRB03";
			this.ainRB03.Size = new System.Drawing.Size(15, 20);
			this.ainRB03.TabIndex = 14;
			this.ainRB03.TabStop = true;
			this.ainRB03.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.doRB02);
			this.panel3.Controls.Add(this.diRB02);
			this.panel3.Controls.Add(this.ainRB02);
			this.panel3.Location = new System.Drawing.Point(67, 96);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(93, 24);
			this.panel3.TabIndex = 17;
			this.panel3.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB02
			// 
			this.doRB02.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB02.ForeColor = System.Drawing.Color.Black;
			this.doRB02.Location = new System.Drawing.Point(73, 0);
			this.doRB02.Name = "doRB02";
			this.doRB02.Size = new System.Drawing.Size(16, 20);
			this.doRB02.TabIndex = 16;
			this.doRB02.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB02
			// 
			this.diRB02.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB02.ForeColor = System.Drawing.Color.Black;
			this.diRB02.Location = new System.Drawing.Point(40, 0);
			this.diRB02.Name = "diRB02";
			this.diRB02.Size = new System.Drawing.Size(17, 20);
			this.diRB02.TabIndex = 15;
			this.diRB02.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB02
			// 
			this.ainRB02.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB02.Checked = true;
			this.ainRB02.ForeColor = System.Drawing.Color.Black;
			this.ainRB02.Location = new System.Drawing.Point(7, 0);
			this.ainRB02.Name = "ainRB02";
			this.ainRB02.Size = new System.Drawing.Size(15, 20);
			this.ainRB02.TabIndex = 14;
			this.ainRB02.TabStop = true;
			this.ainRB02.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.doRB00);
			this.panel1.Controls.Add(this.diRB00);
			this.panel1.Controls.Add(this.ainRB00);
			this.panel1.Location = new System.Drawing.Point(67, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(93, 24);
			this.panel1.TabIndex = 15;
			this.panel1.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB00
			// 
			this.doRB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB00.ForeColor = System.Drawing.Color.Black;
			this.doRB00.Location = new System.Drawing.Point(73, 0);
			this.doRB00.Name = "doRB00";
			this.doRB00.Size = new System.Drawing.Size(16, 20);
			this.doRB00.TabIndex = 16;
			this.doRB00.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB00
			// 
			this.diRB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB00.ForeColor = System.Drawing.Color.Black;
			this.diRB00.Location = new System.Drawing.Point(40, 0);
			this.diRB00.Name = "diRB00";
			this.diRB00.Size = new System.Drawing.Size(17, 20);
			this.diRB00.TabIndex = 15;
			this.diRB00.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB00
			// 
			this.ainRB00.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB00.Checked = true;
			this.ainRB00.ForeColor = System.Drawing.Color.Black;
			this.ainRB00.Location = new System.Drawing.Point(7, 0);
			this.ainRB00.Name = "ainRB00";
			this.ainRB00.Size = new System.Drawing.Size(15, 20);
			this.ainRB00.TabIndex = 14;
			this.ainRB00.TabStop = true;
			this.ainRB00.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.Red;
			this.label7.Location = new System.Drawing.Point(133, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(34, 24);
			this.label7.TabIndex = 12;
			this.label7.Text = "DO";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label7.Click += new System.EventHandler(this.focusClick);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(100, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(33, 24);
			this.label6.TabIndex = 11;
			this.label6.Text = "DI";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label6.Click += new System.EventHandler(this.focusClick);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(67, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 24);
			this.label5.TabIndex = 10;
			this.label5.Text = "AIN";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label5.Click += new System.EventHandler(this.focusClick);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(167, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 32);
			this.label4.TabIndex = 9;
			this.label4.Text = "Voltage / State";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label4.Click += new System.EventHandler(this.focusClick);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(240, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 32);
			this.label3.TabIndex = 8;
			this.label3.Text = "Neg. Channel";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label3.Click += new System.EventHandler(this.focusClick);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point(7, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 32);
			this.label2.TabIndex = 7;
			this.label2.Text = "FIO Chan.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label2.Click += new System.EventHandler(this.focusClick);
			// 
			// negChnlBox06
			// 
			this.negChnlBox06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox06.Location = new System.Drawing.Point(233, 192);
			this.negChnlBox06.MaxDropDownItems = 20;
			this.negChnlBox06.Name = "negChnlBox06";
			this.negChnlBox06.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox06.TabIndex = 6;
			this.negChnlBox06.Visible = false;
			this.negChnlBox06.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox05
			// 
			this.negChnlBox05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox05.Location = new System.Drawing.Point(233, 168);
			this.negChnlBox05.MaxDropDownItems = 20;
			this.negChnlBox05.Name = "negChnlBox05";
			this.negChnlBox05.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox05.TabIndex = 5;
			this.negChnlBox05.Visible = false;
			this.negChnlBox05.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox04
			// 
			this.negChnlBox04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox04.Location = new System.Drawing.Point(233, 144);
			this.negChnlBox04.MaxDropDownItems = 20;
			this.negChnlBox04.Name = "negChnlBox04";
			this.negChnlBox04.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox04.TabIndex = 4;
			this.negChnlBox04.Visible = false;
			this.negChnlBox04.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox03
			// 
			this.negChnlBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox03.Location = new System.Drawing.Point(233, 120);
			this.negChnlBox03.MaxDropDownItems = 20;
			this.negChnlBox03.Name = "negChnlBox03";
			this.negChnlBox03.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox03.TabIndex = 3;
			this.negChnlBox03.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox02
			// 
			this.negChnlBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox02.Location = new System.Drawing.Point(233, 96);
			this.negChnlBox02.MaxDropDownItems = 20;
			this.negChnlBox02.Name = "negChnlBox02";
			this.negChnlBox02.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox02.TabIndex = 2;
			this.negChnlBox02.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox01
			// 
			this.negChnlBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox01.Location = new System.Drawing.Point(233, 72);
			this.negChnlBox01.MaxDropDownItems = 20;
			this.negChnlBox01.Name = "negChnlBox01";
			this.negChnlBox01.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox01.TabIndex = 1;
			this.negChnlBox01.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// negChnlBox00
			// 
			this.negChnlBox00.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.negChnlBox00.Location = new System.Drawing.Point(233, 48);
			this.negChnlBox00.MaxDropDownItems = 20;
			this.negChnlBox00.Name = "negChnlBox00";
			this.negChnlBox00.Size = new System.Drawing.Size(80, 21);
			this.negChnlBox00.TabIndex = 0;
			this.negChnlBox00.SelectionChangeCommitted += new System.EventHandler(this.negChnlBoxSelectionChangeCommitted);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.doRB01);
			this.panel2.Controls.Add(this.diRB01);
			this.panel2.Controls.Add(this.ainRB01);
			this.panel2.Location = new System.Drawing.Point(67, 72);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(93, 24);
			this.panel2.TabIndex = 16;
			this.panel2.Click += new System.EventHandler(this.focusClick);
			// 
			// doRB01
			// 
			this.doRB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.doRB01.ForeColor = System.Drawing.Color.Black;
			this.doRB01.Location = new System.Drawing.Point(73, 0);
			this.doRB01.Name = "doRB01";
			this.doRB01.Size = new System.Drawing.Size(16, 20);
			this.doRB01.TabIndex = 16;
			this.doRB01.CheckedChanged += new System.EventHandler(this.doRBCheckedChanged);
			// 
			// diRB01
			// 
			this.diRB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.diRB01.ForeColor = System.Drawing.Color.Black;
			this.diRB01.Location = new System.Drawing.Point(40, 0);
			this.diRB01.Name = "diRB01";
			this.diRB01.Size = new System.Drawing.Size(17, 20);
			this.diRB01.TabIndex = 15;
			this.diRB01.CheckedChanged += new System.EventHandler(this.diRBCheckedChanged);
			// 
			// ainRB01
			// 
			this.ainRB01.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ainRB01.Checked = true;
			this.ainRB01.ForeColor = System.Drawing.Color.Black;
			this.ainRB01.Location = new System.Drawing.Point(7, 0);
			this.ainRB01.Name = "ainRB01";
			this.ainRB01.Size = new System.Drawing.Size(15, 20);
			this.ainRB01.TabIndex = 14;
			this.ainRB01.TabStop = true;
			this.ainRB01.CheckedChanged += new System.EventHandler(this.ainRBCheckedChanged);
			// 
			// exitButton
			// 
			this.exitButton.BackColor = System.Drawing.Color.Gray;
			this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.exitButton.ForeColor = System.Drawing.Color.White;
			this.exitButton.Location = new System.Drawing.Point(360, 456);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(72, 23);
			this.exitButton.TabIndex = 0;
			this.exitButton.Text = "Exit";
			this.exitButton.UseVisualStyleBackColor = false;
			this.exitButton.Click += new System.EventHandler(this.exitButtonClick);
			// 
			// vregSLabel
			// 
			this.vregSLabel.BackColor = System.Drawing.Color.Transparent;
			this.vregSLabel.ForeColor = System.Drawing.Color.Black;
			this.vregSLabel.Location = new System.Drawing.Point(567, 440);
			this.vregSLabel.Name = "vregSLabel";
			this.vregSLabel.Size = new System.Drawing.Size(71, 20);
			this.vregSLabel.TabIndex = 99;
			this.vregSLabel.Text = "0.000";
			this.vregSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.vregSLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// vregSLLabel
			// 
			this.vregSLLabel.BackColor = System.Drawing.Color.Transparent;
			this.vregSLLabel.ForeColor = System.Drawing.Color.Black;
			this.vregSLLabel.Location = new System.Drawing.Point(456, 440);
			this.vregSLLabel.Name = "vregSLLabel";
			this.vregSLLabel.Size = new System.Drawing.Size(106, 20);
			this.vregSLLabel.TabIndex = 97;
			this.vregSLLabel.Text = "Vreg (Stored)";
			this.vregSLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.vregSLLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// vregCLabel
			// 
			this.vregCLabel.BackColor = System.Drawing.Color.Transparent;
			this.vregCLabel.ForeColor = System.Drawing.Color.Black;
			this.vregCLabel.Location = new System.Drawing.Point(567, 456);
			this.vregCLabel.Name = "vregCLabel";
			this.vregCLabel.Size = new System.Drawing.Size(71, 20);
			this.vregCLabel.TabIndex = 102;
			this.vregCLabel.Text = "0.000";
			this.vregCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.vregCLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// vregVoltLabel
			// 
			this.vregVoltLabel.BackColor = System.Drawing.Color.Transparent;
			this.vregVoltLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vregVoltLabel.ForeColor = System.Drawing.Color.Red;
			this.vregVoltLabel.Location = new System.Drawing.Point(568, 416);
			this.vregVoltLabel.Name = "vregVoltLabel";
			this.vregVoltLabel.Size = new System.Drawing.Size(72, 20);
			this.vregVoltLabel.TabIndex = 101;
			this.vregVoltLabel.Text = "Voltage";
			this.vregVoltLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.vregVoltLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// vregCLLabel
			// 
			this.vregCLLabel.BackColor = System.Drawing.Color.Transparent;
			this.vregCLLabel.ForeColor = System.Drawing.Color.Black;
			this.vregCLLabel.Location = new System.Drawing.Point(448, 456);
			this.vregCLLabel.Name = "vregCLLabel";
			this.vregCLLabel.Size = new System.Drawing.Size(113, 20);
			this.vregCLLabel.TabIndex = 100;
			this.vregCLLabel.Text = "Vreg (Measured)";
			this.vregCLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.vregCLLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.Red;
			this.label12.Location = new System.Drawing.Point(568, 376);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 95;
			this.label12.Text = "°C";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label12.Click += new System.EventHandler(this.focusClick);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(480, 400);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 20);
			this.label11.TabIndex = 94;
			this.label11.Text = "Temp";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label11.Click += new System.EventHandler(this.focusClick);
			// 
			// tempLabel
			// 
			this.tempLabel.BackColor = System.Drawing.Color.Transparent;
			this.tempLabel.ForeColor = System.Drawing.Color.Black;
			this.tempLabel.Location = new System.Drawing.Point(567, 400);
			this.tempLabel.Name = "tempLabel";
			this.tempLabel.Size = new System.Drawing.Size(71, 20);
			this.tempLabel.TabIndex = 96;
			this.tempLabel.Text = "0.0";
			this.tempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tempLabel.Click += new System.EventHandler(this.focusClick);
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(208, 98);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(16, 16);
			this.checkBox1.TabIndex = 0;
			// 
			// updateTimer
			// 
			this.updateTimer.Interval = 1000;
			this.updateTimer.Tick += new System.EventHandler(this.updateTimerTick);
			// 
			// U3TestForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Black;
			this.CancelButton = this.exitButton;
			this.ClientSize = new System.Drawing.Size(672, 512);
			this.Controls.Add(this.u3TestPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "U3TestForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "U3 Test Panel";
			this.Click += new System.EventHandler(this.focusClick);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.U3TestForm_Closing);
			this.u3TestPanel.ResumeLayout(false);
			this.u3TestPanel.PerformLayout();
			this.tcGroup.ResumeLayout(false);
			this.tcGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerVal01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerVal00)).EndInit();
			this.analogOutputGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dac01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dac00)).EndInit();
			this.CIOLinesGroup.ResumeLayout(false);
			this.flexibleIOGroup.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only acts when the sender's channel is in AIN mode. offset is the number of non-AIN
		/// entries above AIN0: 3 below 1.30, 1 there once DAC1 is enabled, and 2 from 1.30. If the
		/// chosen entry is an AIN, that channel is switched to AIN too. Example: hwVersion 1.21,
		/// DAC1 off, index 5 ("AIN2") gives hold 2, so ainRB[2] is checked and its row becomes
		/// analog. Entries below offset (SE, Vref, range) leave other rows alone.
		/// </summary>
		private void negChnlBoxSelectionChangeCommitted(object sender, EventArgs e)
		{
			int hold = 0;
			int offset = 3;
			for (int i = 0; i < 16; i++)
			{
				if (this.negChnlBox[i].Equals(sender) && this.ainRB[i].Checked)
				{
					if (hwVersion < 1.30)
					{
						if (dac01CB.Checked) offset = 1;
						else offset = 3;
					}
					else offset = 2;
					if (this.negChnlBox[i].SelectedIndex >= offset)
					{
						hold = this.negChnlBox[i].SelectedIndex - offset;
						// Checking the radio button raises ainRBCheckedChanged, which runs
						// chkAndSetRB for the referenced channel.
						if (!this.ainRB[hold].Checked)
							this.ainRB[hold].Checked = true;
					}
					// Recorded even when no other row changed, because addGetFlexibleIO maps this
					// index to a negative channel on the next pass.
					this.negChnlIndex[i] = negChnlBox[i].SelectedIndex;

					break;
				}
			}
		}

		/// <summary>
		/// Within a row's panel, both the button losing its check and the one gaining it raise
		/// CheckedChanged. chkAndSetRB reads whichever button is checked now, so both calls apply
		/// the same mode.
		/// </summary>
		private void ainRBCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < 16; i++)
			{
				if (this.ainRB[i].Equals(sender))
				{
					this.chkAndSetRB(i);
					break;
				}
			}
		}

		private void diRBCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < 16; i++)
			{
				if (this.diRB[i].Equals(sender))
				{
					this.chkAndSetRB(i);
					break;
				}
			}
		}

		private void doRBCheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < 16; i++)
			{
				if (this.doRB[i].Equals(sender))
				{
					this.chkAndSetRB(i);
					break;
				}
			}
		}

		/// <summary>
		/// Applies the control layout for whichever of AIN, DI or DO is checked on the row, or does
		/// nothing if none is. It takes the same lock as updateIO, so a layout change waits for any
		/// pass that is reading the radio buttons.
		/// </summary>
		private void chkAndSetRB(int chan)
		{
			if (chan < 0 || chan > 15)
				return;

			lock (this)
			{
				if (this.ainRB[chan].Checked)
					this.setIOToAIN(chan);
				else if (this.diRB[chan].Checked)
					this.setIOToDI(chan);
				else if (this.doRB[chan].Checked)
					this.setIOToDO(chan);
			}
		}

		/// <summary>
		/// The label shows AINn even for EIO rows, for example "AIN10" for EIO2. The
		/// negative-channel box is reset to SE only when it was hidden, so re-applying AIN to an
		/// analog row keeps its chosen negative channel.
		/// </summary>
		private void setIOToAIN(int chan)
		{
			if (chan < 0 || chan > 15)
				return;

			if (chan <= 7)
			{
				this.fioLabel[chan].Text = "AIN" + chan;
				this.fioStateCB[chan].Visible = false;
			}
			else
			{
				this.eioLabel[chan-8].Text = "AIN" + chan;
				this.eioStateCB[chan-8].Visible = false;
			}
			
			this.voltLabel[chan].Visible = true;
			if (!this.negChnlBox[chan].Visible)
			{
				this.negChnlBox[chan].Visible = true;
				this.negChnlBox[chan].SelectedIndex = 0;
				this.negChnlIndex[chan] = 0;
			}
		}

		/// <summary>
		/// The selection is reset to SE here so a later switch back to AIN starts single-ended. The
		/// state box is shown but disabled because the poll writes the level it reads into it.
		/// </summary>
		private void setIOToDI(int chan)
		{
			if (chan < 0 || chan > 15)
				return;

			this.negChnlBox[chan].Visible = false;
			this.voltLabel[chan].Visible = false;
			this.negChnlBox[chan].SelectedIndex = 0;
			this.negChnlIndex[chan] = 0;

			if (chan <= 7)
			{
				this.fioLabel[chan].Text = "FIO" + chan;
				this.fioStateCB[chan].Visible = true;
				this.fioStateCB[chan].Enabled = false;
			}
			else
			{
				this.eioLabel[chan-8].Text = "EIO" + (chan-8);
				this.eioStateCB[chan-8].Visible = true;
				this.eioStateCB[chan-8].Enabled = false;
			}
		}

		/// <summary>
		/// The state box is enabled because addGetFlexibleIO reads its Checked value as the output
		/// level to write on every pass.
		/// </summary>
		private void setIOToDO(int chan)
		{
			if (chan < 0 || chan > 15)
				return;

			this.negChnlBox[chan].Visible = false;
			this.voltLabel[chan].Visible = false;
			
			if (chan <= 7)
			{
				this.fioLabel[chan].Text = "FIO" + chan;
				this.fioStateCB[chan].Visible = true;
				this.fioStateCB[chan].Enabled = true;
			}
			else
			{
				this.eioLabel[chan-8].Text = "EIO" + (chan-8);
				this.eioStateCB[chan-8].Visible = true;
				this.eioStateCB[chan-8].Enabled = true;
			}
		}

		/// <summary>
		/// A checked direction box means output, and only then can the user set the state box. For
		/// inputs, addGetCIOStates writes the level it reads into the state box.
		/// </summary>
		private void cioDirCBClick(object sender, EventArgs e)
		{
			for (int i = 0; i < 4; i++)
			{
				if (this.cioDirCB[i].Equals(sender))
				{
					if (this.cioDirCB[i].Checked)
						this.cioStateCB[i].Enabled = true;
					else
						this.cioStateCB[i].Enabled = false;
					break;
				}
			}
		}

		/// <summary>
		/// A new pass starts only once the previous thread has ended, so updateIO passes do not
		/// overlap and a slow pass delays the next one.
		/// </summary>
		private void updateTimerTick(object sender, EventArgs e)
		{
			if (!this.updateThread.IsAlive)
			{
				this.updateThread = new System.Threading.Thread(new System.Threading.ThreadStart(updateIO));
				this.updateThread.IsBackground = true;
				this.updateThread.Start();
			}
			// && binds tighter than ||. setError zeroes errorTime, so an error message is blanked
			// on the sixth tick after it was set, and the startup text on the tenth tick. The
			// blanking itself calls setError, so the empty box is blanked again every fifth tick.
			if (this.errorTime >= 5 && !startMessage || this.errorTime >= 9 && startMessage)
				this.setError("");
			this.errorTime++;
		}

		/// <summary>
		/// Runs one full pass in a fixed order: DAC writes, analog-enable sync, flexible I/O, CIO,
		/// then timers/counters. A nonzero return ends the pass at that step, and the next tick
		/// tries again from the start.
		/// </summary>
		private void updateIO()
		{
			if (!initSuccess)
			{
				try
				{
					// This runs on every pass until setFlexibleIO first succeeds and initSuccess is
					// set. Timers and counters start disabled, and the timer clock is set by hardware
					// version. A failure is only logged; the next pass tries again.
					TimerCounter tc = new TimerCounter(ourU3.ljhandle, (int)LabJack.LabJackUD.LJUD.DEVICE.U3);
					tc.timerCounterConfig(0, new bool[] { false, false }, 4);
					tc.timerClock((int)((ourU3.hardwareversion > 1.2) ? LabJack.LabJackUD.LJUD.TIMERCLOCKS.MHZ48 : LabJack.LabJackUD.LJUD.TIMERCLOCKS.MHZ24), 1);
				}
				catch (Exception ex)
				{
					System.Console.WriteLine("Turning off Timers/Counters error: " + ex.ToString());
				}
			}

			// The same lock is taken by chkAndSetRB, the timer/counter reset threads and the
			// Config button, so their device calls and control changes do not interleave with a
			// pass.
			lock (this)
			{
				updateDAC();
				// Returning here leaves initSuccess false, so the next pass repeats the
				// timer/counter shutdown and the calibration read.
				if (this.setFlexibleIO() != 0) return;
				// initSuccess turns true only after the first pass of addGetFlexibleIO, which
				// reads the calibration constants while it is still false.
				int flexibleIOError = this.addGetFlexibleIO();
				initSuccess = true;
				// initSuccess is already true at this point, so the calibration constants are not
				// re-read even when this pass failed.
				if (flexibleIOError != 0) return;
				if (this.addGetCIOStates() != 0) return;
				if (this.addGetTimerCounters() != 0) return;
			}
			try
			{
				// The empty catch keeps a failure of the collection call from ending the thread
				// with an exception.
				GC.Collect();
			}
			catch { }
		}

		/// <summary>
		/// Uses two round trips. The first reads the current analog-enable bit of every channel
		/// whose ainRB is enabled. The second writes only the bits that differ from the AIN radio
		/// button. Example: the device reports channel 5 enabled but DI is selected, so oldState[5]
		/// is true, Checked is false, and a PUT of 0 is queued. Rows disabled by enableFlexibleIO
		/// are skipped in both trips. Returns -1 on any exception, and chan in the log shows where
		/// it stopped.
		/// </summary>
		private int setFlexibleIO()
		{
			int chan = 0;
			double hold = 0;
			int tempError = 0;
			bool[] oldState = new bool[16];

			//Get analog enable states
			try
			{
				for (chan = 0; chan <= 15; chan++)
				{
					if (this.ainRB[chan].Enabled)
					{
						LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_ANALOG_ENABLE_BIT, chan, 0, 0, 0);
					}
				}
				// All reads go out in one GoOne, and GetResult then picks each channel's answer
				// out of that batch.
				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				for (chan = 0; chan <= 15; chan++)
				{
					if (this.ainRB[chan].Enabled)
					{
						// A result of 0 counts as disabled and any other value as enabled.
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_ANALOG_ENABLE_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
						if (hold == 0) oldState[chan] = false;
						else oldState[chan] = true;
					}
				}

				//Set analog enable states
				for (chan = 0; chan <= 15; chan++)
				{
					if (this.ainRB[chan].Enabled)
					{
						
						if (this.ainRB[chan].Checked)
							hold = 1;
						else
							hold = 0;
						if (oldState[chan] != this.ainRB[chan].Checked)
						{
							LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_ANALOG_ENABLE_BIT, chan, hold, 0, 0);
						}
					}
				}

				// If no bit differed, this GoOne runs with nothing queued.
				LabJack.LabJackUD.LJUD.GoOne(this.handle);
			
				for (chan = 0; chan <= 15; chan++)
				{
					if (this.ainRB[chan].Enabled && oldState[chan] != this.ainRB[chan].Checked)
					{
						// These GetResult calls exist only so that a failed PUT raises its
						// exception, because hold is not used afterwards.
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_ANALOG_ENABLE_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
					}
				}
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				System.Console.WriteLine("Error (1) on chan " + chan + " : " + e.ToString());
				this.setError("FlexibleIO error: " + e.ToString());;
				tempError = -1;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (1) on chan " + chan + " :  " + e.ToString());
				this.setError("Flexible IO error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// Queues every channel request plus the temperature read, and below 1.30 the reference
		/// read and first-pass calibration read, into a single GoOne. It then reads each result
		/// back and posts it to the UI. Returns -1 if any part failed, which stops the pass before
		/// the CIO step.
		/// </summary>
		private int addGetFlexibleIO()
		{
			double hold = 0;
			int negChannel = 0;
			double state = 0;
			int chan = 0;
			int tempError = 0;
			double[] calData = new double[12];

			//Set everything before get
			try
			{
				for (chan = 0; chan <= 15; chan++)
				{
					if (this.ainRB[chan].Enabled)
					{
						if (this.ainRB[chan].Checked)
						{
							// The negative channel comes from negChnlIndex. Index 0 (SE) gives 31.
							// From 1.30, index 1 gives 32 and index n of 2 or more gives AIN n-2.
							// Below 1.30 with DAC1 off, 1 gives 30, 2 gives 32 and n of 3 or more
							// gives n-3. Below 1.30 with DAC1 on, the list has 17 entries and n of
							// 1 or more gives n-1. Example: 1.21 with DAC1 off, "AIN4" at index 7
							// gives 7-3 = 4.
							if (this.negChnlIndex[chan] == 0)
								negChannel = 31;
							if (this.negChnlIndex[chan] == 1)
							{
								// Below 1.30 with DAC1 enabled, index 1 is already an AIN entry
								// ("AIN0"). It is handled by the "> 0" branch underneath, not here.
								if (hwVersion < 1.30 && !dac01CB.Checked)
									negChannel = 30;
								else if (hwVersion >= 1.30)
									negChannel = 32;
							}
							if (hwVersion < 1.30)
							{
								if (dac01CB.Checked)
								{
									if (this.negChnlIndex[chan] > 0)
										negChannel = this.negChnlIndex[chan] - 1;
								}
								else
								{
									if (this.negChnlIndex[chan] == 2)
										negChannel = 32;
									if (this.negChnlIndex[chan] > 2)
										negChannel = this.negChnlIndex[chan] - 3;
								}
							}
							else
							{
								if (this.negChnlIndex[chan] > 1)
									negChannel = this.negChnlIndex[chan] - 2;
							}

							LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_AIN_DIFF, chan, 0, negChannel, 0);
						}
						else if (this.diRB[chan].Checked)
						{
							LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, chan, 0, 0, 0);
						}
						else
						{
							// DO lines take their output level from the FIO or EIO state checkbox
							// and are written on every pass, not only when the box changes.
							if (chan <= 7 && this.fioStateCB[chan].Checked)
								state = 1;
							else if (chan > 7 && this.eioStateCB[chan-8].Checked)
								state = 1;
							else state = 0;
							LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, chan, state, 0, 0);
						}
					}
				}

				//Get internal temp
				LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, 30, 0, 0, 0);

				// Below 1.30 the reference difference (31 against 32) is measured only while DAC1
				// is off, and the calibration constants are requested only on the first pass, into
				// calData.
				if (hwVersion < 1.30)
				{
					if (!dac01CB.Checked)
						LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN_DIFF, 31, 0, 32, 0);
					//Get calibration data
					if (!initSuccess) LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.GET_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.CAL_CONSTANTS, 0, calData, 0);
				}

				LabJack.LabJackUD.LJUD.GoOne(handle);

				//Get results
				for (chan = 0; chan <= 15; chan++)
				{
					// Each channel has its own try block, so one failed result shows 9999 on that
					// row while later channels still update. tempError is still set, so the pass
					// ends after this method.
					try
					{
						if (this.ainRB[chan].Enabled)
						{
							if (this.ainRB[chan].Checked)
							{
								LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN_DIFF, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
								this.setVoltage(chan, hold);
							}
							else
							{
								if (diRB[chan].Checked)
									LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
								else
									LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)chan, ref hold);
								// Convert.ToBoolean on a double gives true for any nonzero value.
								this.setState(chan, Convert.ToBoolean(hold));
							}
						}
					}
					catch (Exception e)
					{
						if (this.ainRB[chan].Checked)
							this.setVoltage(chan, 9999);
						this.setError("Flexible IO error: " + e.ToString());
						tempError = -1;
					}
				}

				LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN, (LabJack.LabJackUD.LJUD.CHANNEL)30, ref hold);
				// The reading from channel 30 is shown minus 273.15 on the °C label, with one
				// decimal place through setVoltage index 16.
				setVoltage(16, hold - 273.15);

				//Get reference and vreg if hi-res
				if (hwVersion < 1.30)
				{
					if (!initSuccess)
					{
						// Here GetResult only surfaces an error for the calibration request. The
						// code then takes calData[11] as vregVal and calData[10] as vrefVal.
						LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_CONFIG, LabJack.LabJackUD.LJUD.CHANNEL.CAL_CONSTANTS, ref hold);
						this.vregVal = calData[11];
						this.vrefVal = calData[10];
					}
					// The stored Vreg is re-posted every pass from the cached value, not read
					// again.
					this.setVoltage(17, this.vregVal);
					if (!dac01CB.Checked)
					{
						LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.GET_AIN_DIFF, (LabJack.LabJackUD.LJUD.CHANNEL)31, ref hold);
						this.setVoltage(18, hold);
					}
				}

				// Index 19 puts the stored reference into the disabled DAC1 box, clamped to 0-5.
				// That raises dac01_ValueChanged, so dac1Voltage follows the reference and becomes
				// DAC1's starting value if the box is later checked.
				if (!dac01CB.Checked)
					this.setVoltage(19, this.vrefVal);
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				System.Console.WriteLine("Error (2fio) on chan " + chan + " : " + e.ToString()+"\n");
				this.setError("Flexible IO error: " + e.ToString());
				tempError = -1;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (1fio) on chan " + chan + " :  " + e.ToString());
				this.setError("Flexible IO error: " + e.ToString());
				tempError = -1;
			}
			
			return tempError;
		}

		private int addGetCIOStates()
		{
			double hold = 0;
			double state = 0;
			int chan = 0;
			int tempError = 0;

			try
			{
				for (chan = 0; chan < 4; chan++)
				{
					if (this.cioDirCB[chan].Checked)
					{
						if (this.cioStateCB[chan].Checked)
							state = 1;
						else
							state = 0;
						LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, chan+16, state, 0, 0);
					}
					else
					{
						LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, chan+16, 0, 0, 0);
					}
				}

				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				for (chan = 0; chan < 4; chan++)
				{
					if (this.cioDirCB[chan].Checked)
					{
						LabJack.LabJackUD.LJUD.GetResult(handle, LabJack.LabJackUD.LJUD.IO.PUT_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)(chan+16), ref hold);
					}
					else
					{
						LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_DIGITAL_BIT, (LabJack.LabJackUD.LJUD.CHANNEL)(chan+16), ref hold);
					}
					this.setState(chan+16, Convert.ToBoolean(hold));
				}
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				System.Console.WriteLine("Error (2cio) on chan " + (chan + 16) + " : " + e.ToString());
				this.setError("CIO error: " + e.ToString());;
				tempError = -1;
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine("Error (1cio) on chan " + (chan + 16) + " :  " + e.ToString());
				this.setError("CIO error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// When called from the worker thread it re-posts itself with BeginInvoke and returns at
		/// once, so the worker never waits on the UI. Indices 0-18 format a label (one decimal for
		/// temperature, three otherwise), and 19 targets the DAC1 box. Other indices are ignored.
		/// </summary>
		private void setVoltage(int index, double vol)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, vol };
				this.BeginInvoke(new setVoltageDelegate(this.setVoltage), args);
				return;
			}
			
			if (index < 19 && index >= 0)
			{
				if (index == 16) this.voltLabel[index].Text = string.Format("{0:F1}", vol);
				else this.voltLabel[index].Text = string.Format("{0:F3}", vol);
			}
			if (index == 19)
			{
				double hold = vol;
				// NumericUpDown throws when Value is outside Minimum to Maximum, and dac01 runs
				// from 0 to 5, so the value is clamped first. For example, -0.2 becomes 0 and 5.3
				// becomes 5.
				if (hold < 0) hold = 0;
				else if(hold > 5) hold = 5;
				this.dac01.Value = (decimal)hold;
			}
		}

		/// <summary>
		/// The index ranges are 0-7 for FIO boxes, 8-15 for EIO boxes and 16-19 for CIO boxes.
		/// Anything else is ignored. Disabled input boxes can still be checked from code.
		/// </summary>
		private void setState(int index, bool state)
		{
			if (this.InvokeRequired)
			{
				object[] args = new object[] { index, state };
				this.BeginInvoke(new setStateDelegate(this.setState), args);
				return;
			}

			if (index < 8 && index >= 0)
				this.fioStateCB[index].Checked = state;
			if (index < 16 && index >= 8)
				this.eioStateCB[index-8].Checked = state;
			if (index < 20 && index >= 16)
				this.cioStateCB[index-16].Checked = state;
		}

		private void exitButtonClick(object sender, EventArgs e)
		{
			// Stopping the timer first keeps a tick from starting another pass while the form
			// closes. A pass already running is on a background thread and does not keep the
			// process alive.
			this.updateTimer.Stop();
			this.Close();
		}

		/// <summary>
		/// Called from updateDAC on the worker thread, it re-posts itself and returns, so that pass
		/// continues with the dac01CB state as it is. The list reshaping happens afterwards on the
		/// UI thread. dac01Label's text records which mode the UI is in, so each toggle reshapes
		/// only once.
		/// </summary>
		private void checkDAC1()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new checkDAC1Delegate(this.checkDAC1));
				return;
			}
			int hold = 0;

			if (this.dac01CB.Checked) 
			{
				if (this.dac01Label.Text != "DAC1")
				{
					this.dac01.Enabled = true;
					this.dac01Label.Text = "DAC1";
					this.dac01.Value = Convert.ToDecimal(this.dac1Voltage);

					if (hwVersion < 1.30)
					{
						for (int i = 0; i < 16; i++)
						{
							// Only 19-entry lists (below 1.30, DAC1 off) are shortened. Index 2 is
							// removed before index 1 so the first removal does not shift the
							// second. Selections remap as 1 or 2 to 0 (SE) and n of 3 or more to
							// n-2. Example: "AIN4" at 7 becomes 5, which is AIN4 in the 17-entry
							// list.
							if(this.negChnlBox[i].Items.Count == 19) 
							{
								hold = this.negChnlBox[i].SelectedIndex;
								if(hold == 2 || hold == 1)
									hold = 0;
								else if(hold >= 3)
									hold -= 2;
								this.negChnlBox[i].Items.RemoveAt(2);
								this.negChnlBox[i].Items.RemoveAt(1);
								this.negChnlBox[i].SelectedIndex = hold;
								// Setting SelectedIndex in code raises no
								// SelectionChangeCommitted, so negChnlIndex is updated here by
								// hand.
								this.negChnlIndex[i] = hold;
							}
						}

						// Shows N/A because the measured-reference read is queued only while DAC1
						// is off.
						this.vregCLabel.Text = "N/A";
					}
				}
			}
			else if (this.dac01Label.Text != "REF (Stored)")
			{
				this.dac01.Enabled = false;
				this.dac01Label.Text = "REF (Stored)";
				for (int i = 0; i < 16; i++)
				{
					// Only 17-entry lists are restored. Any selection past SE moves down two
					// places, for example "AIN4" at 5 becomes 7, to match the re-inserted Vref and
					// range entries.
					if(this.negChnlBox[i].Items.Count == 17) 
					{
						hold = this.negChnlBox[i].SelectedIndex;
						if(hold >= 1) hold += 2;
						this.negChnlBox[i].Items.Insert(1, "Vref");
						this.negChnlBox[i].Items.Insert(2, "0 - 3.6");
						this.negChnlBox[i].SelectedIndex = hold;
						this.negChnlIndex[i] = hold;
					}
				}
			}
		}

		/// <summary>
		/// Writes DAC0, DAC1's enable bit and, when enabled, DAC1's value in one GoOne, then reads
		/// each result so a failure raises. Errors only reach the error box. This method returns
		/// nothing, so a DAC failure does not stop the rest of the pass.
		/// </summary>
		private void updateDAC()
		{
			double hold = 0;
			try
			{
				checkDAC1();

				//Write DAC0
				LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 0, this.dac0Voltage, 0, 0);
				//Write DAC1
				if (this.dac01CB.Checked)
				{
					//Enable DAC1
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC_ENABLE, 1, 1, 0, 0);
					LabJack.LabJackUD.LJUD.AddRequest(handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, 1, this.dac1Voltage, 0, 0);
				}
				else
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC_ENABLE, 1, 0, 0, 0);
				}
				LabJack.LabJackUD.LJUD.GoOne(this.handle);

				//Get results
				LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)0, ref hold);
				if (this.dac01CB.Checked)
				{
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC_ENABLE, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref hold);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref hold);
				}
				else
				{
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_DAC_ENABLE, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref hold);
				}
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

		private void focusClick(object sender, EventArgs e) 
		{
			CommonEventHandlers.Control_FocusClick(sender, e);
		}

		/// <summary>
		/// Applies the enabled state, then sets editability and range from the mode. Modes 0 and 1
		/// are editable from 0 to 65535, mode 7 is editable from 0 to 255, and other modes are
		/// read-only, with mode 8 using the signed 32-bit range and the rest 0 to 4294967295. The
		/// reset box is shown for read-only modes except 10 and 11.
		/// </summary>
		private void enableTimer(int timer, bool enable)
		{
			if (timer == 0)
			{
				this.timerLabel00.Enabled = enable;
				this.timerVal00.Enabled = enable;
				this.timerResCB00.Enabled = enable;
				this.timerResCB00.Checked = false;
				this.timerScaled00.Enabled = enable;

				if (enable)
				{
					if (this.timerMode[0] == 0 || this.timerMode[0] == 1)
					{
						this.timerVal00.ReadOnly = false;
						this.timerResCB00.Visible = false;
						this.timerVal00.Maximum = 65535;
						this.timerVal00.Minimum = 0;
					}
					else if (this.timerMode[0] == 7)
					{
						this.timerVal00.ReadOnly = false;
						this.timerResCB00.Visible = false;
						this.timerVal00.Maximum = 255;
						this.timerVal00.Minimum = 0;
					}
					else
					{
						this.timerVal00.ReadOnly = true;
						if (this.timerMode[0] == 10
						|| this.timerMode[0] == 11)
							this.timerResCB00.Visible = false;
						else
							this.timerResCB00.Visible = true;
						if (this.timerMode[0] == 8)
						{
							this.timerVal00.Maximum = Int32.MaxValue;
							this.timerVal00.Minimum = Int32.MinValue;
						}
						else
						{
							this.timerVal00.Maximum = 4294967295;
							this.timerVal00.Minimum = 0;
						}
					}
				}
				// This block runs even when disabling. Modes 2, 3, 4, 12 and 13 show the scaled
				// box and hide reset, because addGetTimerCounters writes those timers back to 0
				// after every read.
				if (this.timerMode[0] == 2
				|| this.timerMode[0] == 3
				|| this.timerMode[0] == 12
				|| this.timerMode[0] == 13
				|| this.timerMode[0] == 4)
				{
					this.timerScaled00.Visible = true;
					this.timerScaled00.Text = "";
					this.timerResCB00.Enabled = false;
					this.timerResCB00.Visible = false;
				}
				else
				{
					this.timerScaled00.Visible = false;
				}
			}

			if (timer == 1)
			{
				this.timerLabel01.Enabled = enable;
				this.timerVal01.Enabled = enable;
				this.timerResCB01.Enabled = enable;
				this.timerResCB01.Checked = false;
				this.timerScaled01.Enabled = enable;

				if (enable)
				{
					if (this.timerMode[1] == 0 || this.timerMode[1] == 1)
					{
						this.timerVal01.ReadOnly = false;
						this.timerResCB01.Visible = false;
						this.timerVal01.Maximum = 65535;
						this.timerVal01.Minimum = 0;
					}
					else if (this.timerMode[1] == 7)
					{
						this.timerVal01.ReadOnly = false;
						this.timerResCB01.Visible = false;
						this.timerVal01.Maximum = 255;
						this.timerVal01.Minimum = 0;
					}
					else
					{
						this.timerVal01.ReadOnly = true;
						if (this.timerMode[1] == 10
						|| this.timerMode[1] == 11)
							this.timerResCB01.Visible = false;
						else
							this.timerResCB01.Visible = true;
						if (this.timerMode[1] == 8)
						{
							this.timerVal01.Maximum = Int32.MaxValue;
							this.timerVal01.Minimum = Int32.MinValue;
						}
						else
						{
							this.timerVal01.Maximum = 4294967295;
							this.timerVal01.Minimum = 0;
						}
					}
				}
				if (this.timerMode[1] == 2
				|| this.timerMode[1] == 3
				|| this.timerMode[1] == 12
				|| this.timerMode[1] == 13
				|| this.timerMode[1] == 4)
				{
					this.timerScaled01.Visible = true;
					this.timerScaled01.Text = "";
					this.timerResCB01.Enabled = false;
					this.timerResCB01.Visible = false;
				}
				else
				{
					this.timerScaled01.Visible = false;
				}
			}
		}

		/// <summary>
		/// Fires for user edits and for values set by code. The flag is raised only while the box
		/// is editable and its row enabled, which excludes the read-only modes the poll writes
		/// into.
		/// </summary>
		private void timerVal00_ValueChanged(object sender, EventArgs e)
		{
			if(!this.timerVal00.ReadOnly && this.timerLabel00.Enabled)
				this.timerValueUpdate[0] = true;
			else this.timerValueUpdate[0] = false;
		}

		private void timerVal01_ValueChanged(object sender, EventArgs e)
		{
			if(!this.timerVal01.ReadOnly && this.timerLabel01.Enabled)
				this.timerValueUpdate[1] = true;
			else this.timerValueUpdate[1] = false;
		}

		/// <summary>
		/// Uses its own round trip per timer. Failures only reach the error box, and the caller
		/// clears its flag either way.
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
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				this.setError("Timer " + timerChannel + " value error: " + e.ToString());
			}
			catch (System.Exception e)
			{
				this.setError("Timer " + timerChannel + " value error: " + e.ToString());
			}
		}

		/// <summary>
		/// The checkbox works as a one-shot button. Checking it starts a thread that resets the
		/// timer, and unchecking it in code raises this event again, which then finds both boxes
		/// unchecked and does nothing.
		/// </summary>
		private void timerResCBCheckedChanged(object sender, EventArgs e)
		{
			System.Threading.Thread tempThread;
			if (this.timerResCB00.Checked)
			{
				tempThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.resetTimer00));
				tempThread.Start();
				this.timerResCB00.Checked = false;
			}
			if (this.timerResCB01.Checked)
			{
				tempThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.resetTimer01));
				tempThread.Start();
				this.timerResCB01.Checked = false;
			}
		}

		/// <summary>
		/// Writes 0 as timer 0's value. Taking the lock makes the reset wait for any update pass in
		/// progress.
		/// </summary>
		private void resetTimer00()
		{
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, 0, 0, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)0, ref dblSink);
				}
				catch (LabJack.LabJackUD.LabJackUDException e)
				{
					this.setError("Reset timer 0 error: " + e.ToString());
				}
				catch (System.Exception e)
				{
					this.setError("Reset timer 0 error: " + e.ToString());
				}
			}
		}

		private void resetTimer01()
		{
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, 1, 0, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_TIMER_VALUE, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref dblSink);
				}
				catch (LabJack.LabJackUD.LabJackUDException e)
				{
					this.setError("Reset timer 1 error: " + e.ToString());
				}
				catch (System.Exception e)
				{
					this.setError("Reset timer 1 error: " + e.ToString());
				}
			}
		}

		private void counterResCBCheckedChanged(object sender, EventArgs e)
		{
			System.Threading.Thread tempThread;
			if (this.counterResCB00.Checked)
			{
				tempThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.resetCounter00));
				tempThread.Start();
				this.counterResCB00.Checked = false;
			}
			if (this.counterResCB01.Checked)
			{
				tempThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.resetCounter01));
				tempThread.Start();
				this.counterResCB01.Checked = false;
			}
		}

		/// <summary>
		/// Sends a counter reset with value 1 for counter 0. Like the timer resets, it waits on the
		/// shared lock.
		/// </summary>
		private void resetCounter00()
		{
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, 0, 1, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, (LabJack.LabJackUD.LJUD.CHANNEL)0, ref dblSink);
				}
				catch (LabJack.LabJackUD.LabJackUDException e)
				{
					this.setError("Reset counter 0 error: " + e.ToString());
				}
				catch (System.Exception e)
				{
					this.setError("Reset counter 0 error: " + e.ToString());
				}
			}
		}

		private void resetCounter01()
		{
			double dblSink = 0;

			lock (this)
			{
				try
				{
					LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, 1, 1, 0, 0);
					LabJack.LabJackUD.LJUD.GoOne(this.handle);
					LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.PUT_COUNTER_RESET, (LabJack.LabJackUD.LJUD.CHANNEL)1, ref dblSink);
				}
				catch (LabJack.LabJackUD.LabJackUDException e)
				{
					this.setError("Reset counter 1 error: " + e.ToString());
				}
				catch (System.Exception e)
				{
					this.setError("Reset counter 1 error: " + e.ToString());
				}
			}
		}

		/// <summary>
		/// Toggles only the enabled state of the row's label, value box and reset box, and leaves
		/// their contents unchanged.
		/// </summary>
		private void enableCounter(int counter, bool enable)
		{
			if (counter == 0)
			{
				this.counterLabel00.Enabled = enable;
				this.counterVal00.Enabled = enable;
				this.counterResCB00.Enabled = enable;
			}
			if (counter == 1)
			{
				this.counterLabel01.Enabled = enable;
				this.counterVal01.Enabled = enable;
				this.counterResCB01.Enabled = enable;
			}
		}

		/// <summary>
		/// ainRB.Enabled is the flag setFlexibleIO and addGetFlexibleIO test, so disabling a row
		/// here also drops its channel from device polling. Re-enabling calls chkAndSetRB to
		/// restore the layout of whichever mode is still checked.
		/// </summary>
		private void enableFlexibleIO(int channel, bool enable)
		{
			this.ainRB[channel].Enabled = enable;
			this.doRB[channel].Enabled = enable;
			this.diRB[channel].Enabled = enable;
			this.voltLabel[channel].Enabled = enable;
			this.negChnlBox[channel].Enabled = enable;

			if(channel >= 8 && channel <= 15)
			{
				this.eioStateCB[channel-8].Enabled = enable;
				this.eioLabel[channel-8].Enabled = enable;
			}
			else
			{
				this.fioStateCB[channel].Enabled = enable;
				this.fioLabel[channel].Enabled = enable;
			}
			if(enable)
				this.chkAndSetRB(channel);
		}

		/// <summary>
		/// m counts the enabled timers and counters, and channels pinOffset to pinOffset+m-1 are
		/// disabled. Example: pinOffset 4 with timer0 and counter0 on gives m 2, so channels 4 and
		/// 5 are disabled and every other row is enabled. Rows change only when their state
		/// differs, so unaffected rows do not re-run chkAndSetRB.
		/// </summary>
		private void checkAllFlexibleIO()
		{
			int m = 0;

			for (int c = 0; c < 4; c++)
			{
				if (this.timerCounters[c])
				{
					m++;
				}
			}

			for (int i = 0; i < 16; i++)
			{
				if (i >= this.pinOffset && i < (this.pinOffset + m))
				{
					if(this.ainRB[i].Enabled)
						this.enableFlexibleIO(i, false);
				}
				else
				{
					if(!this.ainRB[i].Enabled)
						this.enableFlexibleIO(i, true);
				}
			}
		}

		/// <summary>
		/// First writes any user-edited timer values, each in its own round trip. It then batches
		/// the reads: timers in modes other than 0, 1 and 7, and counters 2 and 3 as LJUD counters
		/// 0 and 1. Only enabled entries are queued, so with none enabled GoOne runs with nothing
		/// queued.
		/// </summary>
		private int addGetTimerCounters()
		{
			double hold = 0;
			int tempError = 0;

			try
			{
				if (this.timerValueUpdate[0])
				{
					this.changeTimerValue(0, Convert.ToDouble(this.timerVal00.Value));
					this.timerValueUpdate[0] = false;
				}
				if (this.timerValueUpdate[1])
				{
					this.changeTimerValue(1, Convert.ToDouble(this.timerVal01.Value));
					this.timerValueUpdate[1] = false;
				}

				//Read Timers/Counters
				for (int c = 0; c < 4; c++)
				{
					if (this.timerCounters[c])
					{
						if (c < 2)
						{
							if (this.timerMode[c] != 0
								&& this.timerMode[c] != 1
								&& this.timerMode[c] != 7)
							{
								LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_TIMER, c, 0, 0, 0);
								// For these modes the value-0 write is queued behind the read in
								// the same batch, so the read comes before the write.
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
							LabJack.LabJackUD.LJUD.AddRequest(this.handle, LabJack.LabJackUD.LJUD.IO.GET_COUNTER, c - 2, 0, 0, 0);
						}
					}
				}
				LabJack.LabJackUD.LJUD.GoOne(this.handle);
				for (int c = 0; c < 4; c++)
				{
					if (this.timerCounters[c])
					{
						if (c < 2)
						{
							if (this.timerMode[c] != 0
								&& this.timerMode[c] != 1
								&& this.timerMode[c] != 7)
							{
								LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_TIMER, (LabJack.LabJackUD.LJUD.CHANNEL)c, ref hold);
								this.setTimerCounterValues(c, hold);
							}
						}
						else
						{
							LabJack.LabJackUD.LJUD.GetResult(this.handle, LabJack.LabJackUD.LJUD.IO.GET_COUNTER, (LabJack.LabJackUD.LJUD.CHANNEL)(c - 2), ref hold);
							this.setTimerCounterValues(c, hold);
						}
					}
				}
			}
			catch (LabJack.LabJackUD.LabJackUDException e)
			{
				this.setError("TC error: " + e.ToString());
				tempError = -1;
			}
			catch (System.Exception e)
			{
				this.setError("TC error: " + e.ToString());
				tempError = -1;
			}

			return tempError;
		}

		/// <summary>
		/// Re-posts itself when called off the UI thread. It zeroes errorTime, so the message stays
		/// until updateTimerTick blanks it, and clears startMessage so later messages get the
		/// shorter delay.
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
		/// Indices 0 and 1 set the timer boxes and their scaled text, and 2 and 3 set counter text.
		/// A reading outside a timer box's Minimum/Maximum makes the Value assignment throw, and a
		/// negative or too-large counter value makes Convert.ToUInt32 overflow. Both reach the
		/// catch and show as an error.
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
				if (index == 0)
				{
					this.timerVal00.Value = Convert.ToDecimal(val);
					setScaled(index, val);
				}
				if (index == 1)
				{
					this.timerVal01.Value = Convert.ToDecimal(val);
					setScaled(index, val);
				}
				if (index == 2)
				{
					this.counterVal00.Text = Convert.ToUInt32(val).ToString();
				}
				if (index == 3)
				{
					this.counterVal01.Text = Convert.ToUInt32(val).ToString();
				}
			}
			catch (System.Exception e)
			{
				this.setError("Timer/Counter error: " + e.ToString());
			}
		}

		/// <summary>
		/// Mode 4 splits the 32-bit value into its low and high 16 bits and shows low/(high+low) as
		/// a percentage. Example: 0x00030001 gives low 1 and high 3, so 25.000%. A value of 0 gives
		/// 0/0, which is NaN in double arithmetic, not an exception.
		/// </summary>
		private void setScaled(int channel, double val)
		{
			double clock = 0;
			double period = 0;
			double divisor = 1;
			double low, high;
			uint temp;

			if (channel != 0 && channel != 1)
				return;

			try
			{
				if (this.timerMode[channel] == 4)
				{
					temp = Convert.ToUInt32(val);
					low = Convert.ToDouble(temp & 0xFFFF);
					high = Convert.ToDouble(temp >> 16);
					clock = low / (high + low) * 100;
					if(channel == 0)
						this.timerScaled00.Text = string.Format("{0:F3}", clock) + "%";
					if (channel == 1)
						this.timerScaled01.Text = string.Format("{0:F3}", clock) + "%";
				}
				if (this.timerMode[channel] == 2
					|| this.timerMode[channel] == 3
					|| this.timerMode[channel] == 12
					|| this.timerMode[channel] == 13)
				{
					// Cases 0-2 use a fixed base and cases 3-6 divide by timerCD, where 0 means
					// 256. When the hardware version is 1.2 or lower, every case halves. Example:
					// case 4 with timerCD 0 on 1.30 gives 4e6/256 = 15625, so a value of 15625
					// shows "1.000000 sec." With case 2 on 1.30, a value of 48000 shows "0.001000
					// sec."
					if (timerCD == 0) divisor = 256;
					else divisor = timerCD;
					switch (timerCB)
					{
						case 0:
							if (ourU3.hardwareversion <= 1.2) clock = 4e6 / 2;
							else clock = 4e6;
							break;
						case 1:
							if (ourU3.hardwareversion <= 1.2) clock = 12e6 / 2;
							else clock = 12e6;
							break;
						case 2:
							if (ourU3.hardwareversion <= 1.2) clock = 48e6 / 2;
							else clock = 48e6;
							break;
						case 3:
							if (ourU3.hardwareversion <= 1.2) clock = 1e6 / 2 / divisor;
							else clock = 1e6 / divisor;
							break;
						case 4:
							if (ourU3.hardwareversion <= 1.2) clock = 4e6 / 2 / divisor;
							else clock = 4e6 / divisor;
							break;
						case 5:
							if (ourU3.hardwareversion <= 1.2) clock = 12e6 / 2 / divisor;
							else clock = 12e6 / divisor;
							break;
						case 6:
							if (ourU3.hardwareversion <= 1.2) clock = 48e6 / 2 / divisor;
							else clock = 48e6 / divisor;
							break;
						default:
							// An unknown timerCB returns without touching the scaled text.
							return;
					}
					period = val / clock;
					if (channel == 0)
						this.timerScaled00.Text = string.Format("{0:F6}", period) + " sec.";
					if (channel == 1)
						this.timerScaled01.Text = string.Format("{0:F6}", period) + " sec.";
				}
			}
			catch{}
		}

		/// <summary>
		/// Stops the timer and holds the lock for the whole modal dialog, so no update pass or
		/// reset runs while it is open. Editable timer values are saved into timerValueSet first so
		/// the dialog shows them. Settings are copied back only on OK with an empty error string.
		/// The catch sits inside the lock, so the timer is restarted even after an exception.
		/// </summary>
		private void configTCButton_Click(object sender, EventArgs e)
		{
			//stop updates
			this.updateTimer.Stop();

			lock (this)
			{
				try
				{
					if (timerCounters[0] && !timerVal00.ReadOnly)
						timerValueSet[0] = Convert.ToInt32(timerVal00.Value);
					if (timerCounters[1] && !timerVal01.ReadOnly)
						timerValueSet[1] = Convert.ToInt32(timerVal01.Value);

					configTCForm = new U3ConfigTCForm(ourU3, hwVersion, hiV, timerCounters, timerMode, timerValueSet, pinOffset, timerCD, timerCB);

					if (configTCForm.ShowDialog() == DialogResult.OK)
					{
						if (configTCForm.error == "")
						{
							this.getTCFromForm();
							this.checkAllTC();
							this.checkAllFlexibleIO();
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
		/// Copies the dialog's public results into the fields the update pass reads. Both timer
		/// modes and all four enable flags come across before the pin offset, clock case, divisor
		/// and values.
		/// </summary>
		private void getTCFromForm()
		{
			for (int i = 0; i < 4; i++)
			{
				this.timerCounters[i] = this.configTCForm.timerCounters[i];
				if (i < 2)
				{
					this.timerMode[i] = this.configTCForm.timerModeValue[i];
				}
			}

			this.pinOffset = this.configTCForm.pinOffsetValue;
			this.timerCB = this.configTCForm.timerCBValue;
			this.timerCD = this.configTCForm.timerCDValue;
			this.timerValueSet[0] = this.configTCForm.val[0];
			this.timerValueSet[1] = this.configTCForm.val[1];
		}

		/// <summary>
		/// enableTimer sets each box's range before its Value is assigned. The assignment raises
		/// ValueChanged, so a timer that is editable and enabled gets its value written to the
		/// device on the next pass.
		/// </summary>
		private void checkAllTC()
		{
			this.enableTimer(0, timerCounters[0]);
			this.enableTimer(1, timerCounters[1]);
			this.timerVal00.Value = timerValueSet[0];
			this.timerVal01.Value = timerValueSet[1];

			this.enableCounter(0, timerCounters[2]);
			this.enableCounter(1, timerCounters[3]);
		}

		private void U3TestForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops further ticks whichever way the form closes. A pass already running still
			// finishes.
			this.updateTimer.Stop();
		}

		/// <summary>
		/// No work happens here: updateDAC and checkDAC1 read dac01CB.Checked on every pass.
		/// </summary>
		private void dac01CB_CheckedChanged(object sender, EventArgs e)
		{
			
		}

		private void dac00_ValueChanged(object sender, EventArgs e)
		{
			// Both handlers cache the box value for updateDAC on the worker thread. They also run
			// when setVoltage or checkDAC1 set Value from code.
			this.dac0Voltage = Convert.ToDouble(this.dac00.Value);
		}

		private void dac01_ValueChanged(object sender, EventArgs e)
		{
			this.dac1Voltage = Convert.ToDouble(this.dac01.Value);
		}
	}
}
