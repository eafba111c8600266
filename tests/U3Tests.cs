/*
 * Exercises the U3 configuration panel end to end. Each test opens a unit over USB by serial,
 * hosts a U3ConfigPanel in a plain form, and presses its buttons through reflection, while a
 * Dialogs object answers or drives the windows the panel opens. Results are checked both in the
 * controls and on the device through direct LJUD requests, and tests that change the local ID
 * restore the old value in finally. Shown reduces the defaults window to one comparable line, Near
 * compares voltage labels within 2 mV, and Block reads a raw defaults block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LabJack.LabJackUD;
using Xunit;
using static MiraTix.Tests.Panels;

namespace MiraTix.Tests
{
	/// <summary>
	/// The U3 jobs, through U3ConfigPanel and the windows it opens, then the rules they
	/// rest on. Units (tests/devices.txt): 320001001 hw 1.21 / fw 1.10 (old defaults path),
	/// 320001002 hw 1.30 / fw 1.46, high voltage (new defaults path).
	/// </summary>
	public class U3Tests
	{
		const string OldU3 = "320001001";
		const string NewU3 = "320001002";

		/// <summary>Opens a U3 the way ControlPanelApp's USBdev does.</summary>
		static U3 Open(string serial)
		{
			U3 u3 = new U3();
			LJUD.OpenLabJack(LJUD.DEVICE.U3, LJUD.CONNECTION.USB, serial, false, ref u3.ljhandle);
			// Fills the object's fields, such as localid, serialnumber and bootloaderversion,
			// which the panel shows and the tests compare against.
			u3.u3Config();
			return u3;
		}

		/// <summary>Shows the panel in a window, as MainForm does, and selects the unit.</summary>
		static U3ConfigPanel Show(U3 u3, bool allowChange, bool online)
		{
			Form host = new Form();
			host.ClientSize = new System.Drawing.Size(480, 400);
			U3ConfigPanel panel = new U3ConfigPanel();
			host.Controls.Add(panel);
			host.Show();
			// allowChange decides whether the editing controls are enabled; online is true only in
			// the online-check test, and the string argument is always passed empty here.
			panel.setDevice(u3, allowChange, "", online);
			return panel;
		}

		static double LocalId(int handle)
		{
			double id = 0;
			// One GET_CONFIG request on the LOCALID channel, run with GoOne and read with
			// GetResult, bypassing the panel so that the device's own value is seen.
			LJUD.AddRequest(handle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, 0, 0, 0);
			LJUD.GoOne(handle);
			LJUD.GetResult(handle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID, ref id);
			return id;
		}

		static void SetLocalId(int handle, double id)
		{
			LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, id, 0, 0);
			LJUD.GoOne(handle);
			// GetResult only completes the request here; the value it reads back is not used.
			LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, ref id);
		}

		// ---------------------------------------------------------------- jobs

		[Fact]
		public void UsbRouteShowsTheUnitEditable_SerialNodeShowsItReadOnly()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(NewU3);
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					// Through the USB route the panel shows the serial, the versions with three
					// decimals and the HV label, and all six editing controls are enabled.
					Assert.Equal(NewU3, C<Label>(panel, "serNumLabel").Text);
					Assert.Equal(((int)u3.localid).ToString(), C<TextBox>(panel, "locIDBox").Text);
					Assert.Equal("1.460", C<Label>(panel, "fwLabel").Text);
					Assert.Equal("1.300", C<Label>(panel, "hwLabel").Text);
					Assert.Equal(String.Format("{0:f3}", u3.bootloaderversion), C<Label>(panel, "blLabel").Text);
					Assert.Equal("U3-HV - USB", C<Label>(panel, "U3Label").Text);
					foreach (string name in new[] { "locIDBox", "wValButton", "refButton", "resButton", "testButton", "defaultsbtn" })
						Assert.True(C<Control>(panel, name).Enabled, name);

					// Calling setDevice again with allowChange false keeps the values shown but
					// disables the same six controls and shows the hint in the message box.
					panel.setDevice(u3, false, "", false);
					Assert.Equal(NewU3, C<Label>(panel, "serNumLabel").Text);
					Assert.Equal("1.460", C<Label>(panel, "fwLabel").Text);
					foreach (string name in new[] { "locIDBox", "wValButton", "refButton", "resButton", "testButton", "defaultsbtn" })
						Assert.False(C<Control>(panel, name).Enabled, name);
					Assert.Contains("Select the USB connection type to make changes", C<RichTextBox>(panel, "mesRBox").Text);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void WriteValuesWritesTheConfirmedLocalIdAndShowsItReadBack()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(OldU3);
				double before = u3.localid;
				// Picks a value that differs from the current one, since an unchanged ID writes
				// nothing; with 42 stored it picks 43, otherwise 42.
				int wanted = before == 42 ? 43 : 42;
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						C<TextBox>(panel, "locIDBox").Text = wanted.ToString();
						Click(panel, "wValButton_Click");
						// The write first asks AcceptChanges, which Dialogs confirms, then reports
						// with ChangesMade; waiting on Made ensures the write is done before the
						// device is read.
						Assert.True(Ui.WaitFor(() => d.Made == 1), "no ChangesMade");
						Assert.Equal(1, d.Accepted);
						Assert.Empty(d.Errors);
					}
					// The new ID must be on the device, in the U3 object and in the box, as read
					// back.
					Assert.Equal(wanted, LocalId(u3.ljhandle));
					Assert.Equal(wanted, u3.localid);
					Assert.Equal(wanted.ToString(), C<TextBox>(panel, "locIDBox").Text);
				}
				finally
				{
					// Restores the unit's original ID whether or not the assertions passed.
					SetLocalId(u3.ljhandle, before);
					Close(panel);
				}
			});
		}

		[Fact]
		public void RefreshRereadsTheUnit_ResetResetsAndReopensIt()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(OldU3);
				double before = u3.localid;
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					int other = before == 77 ? 78 : 77;
					// Changed on the device without the panel, so only the refresh can bring the
					// new value into the box.
					SetLocalId(u3.ljhandle, other);
					Click(panel, "refButton_Click");
					Assert.Equal(other.ToString(), C<TextBox>(panel, "locIDBox").Text);
					SetLocalId(u3.ljhandle, before);

					using (Dialogs d = new Dialogs())
					{
						// Returns once the Reset window has reopened the unit and closed.
						Click(panel, "resButton_Click");
						// Dialogs pressed Reset in the reset window once and closed exactly one
						// BeenReset notice, with no error window.
						Assert.Equal(1, d.Reset);
						Assert.Equal(1, d.BeenReset);
						Assert.Empty(d.Errors);
					}
					// Rereading the unit after the reset must still give the same serial.
					u3.u3Config();
					Assert.Equal(320001001, (long)u3.serialnumber);
				}
				finally
				{
					SetLocalId(u3.ljhandle, before);
					Close(panel);
				}
			});
		}

		[Fact]
		public void TestWindowUpdatesItsInputsOutputsAndTimerCounters_ConfigAppliesTheChoice()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(NewU3);     // hw 1.30, high voltage: FIO0-3 analog only
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// This handler runs when the test window's config button, pressed further
						// down, opens the timer and counter dialog.
						d.Drive<U3ConfigTCForm>(tc =>
						{
							// one timer (FIRMCOUNTER, a readout) and counter 0, from pin 4
							C<NumericUpDown>(tc, "numTimerEnabled").Value = 1;
							C<ComboBox>(tc, "timerModeBox00").SelectedIndex = 5;
							C<CheckBox>(tc, "counterCB00").Checked = true;
							C<NumericUpDown>(tc, "pinOffset").Value = 4;
							Click(tc, "okButton_Click");
							// Sets OK as the dialog's result; Dialogs closes the form afterwards
							// if it is still open.
							tc.DialogResult = DialogResult.OK;
						});
						d.Drive<U3TestForm>(f =>
						{
							Label temp = C<Label>(f, "tempLabel");
							// Waiting for the temperature text shows the window's readings have
							// arrived before the voltages are checked.
							Assert.True(Ui.WaitFor(() => temp.Text == "25.0"), "temperature " + temp.Text);
							// AIN2 (1.0 V) and AIN3 (1.3 V) single-ended, then AIN3 against AIN2
							Assert.True(Near(C<Label>(f, "voltLabel02"), 1.0));
							Assert.True(Near(C<Label>(f, "voltLabel03"), 1.3));
							ComboBox neg3 = C<ComboBox>(f, "negChnlBox03");
							// Index 4 of this unit's negative-channel list must be AIN2; the next
							// assertion guards that mapping.
							neg3.SelectedIndex = 4;
							Assert.Equal("AIN2", neg3.Text);
							// Setting SelectedIndex in code does not raise
							// SelectionChangeCommitted, so the handler is called directly.
							Ui.Call(f, "negChnlBoxSelectionChangeCommitted", neg3, EventArgs.Empty);
							// 1.3 V against 1.0 V gives a differential reading of 0.3 V.
							Assert.True(Ui.WaitFor(() => Near(C<Label>(f, "voltLabel03"), 0.3)), C<Label>(f, "voltLabel03").Text);

							// EIO0 digital in reads its input level (high), then analog 2.8 V; FIO6
							// digital out high, then analog: it reads the level it drives; CIO0 out
							// high, CIO1 in (high)
							C<RadioButton>(f, "diRB08").Checked = true;
							// Cleared first, so its turning checked again proves the window read
							// the input.
							C<CheckBox>(f, "eioStateCB00").Checked = false;
							Assert.True(Ui.WaitFor(() => C<CheckBox>(f, "eioStateCB00").Checked), "EIO0 in");
							C<RadioButton>(f, "ainRB08").Checked = true;
							Assert.True(Ui.WaitFor(() => Near(C<Label>(f, "voltLabel08"), 2.8)), C<Label>(f, "voltLabel08").Text);
							C<RadioButton>(f, "doRB06").Checked = true;
							C<CheckBox>(f, "fioStateCB06").Checked = true;
							CheckBox cioDir = C<CheckBox>(f, "cioDirCB00");
							cioDir.Checked = true;
							// Setting Checked in code does not raise Click, so the direction
							// handler is invoked by hand.
							Ui.Call(f, "cioDirCBClick", cioDir, EventArgs.Empty);
							C<CheckBox>(f, "cioStateCB00").Checked = true;
							C<CheckBox>(f, "cioStateCB01").Checked = false;
							Assert.True(Ui.WaitFor(() => C<CheckBox>(f, "cioStateCB01").Checked), "CIO1 in");
							C<RadioButton>(f, "ainRB06").Checked = true;
							// Compared exactly: FIO6 driven high must read 3.300 in analog mode.
							Assert.True(Ui.WaitFor(() => C<Label>(f, "voltLabel06").Text == "3.300"), C<Label>(f, "voltLabel06").Text);
							Assert.True(C<CheckBox>(f, "cioStateCB00").Checked);
							C<NumericUpDown>(f, "dac00").Value = 2.5m;

							// Config: timer 0 and counter 0 take FIO4 and FIO5
							Click(f, "configTCButton_Click");
							// After config, timer 0 and counter 0 are active and, with pin offset
							// 4, FIO4 and FIO5 lose their analog option while FIO7 keeps it.
							Assert.True(C<NumericUpDown>(f, "timerVal00").Enabled);
							Assert.True(C<TextBox>(f, "counterVal00").Enabled);
							Assert.False(C<RadioButton>(f, "ainRB04").Enabled);
							Assert.False(C<RadioButton>(f, "ainRB05").Enabled);
							Assert.True(C<RadioButton>(f, "ainRB07").Enabled);
							// the counter counts up each second; its reset starts it again
							TextBox counter = C<TextBox>(f, "counterVal00");
							Assert.True(Ui.WaitFor(() => counter.Text != ""), "no counter reading");
							string first = counter.Text;
							// The counter must rise by more than one from its first reading,
							// showing that it keeps counting.
							Assert.True(Ui.WaitFor(() => counter.Text != first && uint.Parse(counter.Text) > uint.Parse(first) + 1), "counter " + counter.Text);
							C<CheckBox>(f, "counterResCB00").Checked = true;
							// After the reset the reading must fall back to 1.
							Assert.True(Ui.WaitFor(() => counter.Text == "1"), "counter " + counter.Text);
							C<CheckBox>(f, "timerResCB00").Checked = true;
							Ui.Pump(1500);
							// With the timer reset checked, the timer readout must be 0 after 1.5
							// s.
							Assert.Equal(0m, C<NumericUpDown>(f, "timerVal00").Value);
							// The search for rror catches both Error and error.
							Assert.DoesNotContain("rror", C<TextBox>(f, "errorBox").Text);
						});
						Click(panel, "testButton_Click");
						// Rethrows the first failure caught inside a drive handler, which Dialogs
						// held so that it could close the window.
						d.Check();
						Assert.Empty(d.Errors);
					}
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void ConfigDefaultsShowsWritesAndRestoresThePowerUpDefaultsAndWatchdog()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(NewU3);
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						d.Drive<U3DefaultsForm>(f =>
						{
							// the defaults shown are the device's
							byte[] block0 = Block(u3.ljhandle, 0);
							// Checks the window against raw block 0: bit 0x40 of byte 4 must match
							// iodir06, and bit 0x02 of byte 10 must match ioAnalog09.
							Assert.Equal((block0[4] & 0x40) != 0, C<CheckBox>(f, "iodir06").Checked);
							Assert.Equal((block0[10] & 0x02) != 0, C<CheckBox>(f, "ioAnalog09").Checked);

							Click(f, "wFValButton_Click");
							Assert.True(Ui.WaitFor(() => d.Made == 1), "factory values not written");
							// Snapshot of the factory values, used later to show that a second
							// factory write brings them back.
							string factory = Shown(f);

							C<CheckBox>(f, "iodir06").Checked = true;
							C<CheckBox>(f, "iostate06").Checked = true;
							C<CheckBox>(f, "ioAnalog09").Checked = !C<CheckBox>(f, "ioAnalog09").Checked;
							C<NumericUpDown>(f, "dac00").Value = 1.5m;
							C<CheckBox>(f, "enableWD").Checked = true;
							C<CheckBox>(f, "resetWD").Checked = true;
							C<NumericUpDown>(f, "timeoutWD").Value = 20;
							// Captured before the write; its equality with the line read
							// afterwards shows the written values are displayed unchanged.
							string written = Shown(f);
							Click(f, "wValButton_Click");
							Assert.True(Ui.WaitFor(() => d.Made == 2), "values not written");
							Assert.Equal(written, Shown(f));
							Assert.NotEqual(factory, written);

							Click(f, "wFValButton_Click");
							Assert.True(Ui.WaitFor(() => d.Made == 3), "factory values not written");
							Assert.Equal(factory, Shown(f));
						});
						// Returns once the defaults window has closed; the three writes must each
						// have asked one AcceptChanges.
						Click(panel, "defaultsbtn_Click");
						d.Check();
						Assert.Equal(3, d.Accepted);
						Assert.Empty(d.Errors);
					}
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void OnlineCheckTellsUpToDateOrNewer_LinksGoToTheBrowser()
		{
			Ui.Run(() =>
			{
				// One unit with current and one with older firmware, both shown with the online
				// check on.
				U3ConfigPanel current = Show(Open(NewU3), true, true);     // fw 1.46
				U3ConfigPanel older = Show(Open(OldU3), true, true);       // fw 1.10
				string log = Path.GetTempFileName();
				Environment.SetEnvironmentVariable("BROWSER_LOG", log);
				try
				{
					RichTextBox cur = C<RichTextBox>(current, "mesRBox");
					RichTextBox old = C<RichTextBox>(older, "mesRBox");
					// The online check finishes later, so both message boxes are polled rather
					// than read once.
					Assert.True(Ui.WaitFor(() => cur.Text == "Firmware is up to date."), cur.Text);
					Assert.True(Ui.WaitFor(() => old.Text.StartsWith("A newer firmware version is available online.")), old.Text);

					using (Dialogs d = new Dialogs())
					{
						// Each of the three link handlers is called once, and three log lines must
						// appear.
						Ui.Call(current, "quickstartLink_LinkClicked", null, null);
						Ui.Call(current, "datasheetLink_LinkClicked", null, null);
						Ui.Call(current, "softwareoptLink_LinkClicked", null, null);
						Assert.True(Ui.WaitFor(() => File.ReadAllLines(log).Length == 3));
						Assert.Empty(d.Errors);
					}
					// Sorted ordinally, so the comparison does not depend on the order in which
					// the lines arrive.
					Assert.Equal(new[] {
						"xdg-open: https://vendor.example/support/datasheets/u3",
						"xdg-open: https://vendor.example/support/quickstart/u3",
						"xdg-open: https://vendor.example/support/u3-software-options" },
						File.ReadAllLines(log).OrderBy(l => l, StringComparer.Ordinal));
				}
				finally
				{
					// Clears the variable, so later tests do not write into the deleted log.
					Environment.SetEnvironmentVariable("BROWSER_LOG", null);
					File.Delete(log);
					Close(current);
					Close(older);
				}
			});
		}

		// ---------------------------------------------------------------- rules

		[Theory]
		[InlineData("12a", "Invalid Local ID format")]
		[InlineData("256", "Invalid local ID value")]
		public void WriteValuesRejectsAMalformedOrOutOfRangeLocalIdAndWritesNothing(string text, string message)
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(OldU3);
				double before = u3.localid;
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// Driving ErrorForm takes it away from the error counting in Dialogs, so
						// the message is checked here and Errors stays empty.
						d.Drive<ErrorForm>(f => Assert.Contains(message, Texts(f)));
						C<TextBox>(panel, "locIDBox").Text = text;
						Click(panel, "wValButton_Click");
						d.Check();
						// Opened holds exactly one window titled Local ID Error; both 12a, which
						// is not a number, and 256, which is out of range, give that title.
						Assert.Equal(new[] { "Local ID Error" }, Ui.Opened.Where(f => f is ErrorForm).Select(f => f.Text));
						// Gives a confirmation window time to appear; none may, so Accepted and
						// Made stay 0.
						Ui.Pump(300);
						Assert.Equal(0, d.Accepted);
						Assert.Equal(0, d.Made);
					}
					// Both the device and the object keep the previous ID.
					Assert.Equal(before, LocalId(u3.ljhandle));
					Assert.Equal(before, u3.localid);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void WriteValuesWithTheLocalIdUnchangedAsksAndWritesNothing()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(OldU3);
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// The box still shows the current ID, so writing opens no window at all:
						// the host form is the only open one.
						Click(panel, "wValButton_Click");
						Ui.Pump(300);
						Assert.Empty(Ui.Opened.Where(f => f != panel.FindForm()));
					}
				}
				finally { Close(panel); }
			});
		}

		[Theory]
		[InlineData(OldU3)]     // hw 1.21, fw 1.10: ConfigU3 defaults, 8-bit DACs
		[InlineData(NewU3)]     // hw 1.30, fw 1.46: command 14 blocks, timers and counters
		public void DefaultsReadBackAsWrittenWhenTheWindowIsOpenedAgain(string serial)
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(serial);
				// Hardware 1.30 and above takes the new defaults path: 1.21 gives false, 1.30
				// gives true.
				bool newPath = u3.hardwareversion >= 1.3;
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					string written = null, reread = null;
					using (Dialogs d = new Dialogs())
					{
						d.Drive<U3DefaultsForm>(f =>
						{
							C<CheckBox>(f, "iodir07").Checked = true;
							C<CheckBox>(f, "iostate07").Checked = true;
							C<CheckBox>(f, "iodir10").Checked = true;
							C<CheckBox>(f, "iostate10").Checked = false;
							C<CheckBox>(f, "ioAnalog12").Checked = true;
							C<CheckBox>(f, "iodir17").Checked = true;
							C<CheckBox>(f, "iostate17").Checked = true;
							C<NumericUpDown>(f, "dac00").Value = 2.0m;
							C<NumericUpDown>(f, "dac01").Value = 1.0m;
							C<CheckBox>(f, "enableWD").Checked = true;
							C<CheckBox>(f, "setDIOWD").Checked = true;
							// Timer and counter controls are used only on the new path; the old
							// path sets its DAC1 enable box instead.
							if (newPath)
							{
								C<NumericUpDown>(f, "numTimerEnabled").Value = 1;
								C<ComboBox>(f, "timerModeBox00").SelectedIndex = 0;    // PWM16
								C<NumericUpDown>(f, "timerVal00").Value = 4660;
								C<CheckBox>(f, "counterCB01").Checked = true;
								C<ComboBox>(f, "timerCBBox").SelectedIndex = 4;
								C<NumericUpDown>(f, "timerCD").Value = 12;
							}
							else
								C<CheckBox>(f, "dacEnabled01").Checked = true;
							// Taken before writing; the window opened a second time must show the
							// same line.
							written = Shown(f);
							Click(f, "wValButton_Click");
							Assert.True(Ui.WaitFor(() => d.Made == 1), "values not written");
						});
						Click(panel, "defaultsbtn_Click");
						d.Check();

						// Second opening of the window: records what was stored, then writes
						// factory values so the unit is left at them.
						d.Drive<U3DefaultsForm>(f =>
						{
							reread = Shown(f);
							Click(f, "wFValButton_Click");
							Assert.True(Ui.WaitFor(() => d.Made == 2), "factory values not written");
						});
						Click(panel, "defaultsbtn_Click");
						d.Check();
						Assert.Empty(d.Errors);
					}
					Assert.Equal(written, reread);
					// The watchdog must read back 101 (enabled, no reset, set DIO on), with the
					// timeout box enabled.
					Assert.Matches(" wd 101 \\d+ editable", reread);     // the watchdog read back, its controls editable
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void BelowHardware130TheFirstPassReadsTheStoredVrefAndVreg()
		{
			Ui.Run(() =>
			{
				U3 u3 = Open(OldU3);     // hw 1.21
				double[] cal = new double[12];
				double n = 0;
				// Reads the calibration constants directly from the driver; element 10 is compared
				// with the DAC1 box and element 11 with the Vreg label.
				LJUD.eGet(u3.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref n, cal);
				U3ConfigPanel panel = Show(u3, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						d.Drive<U3TestForm>(f =>
						{
							// DAC1 starts off, so its box shows the stored Vref
							Label vreg = C<Label>(f, "vregSLabel");
							// Compared as text with three decimals, as the label shows it.
							Assert.True(Ui.WaitFor(() => vreg.Text == cal[11].ToString("F3")), "Vreg " + vreg.Text);
							// Both values are rounded to three decimals, since the box holds a
							// decimal and the constant a double.
							Assert.Equal(Math.Round(cal[10], 3), Math.Round((double)C<NumericUpDown>(f, "dac01").Value, 3));
							Assert.Equal("REF (Stored)", C<Label>(f, "dac01Label").Text);
						});
						Click(panel, "testButton_Click");
						d.Check();
					}
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void BelowHardware130WithDac1OnTheFirstAinEntryIsTheNegativeInput()
		{
			Ui.Run(() =>
			{
				U3ConfigPanel panel = Show(Open(OldU3), true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						d.Drive<U3TestForm>(f =>
						{
							// DAC1 on removes "Vref" and "0 - 3.6": the list is SE, AIN0, AIN1, ...
							C<CheckBox>(f, "dac01CB").Checked = true;
							ComboBox neg1 = C<ComboBox>(f, "negChnlBox01");
							// Polled, because the list is rebuilt only after the checkbox change.
							Assert.True(Ui.WaitFor(() => neg1.Items.Count == 17));
							neg1.SelectedIndex = 1;
							Assert.Equal("AIN0", neg1.Text);
							Ui.Call(f, "negChnlBoxSelectionChangeCommitted", neg1, EventArgs.Empty);
							// AIN1 0.7 V against AIN0 0.4 V
							Label ain1 = C<Label>(f, "voltLabel01");
							// 0.7 V against 0.4 V gives 0.3 V, which must be met within the 2 mV
							// of Near.
							Assert.True(Ui.WaitFor(() => Near(ain1, 0.3)), "AIN1-AIN0 " + ain1.Text);
						});
						Click(panel, "testButton_Click");
						d.Check();
					}
				}
				finally { Close(panel); }
			});
		}

		/// <summary>
		/// What the defaults window shows, as one line: per line "a" for analog, "-" for an input,
		/// or 0/1 for an output's state; the DACs (to 0.1 V: the old path stores 8-bit counts);
		/// the watchdog; on the new path the timers and counters.
		/// </summary>
		static string Shown(Form f)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < 20; i++)
			{
				CheckBox analog = i < 16 ? C<CheckBox>(f, "ioAnalog" + i.ToString("00")) : null;
				s.Append(analog != null && analog.Checked ? "a"
					: !C<CheckBox>(f, "iodir" + i.ToString("00")).Checked ? "-"
					: C<CheckBox>(f, "iostate" + i.ToString("00")).Checked ? "1" : "0");
			}
			// Invariant culture and one decimal, so DAC values stored as 8-bit counts on the old
			// path still compare equal after rounding.
			s.AppendFormat(CultureInfo.InvariantCulture, " dac {0:f1} {1:f1}",
				C<NumericUpDown>(f, "dac00").Value, C<NumericUpDown>(f, "dac01").Value);
			// Parts are added only for visible controls, so the line's layout depends on the path;
			// comparisons are made within one unit's path only.
			if (C<CheckBox>(f, "dacEnabled01").Visible)
				s.Append(C<CheckBox>(f, "dacEnabled01").Checked ? " on" : " off");
			if (C<GroupBox>(f, "wdGBox").Visible)
				s.AppendFormat(" wd {0}{1}{2} {3}{4}", C<CheckBox>(f, "enableWD").Checked ? 1 : 0,
					C<CheckBox>(f, "resetWD").Checked ? 1 : 0, C<CheckBox>(f, "setDIOWD").Checked ? 1 : 0,
					C<NumericUpDown>(f, "timeoutWD").Value, C<NumericUpDown>(f, "timeoutWD").Enabled ? " editable" : "");
			if (C<GroupBox>(f, "tcGroupBox").Visible)
			{
				int timers = (int)C<NumericUpDown>(f, "numTimerEnabled").Value;
				s.AppendFormat(" timers {0} counters {1}{2} offset {3} clock {4} div {5}", timers,
					C<CheckBox>(f, "counterCB00").Checked ? 1 : 0, C<CheckBox>(f, "counterCB01").Checked ? 1 : 0,
					C<NumericUpDown>(f, "pinOffset").Value, C<ComboBox>(f, "timerCBBox").SelectedIndex,
					C<NumericUpDown>(f, "timerCD").Value);
				for (int i = 0; i < timers; i++)
				{
					NumericUpDown value = C<NumericUpDown>(f, "timerVal" + i.ToString("00"));
					s.AppendFormat(" t{0} {1}", i, C<ComboBox>(f, "timerModeBox" + i.ToString("00")).Text);
					// A disabled value box is left out, so a timer mode without a value adds only
					// its name.
					if (value.Enabled)
						s.Append("=" + value.Value);
				}
			}
			return s.ToString();
		}

		/// <summary>A voltage label within 2 mV of the level expected.</summary>
		static bool Near(Label label, double volts)
		{
			double v;
			// Text that does not parse counts as not near; 1.001 against 1.0 passes and 1.003
			// fails.
			return double.TryParse(label.Text, out v) && Math.Abs(v - volts) < 0.002;
		}

		static byte[] Block(int handle, byte number)
		{
			byte[] block = new byte[32];
			// getBlock must return an empty string; the 32-byte buffer then holds the block for
			// the caller.
			Assert.Equal("", Defaults.getBlock(handle, number, block));
			return block;
		}

	}
}
