/*
 * Runs a Windows Forms control panel that finds UE9, U3 and U6 units over USB, UDP broadcast and
 * TCP, lists them in a tree, and shows a configuration panel for the selected unit. A search
 * clears the shared device tables, sends a UDP locator packet, and starts one thread per USB unit
 * and per configured IP address, depending on which searches are enabled. A background listener
 * adds UDP replies as they arrive. A 25 ms timer advances a progress bar, opens the UDP-found
 * units over TCP at the halfway mark, and rebuilds the tree when the bar reaches 100. Worker
 * threads and the UI thread share the Hashtables by reference and lock each table's SyncRoot for
 * writes; settings are loaded at startup and saved on close.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using LabJack.LabJackUD;
using LabJackUD = LabJack.LabJackUD;
using System.EnterpriseServices.Internal;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace MiraTix
{
	/// <summary>
	/// Main window; it owns every device table, the locator socket and thread, and the four
	/// right-hand panels. Only one of those panels is in Controls at a time.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Appended to the window title in the constructor, replacing the designer's placeholder
        /// text.
        /// </summary>
        public static string MIRATIX_VERSION = "2.38";
        /// <summary>
        /// Win32 import used by Main to restore the window of an instance that is already running.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ShowWindow(
        IntPtr hWnd,
        int nCmdShow
        );
        /// <summary>
        /// Win32 import used by Main, after ShowWindow, to bring that running instance to the
        /// front.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// False when neither UDP nor TCP search is enabled or the locator socket fails to start;
        /// passed on to every panel, the help form and the about form.
        /// </summary>
        bool useEth=true;

		public MainForm()
		{
			InitializeComponent();
            // UserPaint with AllPaintingInWmPaint makes the form do all of its painting inside
            // WM_PAINT.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            this.Text = "LJ Control Panel " + MIRATIX_VERSION;
			// The designer creates searchTmr enabled, so it is stopped here; only search() starts
			// it.
			searchTmr.Stop();

			// Loads settings before the Ethernet decision, because that decision reads searchUDP
			// and searchTCP from the file.
			settings.load();

			// Ethernet setup is skipped entirely when both network searches are off, so
			// locatorClient stays null and no listener thread runs.
			if (!settings.searchUDP && !settings.searchTCP)
			{
				useEth = false;
			}
			else
			{
				try
				{
					// If LocatorAddress is missing or does not parse, the catch below turns off
					// both network searches for this session.
					locatorClient = new UdpClient();
					// The locator address comes from the LocatorAddress setting. Connecting to
					// it lets search() call Send without an endpoint.
					IPAddress bcast = IPAddress.Parse(ConfigurationManager.AppSettings["LocatorAddress"]);
					// Locator requests go out to port 52362. Replies come back to port 52363,
					// which locatorListen binds.
					IPEndPoint locateIn = new IPEndPoint(bcast, 52362);
					locatorClient.Connect(locateIn);
					locatorport = 52363;
				}
				catch(Exception exc)
				{
					// Clearing both flags keeps search() from using the unconnected locatorClient
					// and from starting TCP threads.
					useEth = false;
					exc.ToString();
					System.Windows.Forms.MessageBox.Show("Error initializing ethernet, only USB will be used.\n" + exc.ToString());
					settings.searchTCP = false;
					settings.searchUDP = false;
				}
			}

			// The listener starts only once, and only while Ethernet is in use.
			if (useEth)
			{
				if (locatorThread == null)
				{
					try
					{
						locatorThread = new Thread(
							new ThreadStart(locatorListen));
	
						// A background thread does not keep the process alive after the form
						// closes, so its blocking ReceiveFrom needs no shutdown step.
						locatorThread.IsBackground = true;
						
						locatorThread.Start();
					}
					catch(Exception e)
					{
						e.ToString();
						locatorThread.Abort();
					}
				}
			}
			// Runs before any search, so foundIPs is empty and every configured address appears
			// under "Not Found" until DoneSearching refills the list.
			addIPDevices();
			// Puts the default panel in Controls for the first time; MainForm_Load resets the
			// panels again before the first search.
			ShowPanel(labJackDefaultPanel);
			labJackDefaultPanel.OnlineEnable(useEth);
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("UE9");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("U3");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("U6");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Not Found");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.devicesTV = new System.Windows.Forms.TreeView();
            this.TVContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.searchBtn = new System.Windows.Forms.Button();
            this.searchTmr = new System.Windows.Forms.Timer(this.components);
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.okbutton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.busyBar2 = new Common.BusyBar();
            this.painterPathGradient2 = new Common.PainterPathGradient();
            this.labJackDefaultPanel = new MiraTix.LabJackDefaultPanel();
            this.ue9ConfigPanel = new MiraTix.UE9ConfigPanel();
            this.u6ConfigPanel = new MiraTix.U6ConfigPanel();
            this.u3ConfigPanel = new MiraTix.U3ConfigPanel();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.busyBar2)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar.Location = new System.Drawing.Point(0, 413);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(754, 20);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 0;
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.Name = "statusBarPanel1";
            this.statusBarPanel1.Text = "Ready";
            this.statusBarPanel1.Width = 270;
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel2.Name = "statusBarPanel2";
            this.statusBarPanel2.Width = 484;
            // 
            // devicesTV
            // 
            this.devicesTV.ContextMenu = this.TVContextMenu;
            this.devicesTV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.devicesTV.Location = new System.Drawing.Point(16, 32);
            this.devicesTV.Name = "devicesTV";
            treeNode4.Name = "";
            treeNode4.Text = "UE9";
            treeNode5.Name = "";
            treeNode5.Text = "U3";
            treeNode6.Name = "";
            treeNode6.Text = "U6";
            treeNode7.Name = "";
            treeNode7.Text = "Not Found";
            this.devicesTV.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            this.devicesTV.Size = new System.Drawing.Size(192, 184);
            this.devicesTV.TabIndex = 1;
            this.devicesTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.devicesTV_AfterSelect);
            this.devicesTV.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.devicesTV_BeforeSelect);
            // 
            // TVContextMenu
            // 
            this.TVContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem9,
            this.menuItem10});
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 0;
            this.menuItem9.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.menuItem9.Text = "&Find LabJacks";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 1;
            this.menuItem10.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuItem10.Text = "&Settings";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.Gray;
            this.searchBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.searchBtn.ForeColor = System.Drawing.Color.White;
            this.searchBtn.Location = new System.Drawing.Point(47, 280);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(133, 23);
            this.searchBtn.TabIndex = 2;
            this.searchBtn.Text = "Find Devices (F3)";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.searchBtn_Click);
            // 
            // searchTmr
            // 
            this.searchTmr.Enabled = true;
            this.searchTmr.Interval = 25;
            this.searchTmr.Tick += new System.EventHandler(this.searchTmr_Tick);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem3,
            this.menuItem5});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2});
            this.menuItem1.Text = "&File";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.menuItem2.Text = "E&xit";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4,
            this.menuItem11});
            this.menuItem3.Text = "&Options";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 0;
            this.menuItem4.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.menuItem4.Text = "&Find Devices";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 1;
            this.menuItem11.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuItem11.Text = "&Settings";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem7,
            this.menuItem8});
            this.menuItem5.Text = "&Help";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.menuItem6.Text = "Help &Topics";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 2;
            this.menuItem8.Text = "&About";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // okbutton
            // 
            this.okbutton.BackColor = System.Drawing.Color.Gray;
            this.okbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.okbutton.ForeColor = System.Drawing.Color.White;
            this.okbutton.Location = new System.Drawing.Point(73, 320);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(74, 23);
            this.okbutton.TabIndex = 3;
            this.okbutton.Text = "Exit (F4)";
            this.okbutton.UseVisualStyleBackColor = false;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 400);
            this.panel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.busyBar2);
            this.groupBox1.Controls.Add(this.devicesTV);
            this.groupBox1.Controls.Add(this.searchBtn);
            this.groupBox1.Controls.Add(this.okbutton);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 384);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Devices";
            // 
            // busyBar2
            // 
            this.busyBar2.BackColor = System.Drawing.Color.White;
            this.busyBar2.CornerRadius = 5;
            this.busyBar2.Location = new System.Drawing.Point(27, 232);
            this.busyBar2.Name = "busyBar2";
            this.busyBar2.PainterObject = this.painterPathGradient2;
            this.busyBar2.Size = new System.Drawing.Size(166, 24);
            this.busyBar2.TabIndex = 9;
            this.busyBar2.TabStop = false;
            this.busyBar2.Text = "busyBar2";
            this.busyBar2.Wrap = false;
            // 
            // painterPathGradient2
            // 
            this.painterPathGradient2.BlockLineColor = System.Drawing.Color.White;
            this.painterPathGradient2.BlockLineWidth = 0;
            this.painterPathGradient2.BlockPercent = 30F;
            this.painterPathGradient2.ColorCentre = System.Drawing.Color.Red;
            this.painterPathGradient2.ColorCorner = System.Drawing.Color.White;
            this.painterPathGradient2.ColorHorizontal = System.Drawing.Color.White;
            this.painterPathGradient2.ColorVertical = System.Drawing.Color.Crimson;
            // 
            // labJackDefaultPanel
            // 
            this.labJackDefaultPanel.Location = new System.Drawing.Point(264, 8);
            this.labJackDefaultPanel.Name = "labJackDefaultPanel";
            this.labJackDefaultPanel.Size = new System.Drawing.Size(480, 400);
            this.labJackDefaultPanel.TabIndex = 6;
            // 
            // ue9ConfigPanel
            // 
            this.ue9ConfigPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ue9ConfigPanel.Location = new System.Drawing.Point(264, 8);
            this.ue9ConfigPanel.Name = "ue9ConfigPanel";
            this.ue9ConfigPanel.Size = new System.Drawing.Size(480, 400);
            this.ue9ConfigPanel.TabIndex = 7;
            // 
            // u6ConfigPanel
            // 
            this.u6ConfigPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.u6ConfigPanel.Location = new System.Drawing.Point(264, 8);
            this.u6ConfigPanel.Name = "u6ConfigPanel";
            this.u6ConfigPanel.Size = new System.Drawing.Size(480, 400);
            this.u6ConfigPanel.TabIndex = 9;
            // 
            // u3ConfigPanel
            // 
            this.u3ConfigPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.u3ConfigPanel.Location = new System.Drawing.Point(264, 8);
            this.u3ConfigPanel.Name = "u3ConfigPanel";
            this.u3ConfigPanel.Size = new System.Drawing.Size(480, 400);
            this.u3ConfigPanel.TabIndex = 8;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(754, 433);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labJackDefaultPanel);
            this.Controls.Add(this.ue9ConfigPanel);
            this.Controls.Add(this.u6ConfigPanel);
            this.Controls.Add(this.u3ConfigPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(764, 487);
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(764, 487);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "LJ Control Panel X.XX";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.busyBar2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Holds the search flags and the saved IP address list, and reads and writes them as an
		/// XML file through the typed CPSettingsDS dataset.
		/// </summary>
		private class CPSettingContainer
		{
			/// <summary>
			/// Used both as a bare relative name (the old location, resolved against the working
			/// directory) and combined with the Documents folder (the current location).
			/// </summary>
			private const string FILE_NAME = "LJCPSettings.xml";
			public bool searchUDP = true;
			public bool searchUSB = true;
			public bool searchTCP = false;
			/// <summary>
			/// save() writes only while this is true. load() sets it to true whenever a settings
			/// file was found, and the settings form can also change it.
			/// </summary>
			public bool saveSettings = false;
			/// <summary>
			/// Holds IP address strings. doSettings may replace this list with the settings form's
			/// own list.
			/// </summary>
			public ArrayList IPDevices = new ArrayList();

            /// <summary>
            /// This path is the one save() always writes to, so a file read from the old location
            /// is later written under Documents.
            /// </summary>
            public string getFileName()
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), FILE_NAME);
            }

            public string getOldFileName()
            {
                return FILE_NAME;
            }

			/// <summary>
			/// Builds a dataset with one AppSettings row and one SavedLocations row per address,
			/// then writes it without a schema.
			/// </summary>
			public void save()
			{
				if(saveSettings)
				{
					CPSettingsDS cpset = new CPSettingsDS();
					CPSettingsDS.AppSettingsRow cpappset = cpset.AppSettings.NewAppSettingsRow();
					cpappset.SearchUDP = searchUDP;
					cpappset.SearchUSB = searchUSB;
					cpappset.SearchTCP = searchTCP;
					cpset.AppSettings.AddAppSettingsRow(cpappset);

					// SavedLocations is cleared before the rows are added, so the file holds
					// exactly the current IPDevices list.
					cpset.SavedLocations.Clear();

					for(int i=0; i<IPDevices.Count; i++)
					{
						CPSettingsDS.SavedLocationsRow cploc = cpset.SavedLocations.NewSavedLocationsRow();
						cploc.IPAddr = (string)IPDevices[i];
						cpset.SavedLocations.AddSavedLocationsRow(cploc);
					}

                    cpset.WriteXml(getFileName(), System.Data.XmlWriteMode.IgnoreSchema);
				}
			}
			/// <summary>
			/// Tries the Documents copy first, then the old relative file name; when neither exists
			/// it leaves every default unchanged and saveSettings stays false.
			/// </summary>
			public void load()
			{
                try
                {
                    string fName = getFileName();
                    FileInfo fi = new FileInfo(fName);
                    // Example: with no file in Documents but LJCPSettings.xml in the working
                    // directory, fName becomes the bare name, and that file is read.
                    if (!fi.Exists)
                    {
                        if (new FileInfo(getOldFileName()).Exists)
                        {
                            fName = getOldFileName();
                        }
                        else
                        {
                            fName = null;
                        }
                    }

                    if (!string.IsNullOrEmpty(fName))
                    {
                        // Set before the read, so even a file that fails to parse is overwritten
                        // with the current values on close.
                        saveSettings = true;
                        CPSettingsDS cpset = new CPSettingsDS();
                        cpset.ReadXml(fName, System.Data.XmlReadMode.IgnoreSchema);


                        // Only the first AppSettings row is used. Each Is…Null check keeps the
                        // field's default when the file lacks that column.
                        if (cpset.AppSettings.Rows.Count > 0)
                        {
                            CPSettingsDS.AppSettingsRow cpappset = cpset.AppSettings[0];
                            if (!cpappset.IsSearchTCPNull()) searchTCP = cpappset.SearchTCP;
                            if (!cpappset.IsSearchUDPNull()) searchUDP = cpappset.SearchUDP;
                            if (!cpappset.IsSearchUSBNull()) searchUSB = cpappset.SearchUSB;
                        }
                        for (int i=0; i<cpset.SavedLocations.Rows.Count; i++)
                        {
                            CPSettingsDS.SavedLocationsRow cploc = cpset.SavedLocations[i];
                            // Addresses are appended to the existing list, so a second call to
                            // load() would duplicate them.
                            if (!cploc.IsIPAddrNull()) IPDevices.Add(cploc.IPAddr);
                        }
                    }
                }
                catch(Exception e)
                {
                    // Values read before the exception stay in the fields; the dialog is modal, so
                    // the constructor waits for it.
                    new ErrorForm("Warning: Error opening settings file", "Error opening the settings file LJCPSettings.xml.  Ignoring the saved settings, and will overwrite with default settings to fix the issue upon program close.  If you want to backup your old settings file, do so before closing the program.  The file should be in your Documents directory.  Exception caught:\r\n" + e.ToString()).ShowDialog();
                }
			}
		}

		/// <summary>
		/// Serial number to UE9 for each locator reply. Its SyncRoot also guards the bulk clear in
		/// search(), because the listener thread adds to this table at any time.
		/// </summary>
		Hashtable UDPDevices = new Hashtable();
        Hashtable TCPDevices = new Hashtable();
        Hashtable USBDevices = new Hashtable();
        /// <summary>
        /// The error and warning tables are keyed by serial number and hold an empty string when
        /// there is nothing to report. An error entry can exist for a serial that has no device
        /// entry.
        /// </summary>
        Hashtable USBDeviceErrors = new Hashtable();
        Hashtable USBDeviceWarnings = new Hashtable();
        Hashtable TCPDeviceErrors = new Hashtable();
        Hashtable TCPDeviceWarnings = new Hashtable();
        /// <summary>
        /// Serial number to the dotted address string that each TCP thread connected to.
        /// </summary>
        Hashtable TCPDeviceIPAddr = new Hashtable();
        Hashtable UDPDeviceErrors = new Hashtable();
        Hashtable UDPDeviceWarnings = new Hashtable();
        /// <summary>
        /// Serial number to a bool. The U6 branches of devicesTV_AfterSelect read it, and set it to
        /// false when the user first selects the unit, so a check error pops up only once per
        /// search.
        /// </summary>
        Hashtable DeviceFirstOpen = new Hashtable();
        CPSettingContainer settings = new CPSettingContainer();
		System.Windows.Forms.StatusBar statusBar;
		System.Windows.Forms.TreeView devicesTV;
		System.Windows.Forms.Button searchBtn;
		private System.Windows.Forms.Timer searchTmr;
		System.Windows.Forms.MainMenu mainMenu;
		System.Windows.Forms.MenuItem menuItem1;
		System.Windows.Forms.MenuItem menuItem2;
		System.Windows.Forms.MenuItem menuItem3;
		/// <summary>
		/// Dotted addresses listed in the tree by DoneSearching; addIPDevices hides configured
		/// addresses that appear here.
		/// </summary>
		ArrayList foundIPs = new ArrayList ();
		System.Windows.Forms.MenuItem menuItem4;
		System.Windows.Forms.MenuItem menuItem5;
		System.Windows.Forms.MenuItem menuItem6;
		System.Windows.Forms.MenuItem menuItem7;
		System.Windows.Forms.MenuItem menuItem8;
		System.Windows.Forms.ImageList imageList1;
		System.Windows.Forms.Panel panel2;
		System.Windows.Forms.GroupBox groupBox1;
		
		System.Windows.Forms.Button okbutton;
		/// <summary>
		/// Port the listener binds; the constructor sets it before starting the thread.
		/// </summary>
		int locatorport;
		
		System.Net.Sockets.UdpClient locatorClient;
		
		Thread locatorThread;
		private System.ComponentModel.IContainer components;
	
		private System.Windows.Forms.ContextMenu TVContextMenu;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
        private Common.BusyBar busyBar2;
        private Common.PainterPathGradient painterPathGradient2;
        public System.Windows.Forms.StatusBarPanel statusBarPanel1;
        public System.Windows.Forms.StatusBarPanel statusBarPanel2;
        private UE9ConfigPanel ue9ConfigPanel;
        private LabJackDefaultPanel labJackDefaultPanel;
        private U3ConfigPanel u3ConfigPanel;
        private U6ConfigPanel u6ConfigPanel;
        /// <summary>
        /// Per-type counts of listed USB entries that are not opened, reset by findUSBDevices and
        /// shown under "Already Open".
        /// </summary>
        int alreadyOpenU3 = 0;
        int alreadyOpenU6 = 0;
        int alreadyOpenUE9 = 0;

		/// <summary>
		/// Prefix on U6 check messages so that the selection handler can detect them and strip the
		/// prefix before display.
		/// </summary>
		static string U6_CHECK_FAIL_PRE_STR = "Check error:";
		static string U6_GND_CHECK_FAIL_STR1 = U6_CHECK_FAIL_PRE_STR + "A possible calibration problem has been detected (";
		static string U6_GND_CHECK_FAIL_STR2 = ") on the high speed (not high res) converter.  Please contact Device Support at https://support.example/contact.";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            // Everything, including the first-instance check, runs inside this try, so any
            // unhandled exception ends in an error dialog instead of a crash.
            try {
                string name = Application.ProductName;

                bool createdNew;
                // A named mutex, initially owned, keyed by the product name; createdNew is false
                // when another instance already holds it.
                Mutex m = new Mutex(true, name, out createdNew);
                if (createdNew) {
                    try {
                        Application.Run(new MainForm());
                    } catch (FileNotFoundException fnfe) {
                        // Only a missing LJUDDotNet assembly is handled: the driver DLL is
                        // installed into the GAC from a path relative to the working directory,
                        // and the form is then run once more. Any other missing file is rethrown.
                        if (fnfe.FileName.StartsWith("LJUDDotNet")) {
                            Publish publisher = new Publish();
                            string driverPath = "..\\Drivers\\LJUDDotNet.dll";
                            publisher.GacInstall(driverPath);
                            Application.Run(new MainForm());
                        } else {
                            Console.WriteLine("fileName is " + fnfe.FileName);
                            throw fnfe;
                        }
                    }

                    // Keeps the mutex object reachable until Application.Run returns, so the name
                    // stays held for the whole session.
                    GC.KeepAlive(m);
                } else {
                    // The second instance looks for another process with the same name, restores
                    // and focuses its main window (9 is the Win32 SW_RESTORE command), and then
                    // exits.
                    Process[] oldPros = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);

                    foreach (Process pr in oldPros) {
                        if (pr.Id != Process.GetCurrentProcess().Id) {
                            ShowWindow(pr.MainWindowHandle, 9);
                            SetForegroundWindow(pr.MainWindowHandle);
                            return;
                        }
                    }

                }
            } catch (Exception exc)
            {
                new ErrorForm("Unexpected Error", exc.ToString()).ShowDialog();
            }

		}

		private void searchBtn_Click(object sender, System.EventArgs e)
		{
			search();
			

		}

		/// <summary>
		/// Starts one search. It resets the progress bar and clears every table, then starts the
		/// timer that later calls OpenTCPDevices and DoneSearching. Callers check searchBtn.Enabled
		/// first, because it stays false until the timer finishes.
		/// </summary>
		void search()
		{
			busyBar2.Value = 0;
			// LJUD.Close runs before the per-device threads call OpenLabJack again.
			LabJackUD.LJUD.Close();
			searchTmr.Start();
			searchBtn.Enabled = false;
            statusBarPanel1.Text = "Searching: ";
			statusBarPanel1.Text += settings.searchUSB? "USB " : "";
			statusBarPanel1.Text += settings.searchUDP? "UDP " : "";
			statusBarPanel1.Text += settings.searchTCP? "TCP " : "";
			this.Cursor = Cursors.WaitCursor;
			// All tables are cleared under UDPDevices' lock, the same lock locatorListen takes
			// before adding a reply.
			lock (UDPDevices.SyncRoot)
			{
				USBDevices.Clear();
				UDPDevices.Clear();
				TCPDevices.Clear();
				USBDeviceErrors.Clear();
				TCPDeviceErrors.Clear();
				UDPDeviceErrors.Clear();
				USBDeviceWarnings.Clear();
				TCPDeviceWarnings.Clear();
				UDPDeviceWarnings.Clear();
				TCPDeviceIPAddr.Clear();
				DeviceFirstOpen.Clear();
				foundIPs.Clear();
			}
			if (settings.searchUDP)
			{
				try
				{
					// A fixed request packet is sent through the connected locatorClient; the
					// answers are handled by locatorListen, not here.
					byte[] cmd32_search_location_LJSOCKET = {34, 120, 0, 169, 0, 0};
					locatorClient.Send(cmd32_search_location_LJSOCKET, cmd32_search_location_LJSOCKET.Length);
				}
				catch(Exception exc)
				{
					Console.WriteLine("search error: " + exc.ToString());
				}
			}
			if (settings.searchUSB)
			{
				findUSB();
			}
			if (settings.searchTCP)
			{
				findTCP();
			}
		}
		
		/// <summary>
		/// Starts one below-normal background thread per configured address. Each TCPdev gets the
		/// dotted string in sip, so it skips the numeric conversion and learns the serial from the
		/// device.
		/// </summary>
		private void findTCP()
		{
			TCPdev [] tcpa = new TCPdev[settings.IPDevices.Count];
			Thread [] tha = new Thread[settings.IPDevices.Count];
			int i = 0;
			foreach(string sip in settings.IPDevices)
			{
				tcpa[i] = new TCPdev();
				tcpa[i].sip = sip;
				tcpa[i].TCPDevices = TCPDevices;
				tcpa[i].TCPDeviceErrors = TCPDeviceErrors;
				tcpa[i].TCPDeviceWarnings = TCPDeviceWarnings;
				tcpa[i].TCPDeviceIPAddr = TCPDeviceIPAddr;
				tcpa[i].DeviceFirstOpen = DeviceFirstOpen;
				// All threads share the same table instances, and each TCPdev locks a table before
				// writing to it.
				tha[i] = new Thread(new ThreadStart(tcpa[i].ThreadRun));
				tha[i].Name = "Opening " + sip;
				tha[i].IsBackground = true;
				tha[i].Priority = ThreadPriority.BelowNormal;
				tha[i].Start();
				i++;
			}
		}

        /// <summary>
        /// Lists the USB units of one type and opens each on its own thread. The threads are not
        /// joined; DoneSearching later reads whatever they have added by the time the timer
        /// finishes.
        /// </summary>
        private void findUSBDevices(int devType)
        {
            int retNumFound = 0;
            // ListAll fills up to 128 entries; retNumFound says how many are valid.
            int[] serials = new int[128];
            int[] localIDs = new int[128];
            double[] addresses = new double[128];
            // Only the counter for the requested type is reset, so the three calls in findUSB each
            // start from zero.
            if (devType == (int)LabJackUD.LJUD.DEVICE.U3) alreadyOpenU3 = 0;
            if (devType == (int)LabJackUD.LJUD.DEVICE.U6) alreadyOpenU6 = 0;
            if (devType == (int)LabJackUD.LJUD.DEVICE.UE9) alreadyOpenUE9 = 0;
            // If ListAll throws, retNumFound stays 0 and no threads start for this type.
            try
            {
                LabJackUD.LJUD.ListAll((LabJackUD.LJUD.DEVICE)devType, LabJackUD.LJUD.CONNECTION.USB, ref retNumFound, serials, localIDs, addresses);
            }
            catch (Exception exc)
            {
                Console.WriteLine("ListAll error: " + exc.ToString());
            }

            USBdev[] uda = new USBdev[retNumFound];
            Thread[] tha = new Thread[retNumFound];
            for (int i = 0; i < retNumFound; i++)
            {
                // Entries whose serial is 1010 are not opened; they only raise the counter for
                // this type.
                if (serials[i] == 1010)
                {
                    if (devType == (int)LabJackUD.LJUD.DEVICE.U3) alreadyOpenU3++;
                    if (devType == (int)LabJackUD.LJUD.DEVICE.U6) alreadyOpenU6++;
                    if (devType == (int)LabJackUD.LJUD.DEVICE.UE9) alreadyOpenUE9++;
                }
                else
                {
                    uda[i] = new USBdev();
                    uda[i].localID = localIDs[i];
                    uda[i].USBDevices = USBDevices;
                    uda[i].USBDeviceErrors = USBDeviceErrors;
                    uda[i].USBDeviceWarnings = USBDeviceWarnings;
                    uda[i].DeviceFirstOpen = DeviceFirstOpen;
                    // The serial is stored as a uint converted to double, matching the double keys
                    // the tree code parses.
                    uda[i].sernum = (uint)serials[i];
                    uda[i].devType = devType;
                    tha[i] = new Thread(new ThreadStart(uda[i].ThreadRun));
                    tha[i].Start();
                }
            }
        }


		private void findUSB()
		{
            findUSBDevices((int)LabJack.LabJackUD.LJUD.DEVICE.UE9);
            findUSBDevices((int)LabJack.LabJackUD.LJUD.DEVICE.U3);
            findUSBDevices((int)LabJack.LabJackUD.LJUD.DEVICE.U6);
        }

		/// <summary>
		/// Runs on the UI thread when the timer finishes. It merges the three transports into one
		/// record per serial number, rebuilds the tree, and writes the summary to the status bar.
		/// </summary>
		void DoneSearching()
		{
			// locIdHash maps each UE9 serial to {USB local ID, UDP IP, TCP IP}, with -1 marking a
			// transport that did not see the unit. U3s and U6s are USB-only, so their tables map
			// serial to local ID.
			Hashtable locIdHash = new Hashtable();
			Hashtable u3IdHash = new Hashtable();
			Hashtable u6IdHash = new Hashtable();
			// Types are compared by creating a throwaway instance of each class, so subclasses do
			// not match.
			foreach (double i in USBDevices.Keys)
			{
				if (USBDevices[i].GetType() == (new UE9()).GetType())
				{
					if (!locIdHash.ContainsKey(i))
					{
						locIdHash.Add(i, new double [3]);
                        ((double[])locIdHash[i])[0] = ((LabJackUD.UE9)USBDevices[i]).localid;
						((double[])locIdHash[i])[1] = -1;
						((double[])locIdHash[i])[2] = -1;
					}
				}
				else if (USBDevices[i].GetType() == (new U3()).GetType())
				{
					if (!u3IdHash.ContainsKey(i))
					{
						u3IdHash.Add(i, ((LabJackUD.U3)USBDevices[i]).localid);
					}
				}
				else if (USBDevices[i].GetType() == (new U6()).GetType())
				{
					if (!u6IdHash.ContainsKey(i))
					{
						u6IdHash.Add(i, ((U6)USBDevices[i]).localid);
					}
				}
			}
			// The lock covers the whole foreach, because the listener thread can still be adding
			// replies while this loop runs.
			lock (UDPDevices.SyncRoot)
			foreach (double i in UDPDevices.Keys)
			{
					
				if (!locIdHash.ContainsKey(i))
				{
					locIdHash.Add(i, new double [3]);
					((double[])locIdHash[i])[0] = -1;
					((double[])locIdHash[i])[1] = ((LabJackUD.UE9)UDPDevices[i]).ip;
					((double[])locIdHash[i])[2] = -1;
				}
				else
				{
					((double[])locIdHash[i])[1] = ((LabJackUD.UE9)UDPDevices[i]).ip;
				}
			}
			foreach (double i in TCPDevices.Keys)
			{
				if (!locIdHash.ContainsKey(i))
				{
					locIdHash.Add(i, new double [3]);
					((double[])locIdHash[i])[0] = -1;
					((double[])locIdHash[i])[1] = -1;
					((double[])locIdHash[i])[2] = ((LabJackUD.UE9)TCPDevices[i]).ip;
				}
				else
				{
					((double[])locIdHash[i])[2] = ((LabJackUD.UE9)TCPDevices[i]).ip;
				}
			}
			
			// The roots are rebuilt in a fixed order: UE9=0, U3=1, U6=2, "Not Found"=3, and
			// optionally "Already Open"=4. The indexes below and addIPDevices' Nodes[3] depend on
			// that order.
			devicesTV.BeginUpdate();
			devicesTV.Nodes.Clear();
            devicesTV.Nodes.Add(new TreeNode("UE9"));
			devicesTV.Nodes.Add(new TreeNode("U3"));
            devicesTV.Nodes.Add(new TreeNode("U6"));
			devicesTV.Nodes.Add(new TreeNode("Not Found"));
			if (alreadyOpenU3 != 0 || alreadyOpenU6 != 0 || alreadyOpenUE9 != 0)
				devicesTV.Nodes.Add(new TreeNode("Already Open"));

			devicesTV.Sorted = false;

            int nodeIndex = 0;
            // nodeIndex counts the child nodes of this root, so Nodes[nodeIndex] always refers to
            // the node added just above.
            foreach (double i in locIdHash.Keys) {
                devicesTV.Nodes[0].Nodes.Add(new TreeNode("" + (int)i));
                if (((double[])locIdHash[i])[0] != -1)
                {
                    devicesTV.Nodes[0].Nodes[nodeIndex].Nodes.Add(new TreeNode("USB - " + (Int32)((double[])locIdHash[i])[0]));
                }
                // The UDP address takes priority for the label text, but the node is labelled
                // "TCP" whenever the unit also has a TCP entry. So a unit seen by both shows its
                // UDP address under "TCP".
                if (((double[])locIdHash[i])[1] != -1 || ((double[])locIdHash[i])[2] != -1)
                {
                    UInt32 ip = 0;
                    if (((double[])locIdHash[i])[1] != -1)
                    {
                        ip = (UInt32)(((double[])locIdHash[i])[1]);
                    }
                    else if (((double[])locIdHash[i])[2] != -1)
                    {
                        ip = (UInt32)(((double[])locIdHash[i])[2]);
                    }
                    if (((double[])locIdHash[i])[2] != -1)
                    {
                        string sip = "";

                        sip += (ip >> 24) & 0xff;
                        sip += ".";
                        sip += (ip >> 16) & 0xff;
                        sip += ".";
                        sip += (ip >> 8) & 0xff;
                        sip += ".";
                        sip += ip & 0xff;

                        devicesTV.Nodes[0].Nodes[nodeIndex].Nodes.Add(new TreeNode("TCP - " + sip));
                        foundIPs.Add(sip);
                    }
                    else
                    {
                        string sip = "";

                        sip += (ip >> 24) & 0xff;
                        sip += ".";
                        sip += (ip >> 16) & 0xff;
                        sip += ".";
                        sip += (ip >> 8) & 0xff;
                        sip += ".";
                        sip += ip & 0xff;

                        devicesTV.Nodes[0].Nodes[nodeIndex].Nodes.Add(new TreeNode("UDP - " + sip));
                        foundIPs.Add(sip);
                    }
                }
                nodeIndex++;
            }

            // nodeIndex restarts for each root, because it indexes that root's children.
            nodeIndex = 0;
			foreach (Double i in u3IdHash.Keys)
			{
				devicesTV.Nodes[1].Nodes.Add(new TreeNode("" + (uint)i));
                devicesTV.Nodes[1].Nodes[nodeIndex].Nodes.Add(new TreeNode("USB - " + (Int32)(Double)u3IdHash[i]));

			    nodeIndex++;
			}
            nodeIndex = 0;
            foreach (Double i in u6IdHash.Keys)
            {
                devicesTV.Nodes[2].Nodes.Add(new TreeNode("" + (uint)i));
                devicesTV.Nodes[2].Nodes[nodeIndex].Nodes.Add(new TreeNode("USB - " + (Int32)(Double)u6IdHash[i]));

                nodeIndex++;
            }
			// TCP entries beyond the UDP count are reported as "specified", since OpenTCPDevices
			// opens every UDP-found unit over TCP as well.
			statusBarPanel1.Text = ("Found: " + USBDevices.Count + " USB, " + UDPDevices.Count + " UDP, " + (TCPDevices.Count - UDPDevices.Count) + " specified ");
			
			devicesTV.Nodes[0].ExpandAll();
			devicesTV.Nodes[1].ExpandAll();
			devicesTV.Nodes[2].ExpandAll();
			// Root 4 exists only when one of these counters is nonzero, which is the same
			// condition used when the roots were added.
			if (alreadyOpenUE9 != 0)
				devicesTV.Nodes[4].Nodes.Add(alreadyOpenUE9 + " UE9" + ((alreadyOpenUE9 > 1)?"s":""));
			if (alreadyOpenU3 != 0)
				devicesTV.Nodes[4].Nodes.Add(alreadyOpenU3 + " U3" + ((alreadyOpenU3 > 1)?"s":""));
            if (alreadyOpenU6 != 0)
                devicesTV.Nodes[4].Nodes.Add(alreadyOpenU6 + " U6" + ((alreadyOpenU6 > 1) ? "s" : ""));
            if (alreadyOpenU3 != 0 || alreadyOpenU6 != 0 || alreadyOpenUE9 != 0)
				devicesTV.Nodes[4].ExpandAll();
			devicesTV.EndUpdate();
			// Refreshed after foundIPs is filled, so configured addresses that were reached drop
			// out of "Not Found".
			addIPDevices();
			
		}
		/// <summary>
		/// Turns a failed open into a result. A positive LJUDError is rethrown to the caller's
		/// outer catch, a negative one becomes a "Warning: " string with NUL padding trimmed, and
		/// zero yields "".
		/// </summary>
		static string checkOpenError(LabJack.LabJackUD.LabJackUDException ljEx)
		{
			if (ljEx.LJUDError > 0)
			{
				throw(ljEx);
			}
			else if (ljEx.LJUDError < 0)
			{
				string warningStr = "Warning: ";
				warningStr = warningStr + ljEx.ToString().Trim().Trim(new char [] {'\0'});

				return(warningStr);
			}
			return("");
		}

        /// <summary>
        /// Listener thread body: it blocks on ReceiveFrom forever and turns each datagram into a
        /// UE9, keeping only the first reply for each serial.
        /// </summary>
        private void locatorListen()
		{
			try
			{
				Socket locatorServer = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				
				// Binds every local interface on the reply port chosen in the constructor.
				IPEndPoint bindEp = new IPEndPoint(IPAddress.Any, locatorport);
			
				locatorServer.Bind(bindEp);
				while (true)
				{
					// A fresh 256-byte buffer is used for each reply, so a stored UE9 never shares
					// a buffer with a later datagram.
					byte[] data = new byte[256];
					IPEndPoint sender = new IPEndPoint(IPAddress.Any, locatorport);
					EndPoint Remote = (EndPoint)sender;

					// The sender's address is received but not used; the UE9 is built from the
					// payload alone.
					locatorServer.ReceiveFrom(data, ref Remote);
					LabJackUD.UE9 ue9tmp = new LabJackUD.UE9(data);
					// The UI thread clears and enumerates UDPDevices under the same lock. The
					// Contains check prevents duplicate keys.
					lock (UDPDevices.SyncRoot)
					{
						if (!UDPDevices.Contains(ue9tmp.sernum))
						{
							UDPDevices.Add(ue9tmp.sernum, ue9tmp);
							// The empty strings let the selection handler read a warning for every
							// listed UDP unit.
							UDPDeviceErrors[ue9tmp.sernum] = "";
							UDPDeviceWarnings[ue9tmp.sernum] = "";
						}
					}
				}
			}
			catch(ThreadAbortException)
			{
			}
			catch(Exception e)
			{
                // Any other exception ends the loop, so no more UDP replies are collected until
                // the program restarts.
                Console.WriteLine("locatorListen: " + e.ToString());
				System.Windows.Forms.MessageBox.Show(e.ToString());
				locatorThread.Abort();
			}        
		}

		/// <summary>
		/// Called by the timer halfway through a search. It opens every UDP-found unit over TCP on
		/// its own thread, passing the numeric IP and the serial from the locator reply.
		/// </summary>
		public void OpenTCPDevices()
		{
			// The lock is held while the threads are created, so the listener cannot change
			// UDPDevices during the enumeration. The threads themselves lock only the TCP tables.
			lock (UDPDevices.SyncRoot)
			{
				TCPdev [] tcpa = new TCPdev[UDPDevices.Count];
				Thread [] tha = new Thread[UDPDevices.Count];
				int i = 0;
				foreach(double serial in UDPDevices.Keys)
				{
					double ip = ((LabJack.LabJackUD.UE9)UDPDevices[serial]).ip;
					tcpa[i] = new TCPdev();
					tcpa[i].ip = ip;
					tcpa[i].TCPDevices = this.TCPDevices;
					tcpa[i].sernum = serial;
					tcpa[i].TCPDeviceErrors = TCPDeviceErrors;
					tcpa[i].TCPDeviceWarnings = TCPDeviceWarnings;
					tcpa[i].TCPDeviceIPAddr = TCPDeviceIPAddr;
					tcpa[i].DeviceFirstOpen = DeviceFirstOpen;
					tha[i] = new Thread(new ThreadStart(tcpa[i].ThreadRun));
					tha[i].Name = "Opening " + ip;
					tha[i].IsBackground = true;
					tha[i].Priority = ThreadPriority.BelowNormal;
					tha[i].Start();
					i++;
				}
			}
		}
		
		/// <summary>
		/// At 25 ms per tick the bar goes from 0 to 100 in about 100 ticks (roughly 2.5 s); tick 50
		/// (about 1.25 s) starts the TCP opens, and the tick after 100 ends the search.
		/// </summary>
		private void searchTmr_Tick(object sender, System.EventArgs e)
		{
			if(busyBar2.Value < 100)
			{
				busyBar2.Value += 1;
				// The check is exact equality, so the TCP opens happen once per search.
				if (busyBar2.Value == 50)
				{
					OpenTCPDevices();
				}
			}
			else
			{
				searchBtn.Enabled = true;
				// The button is re-enabled before the tree is rebuilt, so the F3 handlers accept a
				// new search as soon as this tick ends.
				DoneSearching();
				searchTmr.Stop();
				this.Cursor = Cursors.Default;
			}
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The Enabled check stops F3 from starting a second search while one is running.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			if(searchBtn.Enabled)
				search();
		}

		/// <summary>
		/// Chooses a panel from the node's depth. A leaf is a transport line ("USB - …", "UDP - …",
		/// "TCP - …") whose parent text is a serial number; a middle node is the serial itself; a
		/// root shows the default panel.
		/// </summary>
		private void devicesTV_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			LabJackUD.UE9 ue9 = null;
			LabJackUD.U3 u3 = null;
            U6 u6 = null;
			
			statusBarPanel2.Text = "";
			string warning = "";
			
			// A childless node under a root, such as an entry under "Not Found" or "Already Open",
			// also reaches this branch and is caught by the text checks further down.
			if(e.Node.Nodes.Count == 0 && e.Node.Parent != null)  // this is a leaf
			{
				// The transport is taken from the first three characters of the label written by
				// DoneSearching.
				if(e.Node.Text[0] == 'U' && e.Node.Text[1] == 'D' && e.Node.Text[2] == 'P')
				{
					ShowPanel(ue9ConfigPanel);
					// The parent's text is parsed back to the double key that the tables use.
					ue9 = (LabJackUD.UE9)UDPDevices[(double.Parse(e.Node.Parent.Text))];
					warning = ((string)UDPDeviceWarnings[(double.Parse(e.Node.Parent.Text))]);
					ue9ConfigPanel.setDevice(ue9,false,warning,useEth);
				}
				else if(e.Node.Text[0] == 'U' && e.Node.Text[1] == 'S' && e.Node.Text[2] == 'B')
				{
					// USB leaves sit two levels down, so the grandparent's text names the device
					// type.
					if (e.Node.Parent.Parent.Text == "UE9")
					{
						ue9 = (LabJackUD.UE9)USBDevices[(double.Parse(e.Node.Parent.Text))];
						ShowPanel(ue9ConfigPanel);
                        ue9ConfigPanel.setDevice(ue9,true,(string)USBDeviceWarnings[(double.Parse(e.Node.Parent.Text))],useEth);
					}
					else if (e.Node.Parent.Parent.Text == "U3")
					{
						u3 = (LabJackUD.U3)USBDevices[(double.Parse(e.Node.Parent.Text))];
						ShowPanel(u3ConfigPanel);
                        u3ConfigPanel.setDevice(u3,true,(string)USBDeviceWarnings[(double.Parse(e.Node.Parent.Text))],useEth);
					}
                    else if (e.Node.Parent.Parent.Text == "U6")
                    {
                        u6 = (U6)USBDevices[(double.Parse(e.Node.Parent.Text))];
						string err = (string)USBDeviceErrors[(double.Parse(e.Node.Parent.Text))];
						// The prefix only marks check messages; it is removed before the user sees
						// the text.
						if (err.StartsWith(U6_CHECK_FAIL_PRE_STR))
						{
							err = err.Replace(U6_CHECK_FAIL_PRE_STR, "");
						}
						warning = (string)USBDeviceWarnings[(double.Parse(e.Node.Parent.Text))];
                        ShowPanel(u6ConfigPanel);

                        // The panel receives the error and the warning joined by a blank line, or
                        // only the warning when there is no error.
                        u6ConfigPanel.setDevice(u6, true, err + (err != ""?"\n\n":"") + warning, useEth);

						// The popup is shown only on the first selection after a search; later
						// selections show the same text in the panel alone.
						if((bool)DeviceFirstOpen[(double.Parse(e.Node.Parent.Text))])
						{
							DeviceFirstOpen[(double.Parse(e.Node.Parent.Text))] = false;
							if (err != "") 
							{
								ErrorForm errForm = new ErrorForm("Possible Problem Detected", err);
								errForm.ShowDialog();
							}

						}
                    }
				}
				else if (e.Node.Text[0] == 'T' && e.Node.Text[1] == 'C' && e.Node.Text[2] == 'P')
				{
					ShowPanel(ue9ConfigPanel);
					ue9 = (LabJackUD.UE9)TCPDevices[(double.Parse(e.Node.Parent.Text))];
					warning = (string)TCPDeviceWarnings[(double.Parse(e.Node.Parent.Text))];
					ue9ConfigPanel.setDevice(ue9,true,warning,useEth);
				}
				else if (e.Node.Parent.Text == "Already Open")
                    ShowPanel(labJackDefaultPanel);
                else if (e.Node.Parent.Text == "Not Found")
                    ShowPanel(labJackDefaultPanel);
				else
				{
					System.Windows.Forms.MessageBox.Show("Unknown Error");
				}
			}  
			else if(e.Node.Parent != null)  // this is a device node
			{
				// Looks up the transports in the order USB, TCP, UDP and uses the first table that
				// holds the serial; if none holds it, ue9 stays null and is passed on.
				if(e.Node.Parent.Text == "UE9")
				{
					if (USBDevices.ContainsKey(double.Parse(e.Node.Text)))
					{
						ue9 = (LabJackUD.UE9)USBDevices[(double.Parse(e.Node.Text))];
						warning = (string)USBDeviceWarnings[(double.Parse(e.Node.Text))];
					}
					else if (TCPDevices.ContainsKey(double.Parse(e.Node.Text)))
					{
						ue9 = (LabJackUD.UE9)TCPDevices[(double.Parse(e.Node.Text))];
						warning = (string)TCPDeviceWarnings[(double.Parse(e.Node.Text))];
					}
					else if (UDPDevices.ContainsKey(double.Parse(e.Node.Text)))
					{
						ue9 = (LabJackUD.UE9)UDPDevices[(double.Parse(e.Node.Text))];
						warning = (string)UDPDeviceWarnings[(double.Parse(e.Node.Text))];
					}
					ShowPanel(ue9ConfigPanel);
					ue9ConfigPanel.setDevice(ue9,false,warning,useEth);
				}
				if(e.Node.Parent.Text == "U3")
				{
					if (USBDevices.ContainsKey(double.Parse(e.Node.Text)))
					{
						u3 = (LabJackUD.U3)USBDevices[(double.Parse(e.Node.Text))];
					}
					ShowPanel(u3ConfigPanel);
					// The warning is read even when the U3 is missing from USBDevices; the panel
					// then receives a null device.
					u3ConfigPanel.setDevice(u3,false,(string)USBDeviceWarnings[(double.Parse(e.Node.Text))],useEth);
				}
                if (e.Node.Parent.Text == "U6")
                {
					string err = "";
                    
                
                    if (USBDevices.ContainsKey(double.Parse(e.Node.Text)))
                    {
                        u6 = (U6)USBDevices[(double.Parse(e.Node.Text))];
                    }
					err = (string)USBDeviceErrors[(double.Parse(e.Node.Text))];
					if (err.StartsWith(U6_CHECK_FAIL_PRE_STR))
					{
						err = err.Replace(U6_CHECK_FAIL_PRE_STR, "");
					}
					warning = (string)USBDeviceWarnings[(double.Parse(e.Node.Text))];
                    ShowPanel(u6ConfigPanel);
                    u6ConfigPanel.setDevice(u6,false,err + (err != ""?"\n\n":"") + warning,useEth);

					// This shares the once-per-search flag with the leaf branch above, so the
					// popup appears at most once, whichever node is clicked first.
					if((bool)DeviceFirstOpen[(double.Parse(e.Node.Text))])
					{
						DeviceFirstOpen[(double.Parse(e.Node.Text))] = false;
						if (err != "") 
						{
							ErrorForm errForm = new ErrorForm("Possible Problem Detected", err);
							errForm.ShowDialog();
						}
					}

                }

			}
			else if(e.Node.Parent == null)  // this is a root
			{
				// Every root label leads to the default panel.
				if(e.Node.Text == "U3")
                    ShowPanel(labJackDefaultPanel);
                else if (e.Node.Text == "Not Found")
                    ShowPanel(labJackDefaultPanel);
                else if (e.Node.Text == "UE9")
                    ShowPanel(labJackDefaultPanel);
                else if (e.Node.Text == "U6")
                    ShowPanel(labJackDefaultPanel);
                else if (e.Node.Text == "Already Open")
                    ShowPanel(labJackDefaultPanel);
			}
		}
		
		/// <summary>
		/// Swaps which of the four overlapping panels is in Controls. All of them sit at the same
		/// location, so the others are removed first; passing a panel that is already shown does
		/// nothing.
		/// </summary>
		void ShowPanel(Control panel)
		{
			if (this.Controls.Contains(panel))
				return;
			else if (panel == labJackDefaultPanel) {
                this.Controls.Remove(ue9ConfigPanel);
                this.Controls.Remove(u3ConfigPanel);
                this.Controls.Remove(u6ConfigPanel);
                this.Controls.Add(labJackDefaultPanel);
			}
			else if (panel == ue9ConfigPanel) {
                this.Controls.Remove(labJackDefaultPanel);
                this.Controls.Remove(u3ConfigPanel);
                this.Controls.Remove(u6ConfigPanel);
                this.Controls.Add(ue9ConfigPanel);
			}
			else if (panel == u3ConfigPanel) {
                this.Controls.Remove(labJackDefaultPanel);
                this.Controls.Remove(ue9ConfigPanel);
                this.Controls.Remove(u6ConfigPanel);
                this.Controls.Add(u3ConfigPanel);
			}
            else if (panel == u6ConfigPanel)
            {
                this.Controls.Remove(labJackDefaultPanel);
                this.Controls.Remove(ue9ConfigPanel);
                this.Controls.Remove(u3ConfigPanel);
                this.Controls.Add(u6ConfigPanel);
            }
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			if(searchBtn.Enabled)
				search();
		}

		private void okbutton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void devicesTV_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			doSettings();
		}

		/// <summary>
		/// Shows the settings dialog with the current values. When it reports an update, the
		/// address list and all four flags are copied back, and the "Not Found" node is rebuilt.
		/// </summary>
		private void doSettings()
		{
			// The constructor receives the current values, and the checkboxes are also set
			// directly afterwards.
			SettingsForm sform = new SettingsForm(settings.IPDevices, settings.searchUSB, settings.searchUDP, settings.searchTCP, settings.saveSettings);
			sform.tcpcb.Checked = settings.searchTCP;
			sform.udpcb.Checked = settings.searchUDP;
			sform.usbcb.Checked = settings.searchUSB;
			sform.savecb.Checked = settings.saveSettings;
			sform.ShowDialog();
			if(sform.update)
			{
				if(sform.ipsal.Count > 0)
				{
					// The form's list replaces the settings list, so later edits to that list
					// change the settings as well.
					settings.IPDevices = sform.ipsal;
					addIPDevices();
				}
				else if (sform.ipsal.Count == 0)
				{
					settings.IPDevices.Clear();
					addIPDevices();
				}
				settings.searchTCP = sform.tcpcb.Checked;
				settings.searchUDP = sform.udpcb.Checked;
				settings.searchUSB = sform.usbcb.Checked;
				settings.saveSettings = sform.savecb.Checked;
			}
		}

		/// <summary>
		/// Rebuilds root 3 ("Not Found") with each configured address that is missing from
		/// foundIPs. It assumes DoneSearching or the designer has created four roots in the fixed
		/// order.
		/// </summary>
		private void addIPDevices()
		{
			devicesTV.BeginUpdate();
			devicesTV.Nodes[3].Nodes.Clear();
			for(int i=0; i<settings.IPDevices.Count; i++)
			{
				if(!foundIPs.Contains((string)settings.IPDevices[i]))
				{
					devicesTV.Nodes[3].Nodes.Add((string)settings.IPDevices[i]);
				}
			}
			devicesTV.Nodes[3].ExpandAll();
			devicesTV.EndUpdate();
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			 doSettings();
		}

		/// <summary>
		/// The settings are saved first, and save() itself checks saveSettings. LJUD.Close then
		/// runs before the form is destroyed.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			settings.save();
			LJUD.Close();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			HelpForm hform = new HelpForm(useEth);
			hform.ShowDialog();
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			AboutForm aboutForm = new AboutForm(useEth);
			aboutForm.ShowDialog();
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void UE9Panel_Leave(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The designer adds all four panels to Controls. They are removed here so that ShowPanel
		/// starts from a known state, then the first search runs automatically.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
            this.Controls.Remove(labJackDefaultPanel);
            this.Controls.Remove(ue9ConfigPanel);
            this.Controls.Remove(u3ConfigPanel);
            this.Controls.Remove(u6ConfigPanel);
			ShowPanel(labJackDefaultPanel);
			search();
		}

    /// <summary>
    /// Opens one USB unit on its own thread and records it in the shared tables under its serial
    /// number. Each table write is locked on that table's SyncRoot because several of these threads
    /// run at once.
    /// </summary>
    private class USBdev
    {
        /// <summary>
        /// The device index from ListAll is stored here, but opening uses the serial number string
        /// instead.
        /// </summary>
        public int localID;
        public LabJack.LabJackUD.UE9 ue9;
        public LabJack.LabJackUD.U3 u3;
        public U6 u6;
        public int devType;
        public Hashtable USBDevices;
        public Hashtable USBDeviceErrors;
        public Hashtable USBDeviceWarnings;
        public Hashtable DeviceFirstOpen;
        /// <summary>
        /// This is the key for every table write; it is set by findUSBDevices before the thread
        /// starts.
        /// </summary>
        public double sernum;
        /// <summary>
        /// Runs on its own thread. It opens the unit by serial, applies the per-type configuration,
        /// and records the device, its warning, its error and the first-open flag. Any exception,
        /// including a rethrown open error or a duplicate key, is stored as an error for this
        /// serial.
        /// </summary>
        public void ThreadRun()
        {
            string warning = "";
            try
            {
                if (devType == (Int32)LabJackUD.LJUD.DEVICE.UE9)
                {
                    ue9 = new LabJackUD.UE9();
                    try
                    {
                        // A negative open error becomes a warning and configuration continues; a
                        // positive one is rethrown by checkOpenError and jumps to the outer catch.
                        LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.USB, ((UInt32)sernum).ToString(), false, ref ue9.ljhandle);
                    }
                    catch (LabJackUD.LabJackUDException exc)
                    {
                        warning = MainForm.checkOpenError(exc);
                    }
                    ue9.commConfig();
                    ue9.controlConfig();
                    // Add throws if the serial is already present, and the outer catch then
                    // records that as this unit's error.
                    lock (USBDevices.SyncRoot)
                    {
                        ue9.usb = 1;
                        USBDevices.Add(sernum, ue9);
                    }
                    lock (USBDeviceWarnings.SyncRoot)
                    {
                        USBDeviceWarnings[sernum] = warning;
                    }
                    lock (USBDeviceErrors.SyncRoot)
                    {
                        USBDeviceErrors[sernum] = "";
                    }
                    lock (DeviceFirstOpen.SyncRoot) DeviceFirstOpen[sernum] = true;
                }
                else if (devType == (Int32)LabJackUD.LJUD.DEVICE.U3)
                {
                    u3 = new LabJackUD.U3();
                    try
                    {
                        LJUD.OpenLabJack(LJUD.DEVICE.U3, LJUD.CONNECTION.USB, ((UInt32)sernum).ToString(), false, ref u3.ljhandle);
                    }
                    catch (LabJackUD.LabJackUDException exc)
                    {
                        warning = MainForm.checkOpenError(exc);
                        Console.WriteLine("Warn = " + warning);
                    }
                    u3.u3Config();

                    Console.WriteLine("USBdev - ThreadRun - sernum = " + sernum + ", open handle = " + u3.ljhandle);
                    lock (USBDevices.SyncRoot)
                    {
                        USBDevices.Add(sernum, u3);
                    }
                    lock (USBDeviceWarnings.SyncRoot)
                    {
                        USBDeviceWarnings[sernum] = warning;
                    }
                    lock (USBDeviceErrors.SyncRoot)
                    {
                        USBDeviceErrors[sernum] = "";
                    }
                    lock (DeviceFirstOpen.SyncRoot) DeviceFirstOpen[sernum] = true;
                }
                else if(devType == (Int32)LabJackUD.LJUD.DEVICE.U6)
                {
					string err = "";
                    u6 = new U6();
                    try
                    {
                        LJUD.OpenLabJack(LJUD.DEVICE.U6, LJUD.CONNECTION.USB, ((UInt32)sernum).ToString(), false, ref u6.ljhandle);
                    }
                    catch (LabJackUD.LabJackUDException exc)
                    {
                        warning = MainForm.checkOpenError(exc);
                    }
                    u6.u6Config();
					// The extra checks run only on U6 Pro units. Each check reads the same channel
					// through two settings and compares the results, and the first mismatch found
					// becomes the error text.
					if (u6.U6Pro)
					{
						double testN = 0;
						double highSpeedN = 0;
						double highResN = 0;
						double testR = 0;
						double highSpeedR = 0;
						double highResR = 0;
						double highSpeedRInt = 0;
						double[] highSpeedRA = new double[40];
						LJUD.eAIN(u6.ljhandle, 15, 0, ref testN, 2, 7, 0, 0);
						LJUD.eAIN(u6.ljhandle, 15, 0, ref highSpeedN, 2, 11, 0, 0);
						// Example: testN 0.001000 and highSpeedN 0.003500 differ by 0.0025, which
						// is over 0.002, so err ends in "G0.001000/0.003500" plus the contact
						// text.
						if(Math.Abs(testN - highSpeedN) > .002)
						{
							err = (U6_GND_CHECK_FAIL_STR1 + "G" + string.Format("{0:F6}",testN) + "/" + string.Format("{0:F6}",highSpeedN) + U6_GND_CHECK_FAIL_STR2);
						}
						else
						{
							// Channel 14 is read twice 5 ms apart, and only the second value is
							// kept in testR.
							LJUD.eAIN(u6.ljhandle, 14, 0, ref testR, 2, 7, 0, 0);
							Thread.Sleep(5);
							LJUD.eAIN(u6.ljhandle, 14, 0, ref testR, 2, 7, 0, 0);
							LJUD.eAIN(u6.ljhandle, 14, 0, ref highSpeedR, 2, 11, 0, 0);
							// A difference above 0.3 between the two channel 14 readings fails
							// this check, and the "T" form of the message is built.
							if(Math.Abs(testR - highSpeedR) > .3)
							{
								err = (U6_GND_CHECK_FAIL_STR1 + "T" + string.Format("{0:F6}",testR) + "/" + string.Format("{0:F6}",highSpeedR) + U6_GND_CHECK_FAIL_STR2);
							}
							else
							{
								// The last check runs only when testR minus 273.15 falls between
								// 20 and 30 inclusive; otherwise err stays empty.
								testR -= 273.15;
								if(testR >= 20 && testR <= 30)
								{
									// Reads the calibration constants into the 40-element array
									// and compares element 9 with a new channel 15 reading.
									LJUD.eGet(u6.ljhandle, LabJackUD.LJUD.IO.GET_CONFIG, LabJackUD.LJUD.CHANNEL.CAL_CONSTANTS, ref highSpeedRInt, highSpeedRA);
									highResR = highSpeedRA[9];
									LJUD.eAIN(u6.ljhandle, 15, 0, ref highSpeedR, 2, 7, 0, 1);
									if(Math.Abs(highSpeedR - highResR) > 10)
									{
										// Convert.ToUInt32 rounds both values before they are
										// placed in the "CP" message.
										err = (U6_GND_CHECK_FAIL_STR1 + "CP" + Convert.ToUInt32(highSpeedR) + "/" + Convert.ToUInt32(highResR) + U6_GND_CHECK_FAIL_STR2);
									}
								}
							}
						}
					}
                    // The device is recorded whether or not a check failed; the check result
                    // travels only in USBDeviceErrors.
                    lock (USBDevices.SyncRoot)
                    {
                        USBDevices.Add(sernum, u6);
                    }
                    lock (USBDeviceWarnings.SyncRoot)
                    {
                        USBDeviceWarnings[sernum] = warning;
                    }
                    lock (USBDeviceErrors.SyncRoot)
                    {
                        USBDeviceErrors[sernum] = err;
                    }
                    lock (DeviceFirstOpen.SyncRoot) DeviceFirstOpen[sernum] = true;
                }
            }
            catch (Exception e)
            {
                // The device table and the first-open flag are left untouched here, so a failed
                // unit does not appear in the tree.
                lock (USBDeviceErrors.SyncRoot)
                {
                    USBDeviceErrors[sernum] = "Error: " + e.ToString();
                }
                lock (USBDeviceWarnings.SyncRoot)
                {
                    USBDeviceWarnings[sernum] = "";
                }   
                Console.WriteLine("USBDev Error: " + USBDeviceErrors[sernum]);
            }
        }
    }
    /// <summary>
    /// Opens one UE9 over Ethernet on its own thread. The address comes either as a dotted string
    /// (configured addresses) or as a numeric IP (UDP-found units), and the result is stored under
    /// the serial read from the device.
    /// </summary>
    private class TCPdev
    {
        public double ip;
        public string sip;
        public LabJackUD.UE9 ue9;
        public Hashtable TCPDevices;
        public Hashtable TCPDeviceErrors;
        public Hashtable TCPDeviceWarnings;
        public Hashtable TCPDeviceIPAddr;
        public Hashtable DeviceFirstOpen;
        public double sernum;
        /// <summary>
        /// Opens the unit, configures it, marks it as Ethernet, and records it. Warnings come from
        /// checkOpenError as in USBdev.
        /// </summary>
        public void ThreadRun()
        {
            string warning = "";
            ue9 = new LabJackUD.UE9();
            try
            {
				// Only threads started by OpenTCPDevices arrive without sip; the numeric IP is
				// unpacked the same way DoneSearching does it.
				if(sip == null)
				{
					UInt32 ipt = (UInt32)ip;
					sip = "";
					sip += (ipt >> 24) & 0xff;
					sip += ".";
					sip += (ipt >> 16) & 0xff;
					sip += ".";
					sip += (ipt >> 8) & 0xff;
					sip += ".";
					sip += ipt & 0xff;
				}
				try
				{
					// OpenLabJack receives the address string as the device identifier.
					LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.ETHERNET, sip, false, ref ue9.ljhandle);
				}
                catch (LabJackUD.LabJackUDException exc)
                {
                    warning = MainForm.checkOpenError(exc);
                }
                ;
                ue9.commConfig();
                ue9.controlConfig();
                ue9.eth = 1;
				// The serial is taken from the device after configuration and overrides any value
				// passed in, so threads for configured addresses learn it here.
				sernum = ue9.sernum;
				lock (TCPDevices.SyncRoot)
				{
					// The first thread to reach a serial keeps its device, because the UDP-driven
					// open and a configured address can both reach the same unit. The other tables
					// are still overwritten by each thread.
					if (!TCPDevices.Contains(sernum))
					{
						TCPDevices.Add(sernum, ue9);
					}
				}
				
				lock (TCPDeviceIPAddr.SyncRoot)
				{
					TCPDeviceIPAddr[sernum] = sip;
				}
				lock (TCPDeviceWarnings.SyncRoot)
				{
					TCPDeviceWarnings[sernum] = warning;
				}
				lock (TCPDeviceErrors.SyncRoot)
				{
					TCPDeviceErrors[sernum] = "";
				}
				lock (DeviceFirstOpen.SyncRoot) DeviceFirstOpen[sernum] = true;
            
			}
            catch (Exception e)
            {
				// If the failure happens before the serial is read, the entries go under whatever
				// sernum holds: the serial passed by OpenTCPDevices, or 0 for configured-address
				// threads.
				Console.WriteLine("error: sernum " + sernum + ", " + e.ToString());
				lock (TCPDeviceErrors.SyncRoot)
                {
                    TCPDeviceErrors[sernum] = "Error: " + e.ToString();
					lock (DeviceFirstOpen.SyncRoot) DeviceFirstOpen[sernum] = true;
                }
                lock (TCPDeviceWarnings.SyncRoot)
                {
                    TCPDeviceWarnings[sernum] = "";
                }         
            }

            
        }
    }
	}
}
