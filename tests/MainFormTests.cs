/*
 * Drives the main window on the UI thread through the Ui helpers and reflection on private
 * members, rewriting the settings file in the home folder before a window starts. Most tests share
 * one window, built by Shared with UDP, USB and TCP search on and two saved addresses, because its
 * locator listener keeps port 52363 for the whole run. The Closer fixture stops that listener and
 * closes the window once the class is done. Start and Search wait until the search button is
 * enabled again. Node, Texts and Select find and pick nodes of the device tree by their exact
 * text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LabJack.LabJackUD;
using Xunit;

namespace MiraTix.Tests
{
	// The main window as the program starts it. One window serves the tests that search with UDP on, since its
	// locator listener holds UDP port 52363 for the rest of the run.
	public class MainFormTests : IClassFixture<MainFormTests.Closer>
	{
		/// <summary>
		/// Created on first use by Shared; it stays null if no test needed it, and then Closer does
		/// nothing.
		/// </summary>
		static MainForm shared;

		// Closes the shared window after the class's tests. Its locator listener is stopped first, as Mono stops
		// it at exit, so that nothing is left to stop while the test run unloads; it ends with no message box.
		public class Closer : IDisposable
		{
			public void Dispose()
			{
				if (shared == null)
					return;
				Ui.Run(() =>
				{
					// The listener thread is read from its private field so that it can be aborted
					// and then awaited until it is no longer alive.
					System.Threading.Thread listener = Ui.Get<System.Threading.Thread>(shared, "locatorThread");
					// Any window opened while the listener stops is closed at once; Opened must
					// stay empty, so a message box during the abort fails the cleanup.
					using (Ui.Answer(CloseForm))
					{
						listener.Abort();
						Assert.True(Ui.WaitFor(() => !listener.IsAlive));
						Assert.Empty(Ui.Opened);
					}
					shared.Close();
				});
			}
		}

		// The settings file where the program keeps it (the test command gives the run a home folder of its own),
		// with the given text, or none.
		static void Home(string settingsXml)
		{
			// Deleting first means a null text leaves no file at all, so the next start runs
			// without saved settings; File.Delete does not throw when the file is absent.
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LJCPSettings.xml");
			File.Delete(file);
			if (settingsXml != null)
				File.WriteAllText(file, settingsXml);
		}

		/// <summary>
		/// Builds the settings XML through the CPSettingsDS dataset: one AppSettings row with the
		/// three search flags, one SavedLocations row per address, written without schema.
		/// </summary>
		static string SettingsXml(bool udp, bool usb, bool tcp, params string[] ips)
		{
			CPSettingsDS ds = new CPSettingsDS();
			CPSettingsDS.AppSettingsRow row = ds.AppSettings.NewAppSettingsRow();
			row.SearchUDP = udp;
			row.SearchUSB = usb;
			row.SearchTCP = tcp;
			ds.AppSettings.AddAppSettingsRow(row);
			foreach (string ip in ips)
			{
				CPSettingsDS.SavedLocationsRow loc = ds.SavedLocations.NewSavedLocationsRow();
				loc.IPAddr = ip;
				ds.SavedLocations.AddSavedLocationsRow(loc);
			}
			StringWriter w = new StringWriter();
			ds.WriteXml(w, System.Data.XmlWriteMode.IgnoreSchema);
			return w.ToString();
		}

		static MainForm Start()
		{
			MainForm f = new MainForm();
			f.Show();
			// Waits for the search button to be enabled again before the window is handed back; a
			// failed wait fails the test.
			Assert.True(Ui.WaitFor(() => Ui.Get<Button>(f, "searchBtn").Enabled));
			return f;
		}

		// UDP and TCP search on, with one saved address that answers and one that does not.
		static MainForm Shared()
		{
			if (shared == null)
			{
				Home(SettingsXml(true, true, true, "127.0.0.1", "127.0.0.99"));
				shared = Start();
			}
			return shared;
		}

		static void Search(MainForm f)
		{
			Ui.Call(f, "searchBtn_Click", null, EventArgs.Empty);
			Assert.True(Ui.WaitFor(() => Ui.Get<Button>(f, "searchBtn").Enabled));
		}

		/// <summary>
		/// Walks one tree level per path element, matching node text exactly; it returns null as
		/// soon as one element is missing, at any depth.
		/// </summary>
		static TreeNode Node(MainForm f, params string[] path)
		{
			TreeNodeCollection nodes = Ui.Get<TreeView>(f, "devicesTV").Nodes;
			TreeNode n = null;
			foreach (string text in path)
			{
				n = nodes.Cast<TreeNode>().FirstOrDefault(c => c.Text == text);
				if (n == null)
					return null;
				nodes = n.Nodes;
			}
			return n;
		}

		static string[] Texts(TreeNode n)
		{
			return n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray();
		}

		static Control Select(MainForm f, params string[] path)
		{
			TreeNode n = Node(f, path);
			Assert.True(n != null, string.Join(" / ", path) + " is not in the tree");
			Ui.Get<TreeView>(f, "devicesTV").SelectedNode = n;
			// Pumping lets the selection handler swap panels before the form's controls are
			// inspected.
			Ui.Pump(100);
			// Returns the first of the four panels that is currently on the form, or null if none
			// is.
			foreach (string panel in new[] { "labJackDefaultPanel", "ue9ConfigPanel", "u3ConfigPanel", "u6ConfigPanel" })
				if (f.Controls.Contains(Ui.Get<Control>(f, panel)))
					return Ui.Get<Control>(f, panel);
			return null;
		}

		/// <summary>
		/// Answer handler that closes each window it is given and reports it as handled.
		/// </summary>
		static bool CloseForm(Form form)
		{
			form.Close();
			return true;
		}

		[Fact]
		public void StartShowsTheTreeAndTheDefaultPanelAndSearchesAtOnce()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				string[] roots = Ui.Get<TreeView>(f, "devicesTV").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
				// Only the first four roots are compared; the tree may hold more, such as Already
				// Open.
				Assert.Equal(new[] { "UE9", "U3", "U6", "Not Found" }, roots.Take(4));
				Assert.Contains(Ui.Get<Control>(f, "labJackDefaultPanel"), f.Controls.Cast<Control>());
				Assert.StartsWith("Found: ", Ui.Get<StatusBarPanel>(f, "statusBarPanel1").Text);
			});
		}

		[Fact]
		public void FindDevicesListsUsbUnitsUdpRepliesOpenedOverTcpSavedAddressesAndUnitsOpenElsewhere()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				// The saved addresses are set on the settings object directly, so this test does
				// not depend on what other tests left there.
				Ui.Set(Ui.Get<object>(f, "settings"), "IPDevices", new ArrayList { "127.0.0.1", "127.0.0.99" });
				Ui.Call(f, "menuItem4_Click", null, EventArgs.Empty);
				// F3 in the tree's menu while the search runs leaves it running
				Common.BusyBar bar = Ui.Get<Common.BusyBar>(f, "busyBar2");
				// The bar reaching 60 shows the search is under way when the F3 handler is
				// invoked; the bar still being at 60 or above afterwards shows the handler did not
				// restart it.
				Assert.True(Ui.WaitFor(() => bar.Value >= 60));
				Ui.Call(f, "menuItem9_Click", null, EventArgs.Empty);
				Assert.True(bar.Value >= 60);
				Assert.True(Ui.WaitFor(() => Ui.Get<Button>(f, "searchBtn").Enabled));
				// The order of the U3 serials is not fixed, so they are sorted before comparison.
				Assert.Equal(new[] { "320001001", "320001002" }, Texts(Node(f, "U3")).OrderBy(s => s));
				Assert.Equal(new[] { "USB - 2" }, Texts(Node(f, "U3", "320001002")));
				Assert.Contains("360001001", Texts(Node(f, "U6")));
				Assert.Equal(new[] { "USB - 5" }, Texts(Node(f, "UE9", "270001001")));
				// This unit is found both over USB and over TCP at the saved address, so it gets
				// two connection children, with USB listed first.
				Assert.Equal(new[] { "USB - 6", "TCP - 127.0.0.1" }, Texts(Node(f, "UE9", "270001002")));
				Assert.Equal(new[] { "127.0.0.99" }, Texts(Node(f, "Not Found")));
				Assert.Equal(new[] { "1 U3" }, Texts(Node(f, "Already Open")));
				// The status line counts units by route; one UDP reply and no specified addresses
				// are expected here.
				Assert.Contains(" 1 UDP, 0 specified", Ui.Get<StatusBarPanel>(f, "statusBarPanel1").Text);
			});
		}

		[Fact]
		public void SelectingANodeShowsTheMatchingPanelWithThatDevicesValues()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				Ui.Set(Ui.Get<object>(f, "settings"), "IPDevices", new ArrayList { "127.0.0.1", "127.0.0.99" });
				Search(f);
				// A TCP connection node shows the UE9 panel with the local ID editable; selecting
				// the serial node above it keeps the same panel but disables the box.
				Control ue9 = Select(f, "UE9", "270001002", "TCP - 127.0.0.1");
				Assert.Same(Ui.Get<Control>(f, "ue9ConfigPanel"), ue9);
				Assert.Equal("6", Ui.Find<TextBox>(ue9, "lidtb").Text);
				Assert.True(Ui.Find<TextBox>(ue9, "lidtb").Enabled);
				Select(f, "UE9", "270001002");
				Assert.False(Ui.Find<TextBox>(ue9, "lidtb").Enabled);
				Assert.Same(Ui.Get<Control>(f, "u3ConfigPanel"), Select(f, "U3", "320001001", "USB - 1"));
				Assert.Same(Ui.Get<Control>(f, "u6ConfigPanel"), Select(f, "U6", "360001002", "USB - 4"));
				// Not Found entries, Already Open entries and type roots fall back to the default
				// panel, while a serial node shows its type's panel.
				Assert.Same(Ui.Get<Control>(f, "labJackDefaultPanel"), Select(f, "Not Found", "127.0.0.99"));
				Assert.Same(Ui.Get<Control>(f, "u6ConfigPanel"), Select(f, "U6", "360001002"));
				Assert.Same(Ui.Get<Control>(f, "labJackDefaultPanel"), Select(f, "Already Open", "1 U3"));
				Assert.Same(Ui.Get<Control>(f, "labJackDefaultPanel"), Select(f, "U3"));
			});
		}

		// Fills the four address boxes and presses Add, answering the error box that it may open.
		static void AddAddress(SettingsForm s, string a, string b, string c, string d)
		{
			Ui.Find<TextBox>(s, "iptb1").Text = a;
			Ui.Find<TextBox>(s, "iptb2").Text = b;
			Ui.Find<TextBox>(s, "iptb3").Text = c;
			Ui.Find<TextBox>(s, "iptb4").Text = d;
			// Add validates the four boxes together; a value of 256 or a non-number each opens an
			// error window, which the surrounding Answer handler closes.
			Ui.Call(s, "addipbtn_Click", null, EventArgs.Empty);
		}

		[Fact]
		public void SettingsAddAndRemoveAddressesRefuseBadOnesAndApplyOnlyOnSaveAndExit()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				Ui.Set(Ui.Get<object>(f, "settings"), "IPDevices", new ArrayList { "127.0.0.1", "127.0.0.99" });
				string[] errors = null;
				using (Ui.Answer(form =>
				{
					SettingsForm s = form as SettingsForm;
					if (s == null)
						return CloseForm(form);
					ListBox list = Ui.Find<ListBox>(s, "ipslb");
					AddAddress(s, "127", "0", "0", "256");
					AddAddress(s, "127", "0", "x", "1");
					// Read while the settings window is still open, so only the error boxes raised
					// by the two bad entries are collected.
					errors = Ui.Opened.Where(o => !(o is SettingsForm)).Select(o => o.Text).ToArray();
					AddAddress(s, "127", "0", "0", "42");
					list.SelectedItem = "127.0.0.99";
					Ui.Call(s, "removeipbtn_Click", null, EventArgs.Empty);
					// Exit keeps the changes: the list loses the removed address and gains the
					// added one, and the tree's Not Found node follows.
					Ui.Call(s, "exitbtn_Click", null, EventArgs.Empty);
					return true;
				}))
					Ui.Call(f, "menuItem11_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "IP Error", "IP Error" }, errors);
				Assert.Equal(new[] { "127.0.0.1", "127.0.0.42" }, Ui.Get<ArrayList>(Ui.Get<object>(f, "settings"), "IPDevices").Cast<string>());
				Assert.Equal(new[] { "127.0.0.42" }, Texts(Node(f, "Not Found")));

				using (Ui.Answer(form =>
				{
					SettingsForm s = (SettingsForm)form;
					AddAddress(s, "127", "0", "0", "43");
					// tcpcb is reached directly; cancel must drop this change and the added
					// address, leaving two addresses and TCP search still on.
					s.tcpcb.Checked = false;
					Ui.Call(s, "cancelbtn_Click", null, EventArgs.Empty);
					return true;
				}))
					Ui.Call(f, "menuItem10_Click", null, EventArgs.Empty);
				Assert.Equal(2, Ui.Get<ArrayList>(Ui.Get<object>(f, "settings"), "IPDevices").Count);
				Assert.True(Ui.Get<bool>(Ui.Get<object>(f, "settings"), "searchTCP"));
			});
		}

		[Fact]
		public void SettingsAreSavedOnCloseAndReadAtTheNextStartAndExitCloses()
		{
			Ui.Run(() =>
			{
				Home(SettingsXml(false, true, false, "127.0.0.7"));
				MainForm f = Start();
				// The file is deleted after start, so finding it afterwards proves that the OK
				// button wrote it.
				File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LJCPSettings.xml"));
				Ui.Call(f, "okbutton_Click", null, EventArgs.Empty);
				// The OK handler both saves the settings and disposes the window.
				Assert.True(f.IsDisposed);
				string saved = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LJCPSettings.xml"));
				Assert.Contains("127.0.0.7", saved);

				// A new window must read the saved address back and list it under Not Found.
				f = Start();
				Assert.Equal(new[] { "127.0.0.7" }, Texts(Node(f, "Not Found")));
				Ui.Call(f, "menuItem2_Click", null, EventArgs.Empty);
				Assert.True(f.IsDisposed);
			});
		}

		[Fact]
		public void ABrokenSettingsFileGivesTheWarningAndTheDefaults()
		{
			Ui.Run(() =>
			{
				Home("<not xml");
				// CPSettingContainer is a private nested type, so it is created by reflection and
				// its load method is called without any window.
				object settings = Activator.CreateInstance(typeof(MainForm).GetNestedType("CPSettingContainer", System.Reflection.BindingFlags.NonPublic));
				using (Ui.Answer(CloseForm))
					Ui.Call(settings, "load");
				// The broken file yields one warning window and the defaults: UDP and USB search
				// on, TCP off, no saved addresses.
				Assert.Equal(new[] { "Warning: Error opening settings file" }, Ui.Opened.Select(o => o.Text));
				Assert.True(Ui.Get<bool>(settings, "searchUDP"));
				Assert.True(Ui.Get<bool>(settings, "searchUSB"));
				Assert.False(Ui.Get<bool>(settings, "searchTCP"));
				Assert.Empty(Ui.Get<ArrayList>(settings, "IPDevices"));
			});
		}

		[Fact]
		public void HelpAndAboutOpenAndHandTheirLinksToTheBrowser()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				string log = Path.GetTempFileName();
				// Opened links are expected as lines in the file named by BROWSER_LOG; the two
				// clicks below must give two lines.
				Environment.SetEnvironmentVariable("BROWSER_LOG", log);
				Func<Form, bool> clickFirstLink = form =>
				{
					LinkLabel link = All(form).OfType<LinkLabel>().First();
					// OnLinkClicked is invoked with the label's first link, raising LinkClicked as
					// a real click would.
					Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
					return CloseForm(form);
				};
				using (Ui.Answer(clickFirstLink))
					Ui.Call(f, "menuItem6_Click", null, EventArgs.Empty);
				Assert.IsType<HelpForm>(Ui.Opened.Single());
				using (Ui.Answer(clickFirstLink))
					Ui.Call(f, "menuItem8_Click", null, EventArgs.Empty);
				Assert.IsType<AboutForm>(Ui.Opened.Single());
				// Polled, because the lines may appear in the log after the windows have closed.
				Assert.True(Ui.WaitFor(() => File.ReadAllLines(log).Length == 2));
				Assert.All(File.ReadAllLines(log), l => Assert.Contains("https://", l));
			});
		}

		static Control[] All(Control c)
		{
			// Flattens the control tree depth first, each control followed by its descendants, so
			// a link nested inside a panel is found too.
			return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
		}

		[Fact]
		public void AU6ProCalibrationMismatchIsShownOnItsFirstSelectionOnly()
		{
			Ui.Run(() =>
			{
				MainForm f = Shared();
				Search(f);
				using (Ui.Answer(CloseForm))
				{
					// The first selection of this unit opens one warning; reselecting it and then
					// selecting another U6 must open none more, which the 500 ms pump gives time
					// to show.
					Select(f, "U6", "360001003", "USB - 8");
					Assert.True(Ui.WaitFor(() => Ui.Opened.Count == 1));
					Select(f, "U6");
					Select(f, "U6", "360001003", "USB - 8");
					Select(f, "U6", "360001001", "USB - 3");
					Ui.Pump(500);
				}
				Assert.Equal(new[] { "Possible Problem Detected" }, Ui.Opened.Select(o => o.Text));
			});
		}

		[Fact]
		public void CheckOpenErrorRethrowsErrorsAndTurnsWarningsIntoText()
		{
			// checkOpenError is private and static; called through reflection, an exception it
			// throws arrives wrapped in TargetInvocationException.
			System.Reflection.MethodInfo check = typeof(MainForm).GetMethod("checkOpenError", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			LabJackUDException error = new LabJackUDException((LJUD.ERROR)1001);
			Exception thrown = Assert.Throws<System.Reflection.TargetInvocationException>(() => check.Invoke(null, new object[] { error }));
			Assert.Same(error, thrown.InnerException);
			// A negative code is returned as text starting with Warning:, holding no NUL
			// characters, instead of being thrown.
			string warning = (string)check.Invoke(null, new object[] { new LabJackUDException((LJUD.ERROR)(-1)) });
			Assert.StartsWith("Warning: ", warning);
			Assert.DoesNotContain("\0", warning);
		}
	}
}
