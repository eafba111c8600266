/*
 * UE9 configuration jobs are driven end to end through UE9ConfigPanel and the windows it opens,
 * against the two units named in the class summary. Each test opens a unit by USB or Ethernet,
 * shows the panel with setDevice, and presses buttons by their handler names. Dialogs catches the
 * message boxes and windows this raises, and Drive callbacks act on a window while it is open.
 * Every test that changes the unit restores the old value in a finally block, so later tests find
 * the unit as before. The rules section then checks field validation and the network-change reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LabJack.LabJackUD;
using Xunit;
using static MiraTix.Tests.Panels;

namespace MiraTix.Tests
{
	/// <summary>
	/// The UE9 jobs, through UE9ConfigPanel and the windows it opens, then the rules they
	/// rest on. Units (tests/devices.txt): 270001001 USB only, control firmware 1.97 (old defaults
	/// path); 270001002 Pro, USB and Ethernet at 127.0.0.1, control firmware 2.13 (new path).
	/// </summary>
	public class UE9Tests
	{
		const string OldUE9 = "270001001";
		const string NewUE9 = "270001002";
		const string NewUE9Ip = "127.0.0.1";
		const uint Loopback = 0x7F000001;

		/// <summary>Opens a UE9 the way ControlPanelApp's USBdev does.</summary>
		static UE9 OpenUsb(string serial)
		{
			UE9 ue9 = new UE9();
			// The handle is filled in by ref, and commConfig and controlConfig then read the unit
			// through it.
			LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.USB, serial, false, ref ue9.ljhandle);
			ue9.commConfig();
			ue9.controlConfig();
			// The usb flag is set only after both reads, marking which route the object was opened
			// by.
			ue9.usb = 1;
			return ue9;
		}

		/// <summary>Opens a UE9 the way ControlPanelApp's TCPdev does.</summary>
		static UE9 OpenTcp(string ip)
		{
			UE9 ue9 = new UE9();
			// Same sequence as OpenUsb, but opened over Ethernet by address, with eth set instead
			// of usb.
			LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.ETHERNET, ip, false, ref ue9.ljhandle);
			ue9.commConfig();
			ue9.controlConfig();
			ue9.eth = 1;
			return ue9;
		}

		/// <summary>Shows the panel in a window, as MainForm does, and selects the unit.</summary>
		static UE9ConfigPanel Show(UE9 ue9, bool allowChange, bool online)
		{
			Form host = new Form();
			host.ClientSize = new System.Drawing.Size(480, 400);
			UE9ConfigPanel panel = new UE9ConfigPanel();
			host.Controls.Add(panel);
			// The host is shown before setDevice, so the panel is already in a visible window when
			// it loads the unit.
			host.Show();
			panel.setDevice(ue9, allowChange, "", online);
			return panel;
		}

		static string Dotted(uint a)
		{
			return (a >> 24) + "." + ((a >> 16) & 255) + "." + ((a >> 8) & 255) + "." + (a & 255);
		}

		static void PutConfig(int handle, LJUD.CHANNEL channel, double value)
		{
			// A single request is queued, run with GoOne, and its result read back into value,
			// which is then discarded.
			LJUD.AddRequest(handle, LJUD.IO.PUT_CONFIG, channel, value, 0, 0);
			LJUD.GoOne(handle);
			LJUD.GetResult(handle, LJUD.IO.PUT_CONFIG, channel, ref value);
		}

		/// <summary>Sets the unit's IP back to 127.0.0.1 and restarts it there.</summary>
		static void RestoreIp(int handle)
		{
			PutConfig(handle, LJUD.CHANNEL.IP_ADDRESS, Loopback);
			// The IP is written first and the reset follows, so the unit comes back up at the
			// loopback address.
			LJUD.ResetLabJack(handle);
		}

		/// <summary>What a defaults window shows, read off its controls.</summary>
		class Shown
		{
			/// <summary>
			/// There are 23 lines, indexes 0 to 22, read from controls named iodir00 to iodir22 and
			/// iostate00 to iostate22.
			/// </summary>
			public bool[] Dirs = new bool[23], States = new bool[23];
			public double Dac0, Dac1;
			public bool Dac0On, Dac1On;
			public int Timers, Mode0, Clock, Divisor;
			public decimal Value0;
			public bool Counter1;
			public bool Watchdog, ResetComm, ResetControl, DioB, DioBState, WatchdogEditable;
			public int DioBLine;
			public decimal Timeout;

			public Shown(Form f)
			{
				for (int i = 0; i < 23; i++)
				{
					Dirs[i] = C<CheckBox>(f, "iodir" + i.ToString("00")).Checked;
					States[i] = C<CheckBox>(f, "iostate" + i.ToString("00")).Checked;
				}
				Dac0 = (double)C<NumericUpDown>(f, "dac00").Value;
				Dac1 = (double)C<NumericUpDown>(f, "dac01").Value;
				Dac0On = C<CheckBox>(f, "dacEnabled00").Checked;
				Dac1On = C<CheckBox>(f, "dacEnabled01").Checked;
				Timers = (int)C<NumericUpDown>(f, "numTimerEnabled").Value;
				Mode0 = C<ComboBox>(f, "timerModeBox00").SelectedIndex;
				Value0 = C<NumericUpDown>(f, "timerVal00").Value;
				Clock = C<ComboBox>(f, "timerCBBox").SelectedIndex;
				Divisor = (int)C<NumericUpDown>(f, "timerCD").Value;
				Counter1 = C<CheckBox>(f, "counterCB01").Checked;
				Watchdog = C<CheckBox>(f, "enableWD").Checked;
				ResetComm = C<CheckBox>(f, "resetComWD").Checked;
				ResetControl = C<CheckBox>(f, "resetConWD").Checked;
				DioB = C<CheckBox>(f, "setDIOBWD").Checked;
				DioBLine = C<ComboBox>(f, "dioBChanWD").SelectedIndex;
				DioBState = C<CheckBox>(f, "dioBStateWD").Checked;
				Timeout = C<NumericUpDown>(f, "timeoutWD").Value;
				// Counts as editable only when both the timeout box and the DIO B line box are
				// enabled.
				WatchdogEditable = C<NumericUpDown>(f, "timeoutWD").Enabled && C<ComboBox>(f, "dioBChanWD").Enabled;
			}
		}

		/// <summary>Opens Config. Defaults and returns what the window shows.</summary>
		static Shown OpenDefaults(UE9ConfigPanel panel)
		{
			Shown shown = null;
			using (Dialogs d = new Dialogs())
			{
				// The callback is registered before the click, so it is in place when the defaults
				// window opens; it only reads the controls.
				d.Drive<UE9DefaultsForm>(f => shown = new Shown(f));
				Click(panel, "defaultsbtn_Click");
				d.Check();
				Assert.Empty(d.Errors);
			}
			// shown stays null if the window never opened and the callback never ran.
			Assert.NotNull(shown);
			return shown;
		}

		/// <summary>Opens Config. Defaults, lets set change the window, presses the given write button
		/// and waits for the confirmation; returns what the window then shows.</summary>
		static Shown WriteDefaults(UE9ConfigPanel panel, Action<Form> set, string button)
		{
			Shown shown = null;
			using (Dialogs d = new Dialogs())
			{
				d.Drive<UE9DefaultsForm>(f =>
				{
					set(f);
					Click(f, button);
					// The window is read only after one ChangesMade has been seen, so it shows the
					// state after the write and not before it.
					Assert.True(Ui.WaitFor(() => d.Made == 1), "no ChangesMade");
					shown = new Shown(f);
				});
				Click(panel, "defaultsbtn_Click");
				d.Check();
				// Exactly one accepted confirmation is expected for the single write.
				Assert.Equal(1, d.Accepted);
				Assert.Empty(d.Errors);
			}
			return shown;
		}

		static void Line(Form f, int i, bool output, bool high)
		{
			C<CheckBox>(f, "iodir" + i.ToString("00")).Checked = output;
			C<CheckBox>(f, "iostate" + i.ToString("00")).Checked = high;
		}

		// ---------------------------------------------------------------- jobs

		[Fact]
		public void UsbRouteShowsTheSettingsEditable_SerialNodeShowsThemReadOnly()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(NewUE9);
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					// With allowChange true, every field must match the unit's own values.
					Assert.Equal(NewUE9, C<Label>(panel, "srnumlbl").Text);
					Assert.Equal(ue9.localid.ToString(), C<TextBox>(panel, "lidtb").Text);
					string[] ip = NewUE9Ip.Split('.');
					for (int i = 0; i < 4; i++)
					{
						Assert.Equal(ip[i], C<TextBox>(panel, "iptb" + (i + 1)).Text);
						// Octet i is taken by shifting 24 - 8i bits and masking to a byte; for i =
						// 2 the shift is 8, which gives the third octet.
						Assert.Equal(((ue9.subnet >> (24 - 8 * i)) & 255).ToString(), C<TextBox>(panel, "sn" + (i + 1)).Text);
						Assert.Equal(((ue9.gateway >> (24 - 8 * i)) & 255).ToString(), C<TextBox>(panel, "gw" + (i + 1)).Text);
					}
					Assert.Equal(ue9.porta.ToString(), C<TextBox>(panel, "patb").Text);
					Assert.Equal(ue9.portb.ToString(), C<TextBox>(panel, "pbtb").Text);
					Assert.Equal(ue9.dhcp == 1, C<CheckBox>(panel, "dhcb").Checked);
					Assert.Equal("1.100", C<Label>(panel, "hwverlbl").Text);
					// Firmware versions are shown with three decimals, so 1.56 appears as 1.560.
					Assert.Equal("1.560", C<Label>(panel, "cmfwlbl").Text);
					Assert.Equal("2.130", C<Label>(panel, "cntfwlbl").Text);
					Assert.Equal(String.Format("{0:F3}", ue9.blver), C<Label>(panel, "blfwlbl").Text);
					Assert.Equal("UE9 Pro", C<Label>(panel, "UE9Label").Text);
					string[] editable = { "lidtb", "patb", "pbtb", "dhcb", "chngbtn", "reloadbtn", "resetbtn", "defaultsbtn", "testbtn" };
					foreach (string name in editable)
						Assert.True(C<Control>(panel, name).Enabled, name);

					// The same unit is loaded again without allowChange, and the same controls
					// must now be disabled.
					panel.setDevice(ue9, false, "", false);
					Assert.Equal(NewUE9, C<Label>(panel, "srnumlbl").Text);
					Assert.Equal("2.130", C<Label>(panel, "cntfwlbl").Text);
					foreach (string name in editable)
						Assert.False(C<Control>(panel, name).Enabled, name);
					Assert.Contains("Select a valid TCP or USB connection type to make changes", C<RichTextBox>(panel, "mesRBox").Text);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void WriteValuesWritesTheConfirmedLocalIdAndShowsWhatTheUnitStored()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(OldUE9);
				int before = ue9.localid;
				// 42 is used unless the unit already holds 42, in which case 43 is used, so the
				// write is always a real change.
				int wanted = before == 42 ? 43 : 42;
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// Typed with a leading zero: the box then shows the number the unit stored.
						C<TextBox>(panel, "lidtb").Text = "0" + wanted;
						Click(panel, "writevalbtn_Click");
						Assert.True(Ui.WaitFor(() => d.Made == 1), "no ChangesMade");
						Assert.Equal(1, d.Accepted);
						// A local ID change alone must not reset the unit.
						Assert.Equal(0, d.Reset);
						Assert.Empty(d.Errors);
					}
					// A fresh open reads the stored value back from the unit rather than trusting
					// the panel's object.
					UE9 read = OpenUsb(OldUE9);
					Assert.Equal(wanted, read.localid);
					Assert.Equal(wanted, ue9.localid);
					Assert.Equal(wanted.ToString(), C<TextBox>(panel, "lidtb").Text);
				}
				finally
				{
					// The restore goes straight through the handle, bypassing the panel.
					PutConfig(ue9.ljhandle, LJUD.CHANNEL.LOCALID, before);
					Close(panel);
				}
			});
		}

		[Fact]
		public void RefreshRereadsTheUnit_ResetResetsAndReopensIt()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(OldUE9);
				int before = ue9.localid;
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					int other = before == 77 ? 78 : 77;
					// The local ID is changed behind the panel's back, so only a refresh can bring
					// the new value into the box.
					PutConfig(ue9.ljhandle, LJUD.CHANNEL.LOCALID, other);
					Click(panel, "refreshbtn_Click");
					Assert.Equal(other.ToString(), C<TextBox>(panel, "lidtb").Text);
					// The old value is restored before the reset, so the unit reopens with before.
					PutConfig(ue9.ljhandle, LJUD.CHANNEL.LOCALID, before);

					using (Dialogs d = new Dialogs())
					{
						// Returns once the Reset window has reset the unit, reopened it and closed.
						Click(panel, "resetbtn_Click");
						Assert.Equal(1, d.Reset);
						Assert.Equal(1, d.BeenReset);
						Assert.Empty(d.Errors);
					}
					// commConfig re-reads the communication settings through the handle after the
					// reset, confirming it still reaches the same unit.
					ue9.commConfig();
					Assert.Equal(270001001, (long)ue9.sernum);
					Assert.Equal(before, ue9.localid);
				}
				finally
				{
					PutConfig(ue9.ljhandle, LJUD.CHANNEL.LOCALID, before);
					Close(panel);
				}
			});
		}

		[Fact]
		public void AnInvalidWatchdogAsksForFactoryValues_WhichMakeItValid()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(OldUE9);
				// Watchdog config: reset-comm action on, timeout 0.
				byte[] wd = new byte[16], reply = new byte[8];
				wd[1] = 0xF8; wd[2] = 0x05; wd[3] = 0x09; wd[7] = 0x20;
				Checksum.extendedChecksum(ref wd, 16);
				double n = 16;
				// The 16 byte command goes out raw, and the 8 byte reply is read back and not
				// checked.
				LJUD.eGet(ue9.ljhandle, LJUD.IO.RAW_OUT, 0, ref n, wd);
				n = 8;
				LJUD.eGet(ue9.ljhandle, LJUD.IO.RAW_IN, 0, ref n, reply);

				UE9ConfigPanel panel = null;
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// The panel is shown inside the Dialogs scope because the error is raised
						// while setDevice loads the unit.
						panel = Show(ue9, true, false);
						Assert.True(Ui.WaitFor(() => d.Errors.Count == 1), "no error");
						Assert.Equal("Invalid Watchdog settings", d.Errors[0]);
						Assert.Contains("Write Factory Values", d.ErrorTexts[0]);
					}
					// Writing factory values with no other change is what clears the invalid
					// watchdog.
					WriteDefaults(panel, f => { }, "wFValButton_Click");
					using (Dialogs d = new Dialogs())
					{
						panel.setDevice(ue9, true, "", false);
						// After loading the unit again, 300 ms of pumping gives a late error time
						// to appear before none is asserted.
						Ui.Pump(300);
						Assert.Empty(d.Errors);
					}
				}
				finally
				{
					if (panel != null)
						Close(panel);
				}
			});
		}

		[Fact]
		public void TestWindowOverEthernetShowsInputsAndDrivesDacsAndLines()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenTcp(NewUE9Ip);
				int h = ue9.ljhandle;
				// Timers and counters on: the window's first pass turns them off.
				new TimerCounter(h, 9).timerCounterConfig(2, new bool[] { true, true }, 0);
				UE9ConfigPanel panel = Show(ue9, true, false);
				string[] volts = null;
				bool[] states = null;
				string error = null;
				bool updated = false;
				Thread pass = null;
				try
				{
					using (Dialogs d = new Dialogs())
					{
						d.Drive<UE9TestForm>(f =>
						{
							Label[] v = Ui.Get<Label[]>(f, "voltLabel");
							CheckBox[] dir = Ui.Get<CheckBox[]>(f, "dioDirCB");
							CheckBox[] st = Ui.Get<CheckBox[]>(f, "dioStateCB");
							// 14 analog labels and 23 digital lines are expected.
							Assert.Equal(14, v.Length);
							Assert.Equal(23, dir.Length);
							// Waits until every analog label has moved off 9999.000.
							Assert.True(Ui.WaitFor(() => v.All(l => l.Text != "9999.000")), "no analog readings");
							// FIO2 driven high, MIO1 (channel 21) driven low.
							dir[2].Checked = true;
							// Setting Checked in code raises no Click, so the click handler is
							// called by hand to apply the direction change.
							Ui.Call(f, "dioDirCBClick", dir[2], EventArgs.Empty);
							Assert.True(st[2].Enabled);
							st[2].Checked = true;
							dir[21].Checked = true;
							Ui.Call(f, "dioDirCBClick", dir[21], EventArgs.Empty);
							st[21].Checked = false;
							C<NumericUpDown>(f, "dac00").Value = 2.5m;
							C<NumericUpDown>(f, "dac01").Value = 1.25m;
							v[5].Text = "";
							updated = Ui.WaitFor(() => v[5].Text != "", 3000);
							// The extra 2.2 s lets later passes apply the new DAC and line
							// settings before the values are captured.
							Ui.Pump(2200);
							volts = v.Select(l => l.Text).ToArray();
							states = st.Select(c => c.Checked).ToArray();
							error = C<TextBox>(f, "errorBox").Text;
							// The update thread is captured so the test can wait for it to end
							// before using the unit itself.
							pass = Ui.Get<Thread>(f, "updateThread");
							Click(f, "exitButtonClick");
						});
						Click(panel, "testbtn_Click");
						d.Check();
						Assert.Empty(d.Errors);
					}
					Assert.True(updated, "the readings were not updated");
					Assert.DoesNotContain("error", error);
					// Up to 5 s is allowed for the window's thread to stop, so it and the reads
					// below do not share the unit.
					pass.Join(5000);

					// What the window showed is what the unit reads.
					for (int i = 0; i < 14; i++)
						LJUD.AddRequest(h, LJUD.IO.GET_AIN, i, 0, 0, 0);
					for (int i = 0; i < 23; i++)
						if (i != 2 && i != 21)
							LJUD.AddRequest(h, LJUD.IO.GET_DIGITAL_BIT, i, 0, 0, 0);
					LJUD.GoOne(h);
					double x = 0;
					for (int i = 0; i < 14; i++)
					{
						LJUD.GetResult(h, LJUD.IO.GET_AIN, (LJUD.CHANNEL)i, ref x);
						// A shown voltage passes if it is within 0.01 of what the unit reads.
						Assert.True(Math.Abs(double.Parse(volts[i]) - x) < 0.01, "AIN" + i + " shows " + volts[i] + ", reads " + x);
					}
					for (int i = 0; i < 23; i++)
					{
						if (i == 2 || i == 21)
							continue;
						LJUD.GetResult(h, LJUD.IO.GET_DIGITAL_BIT, (LJUD.CHANNEL)i, ref x);
						Assert.True(states[i] == (x != 0), "line " + i);
					}
					Assert.True(states[2]);
					Assert.False(states[21]);

					// The unit's present settings, saved as its power-up defaults and read back.
					double[] cal = new double[128];
					double junk = 0;
					LJUD.eGet(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref junk, cal);
					// An empty string from saveDefaultConfig, as from getBlock below, is the
					// success result the test expects.
					Assert.Equal("", Defaults.saveDefaultConfig(h, false));
					byte[] b0 = new byte[32], b2 = new byte[32];
					Assert.Equal("", Defaults.getBlock(h, 0, b0));
					Assert.Equal("", Defaults.getBlock(h, 2, b2));
					Assert.Equal(4, b0[4] & 4);                     // FIO2 output
					Assert.Equal(4, b0[5] & 4);                     // high
					Assert.Equal(2, b0[10] & 2);                    // MIO1 output
					Assert.Equal(0, b0[11] & 2);                    // low
					Assert.Equal(0, b0[17]);                        // no timers
					Assert.Equal(0, b0[18]);                        // no counters
					// The low byte plus the low four bits of the next byte times 256 give a 12 bit
					// value (0 to 4095); it must be within 2 counts of 2.5 used with two
					// calibration entries as slope and offset.
					Assert.True(Math.Abs(b2[16] + (b2[17] & 15) * 256 - (2.5 * cal[32] + cal[33])) <= 2);
					Assert.True(Math.Abs(b2[20] + (b2[21] & 15) * 256 - (1.25 * cal[34] + cal[35])) <= 2);
				}
				finally
				{
					// Whatever happens, the defaults are saved again with true and the pin
					// configuration is reset before the panel closes.
					Defaults.saveDefaultConfig(h, true);
					LJUD.ePut(h, LJUD.IO.PIN_CONFIGURATION_RESET, 0, 0, 0);
					Close(panel);
				}
			});
		}

		[Fact]
		public void ConfigDefaultsWritesAndShowsDefaultsAndWatchdog_FactoryRestoresThem_NewPath()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(NewUE9);
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					WriteDefaults(panel, f =>
					{
						// All 23 lines are first cleared, so only the three set next differ from
						// input.
						for (int i = 0; i < 23; i++)
							Line(f, i, false, false);
						Line(f, 10, true, true);       // EIO2 high
						Line(f, 17, true, false);      // CIO1 low
						Line(f, 22, true, true);       // MIO2 high
						C<NumericUpDown>(f, "dac00").Value = 2.5m;
						C<NumericUpDown>(f, "dac01").Value = 1.2m;
						C<NumericUpDown>(f, "numTimerEnabled").Value = 1;
						C<ComboBox>(f, "timerModeBox00").SelectedIndex = 1;     // PWM8
						C<NumericUpDown>(f, "timerVal00").Value = 4000;
						C<ComboBox>(f, "timerCBBox").SelectedIndex = 1;         // system clock
						C<NumericUpDown>(f, "timerCD").Value = 3;
						C<CheckBox>(f, "counterCB01").Checked = true;
						C<CheckBox>(f, "enableWD").Checked = true;
						C<CheckBox>(f, "resetComWD").Checked = true;
						C<CheckBox>(f, "setDIOBWD").Checked = true;
						C<ComboBox>(f, "dioBChanWD").SelectedIndex = 5;
						C<CheckBox>(f, "dioBStateWD").Checked = true;
						C<NumericUpDown>(f, "timeoutWD").Value = 30;
					}, "wValButton_Click");

					// the unit stores the watchdog actions reset comm (32) and DIO B (16)
					byte[] read = new byte[6], stored = new byte[16];
					read[1] = 0xF8; read[3] = 0x09;
					Checksum.extendedChecksum(ref read, 6);
					double n = 6;
					LJUD.eGet(ue9.ljhandle, LJUD.IO.RAW_OUT, 0, ref n, read);
					n = 16;
					LJUD.eGet(ue9.ljhandle, LJUD.IO.RAW_IN, 0, ref n, stored);
					// 0x30 is 48, the sum of the two actions named above, kept in byte 7 of the
					// reply.
					Assert.Equal(0x30, stored[7]);

					// The defaults window is opened again, so every value below is read back from
					// the unit, not taken from the window that wrote it.
					Shown s = OpenDefaults(panel);
					for (int i = 0; i < 23; i++)
						Assert.True(s.Dirs[i] == (i == 10 || i == 17 || i == 22), "direction of line " + i);
					Assert.True(s.States[10] && !s.States[17] && s.States[22]);
					Assert.True(Math.Abs(s.Dac0 - 2.5) < 0.01, "DAC0 " + s.Dac0);
					Assert.True(Math.Abs(s.Dac1 - 1.2) < 0.01, "DAC1 " + s.Dac1);
					Assert.Equal(1, s.Timers);
					Assert.Equal(1, s.Mode0);
					Assert.Equal(4000m, s.Value0);
					Assert.Equal(1, s.Clock);
					Assert.Equal(3, s.Divisor);
					Assert.True(s.Counter1);
					Assert.True(s.Watchdog && s.ResetComm && !s.ResetControl && s.DioB && s.DioBState && s.WatchdogEditable);
					Assert.Equal(5, s.DioBLine);
					Assert.Equal(30m, s.Timeout);

					// The window left after the factory write must already show the watchdog
					// fields as not editable.
					Assert.False(WriteDefaults(panel, f => { }, "wFValButton_Click").WatchdogEditable);
					s = OpenDefaults(panel);
					Assert.True(s.Dirs.All(b => !b));
					Assert.Equal(0, s.Timers);
					Assert.False(s.Counter1);
					Assert.True(s.Dac0 < 0.01 && s.Dac1 < 0.01);
					Assert.False(s.Watchdog);
					// After factory values every line is an input, timers, counter and watchdog
					// are off, the DACs are near 0, and the timeout shows 100.
					Assert.Equal(100m, s.Timeout);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void OnlineCheckComparesControlAndCommFirmware_LinksGoToTheBrowser()
		{
			Ui.Run(() =>
			{
				string log = Path.Combine(Path.GetTempPath(), "ue9-links-" + Guid.NewGuid().ToString("N"));
				// BROWSER_LOG tells the stub browser where to write one line per link it is asked
				// to open.
				Environment.SetEnvironmentVariable("BROWSER_LOG", log);
				string bin = StubsBin();
				if (bin != null)
					Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
				UE9ConfigPanel current = null, older = null;
				try
				{
					using (Dialogs d = new Dialogs())
					{
						current = Show(OpenUsb(NewUE9), true, true);     // control 2.13, comm 1.56
						// The two units differ only in control firmware, so only the older one is
						// told of a newer version.
						older = Show(OpenUsb(OldUE9), true, true);       // control 1.97, comm 1.56
						RichTextBox cur = C<RichTextBox>(current, "mesRBox");
						RichTextBox old = C<RichTextBox>(older, "mesRBox");
						Assert.True(Ui.WaitFor(() => cur.Text.Contains("Firmware is up to date.")), cur.Text);
						Assert.True(Ui.WaitFor(() => old.Text.Contains("A newer Control firmware version is available online")), old.Text);

						// Each link handler is called directly with an empty link argument, as a
						// click would call it.
						Ui.Call(current, "quickstartLink_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
						Ui.Call(current, "datasheetLink_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
						Ui.Call(current, "softwareoptLink_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
						string[] urls = { "https://vendor.example/support/quickstart/ue9", "https://vendor.example/support/datasheets/ue9",
							"https://vendor.example/support/ue9-software-options" };
						// Waits until all three links have each written their line.
						Assert.True(Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 3), "browser not started");
						// Each link starts its own browser process, so the lines may come in any order.
						Assert.Equal(urls.Select(u => "xdg-open: " + u).OrderBy(l => l), File.ReadAllLines(log).OrderBy(l => l));
						Assert.Empty(d.Errors);
					}
				}
				finally
				{
					// Only BROWSER_LOG is cleared here; the PATH change stays for the rest of the
					// run.
					Environment.SetEnvironmentVariable("BROWSER_LOG", null);
					if (current != null) Close(current);
					if (older != null) Close(older);
				}
			});
		}

		/// <summary>stubs/bin of this checkout, found above the test assembly, the working folder or
		/// the devices file.</summary>
		static string StubsBin()
		{
			// Start folders are tried in order (test assembly, working folder, then the folder of
			// the LJUD_DEVICES file if set), and each is walked up to the root.
			List<string> starts = new List<string> { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory };
			string devices = Environment.GetEnvironmentVariable("LJUD_DEVICES");
			if (!String.IsNullOrEmpty(devices))
				starts.Add(Path.GetDirectoryName(Path.GetFullPath(devices)));
			foreach (string start in starts)
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
					if (File.Exists(Path.Combine(dir.FullName, "stubs/bin/xdg-open")))
						return Path.Combine(dir.FullName, "stubs/bin");
			return null;
		}

		// ---------------------------------------------------------------- rules

		[Theory]
		[InlineData("lidtb", "x1", "Local ID Error", "Invalid Local ID format")]
		[InlineData("lidtb", "256", "Local ID Error", "Invalid local ID value")]
		[InlineData("patb", "port", "Port A Error", "Invalid Port A format")]
		[InlineData("patb", "65536", "Port A Error", "Invalid Port A value")]
		[InlineData("pbtb", "", "Port B Error", "Invalid Port B format")]
		[InlineData("pbtb", "-1", "Port B Error", "Invalid Port B value")]
		[InlineData("iptb2", "1a", "IP Address Error", "Invalid IP address format")]
		[InlineData("iptb4", "256", "IP Error", "Invalid IP address value")]
		[InlineData("gw1", "g", "Gateway Error", "Invalid gateway address format")]
		[InlineData("gw3", "300", "Gateway Error", "Invalid gateway address value")]
		[InlineData("sn4", "s", "Subnet Error", "Invalid subnet format")]
		[InlineData("sn1", "999", "Subnet Error", "Invalid subnet value")]
		public void EachBadFieldGivesItsOwnErrorAndNothingIsWritten(string box, string text, string title, string message)
		{
			// Twelve cases: one bad text per field, each of which must give one error with its own
			// title and message.
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(NewUE9);
				// before is taken before the panel is shown and edited, and is compared field by
				// field with a fresh read after the failed write.
				UE9 before = new UE9(ue9);
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					// A valid change elsewhere, so that only the bad field stops the write.
					C<TextBox>(panel, "lidtb").Text = (before.localid == 99 ? 98 : 99).ToString();
					C<TextBox>(panel, box).Text = text;
					using (Dialogs d = new Dialogs())
					{
						Click(panel, "writevalbtn_Click");
						Assert.True(Ui.WaitFor(() => d.Errors.Count == 1), "no error");
						// After the first error, 200 ms more of pumping would let a second error
						// in, which the exact match below rejects.
						Ui.Pump(200);
						Assert.Equal(new[] { title }, d.Errors);
						Assert.Contains(message, d.ErrorTexts[0]);
						Assert.Equal(0, d.Accepted);
						// Neither the confirmation nor ChangesMade may appear when validation
						// fails.
						Assert.Equal(0, d.Made);
					}
					UE9 after = OpenUsb(NewUE9);
					Assert.Equal(before.localid, after.localid);
					Assert.Equal(before.ip, after.ip);
					Assert.Equal(before.subnet, after.subnet);
					Assert.Equal(before.gateway, after.gateway);
					Assert.Equal(before.porta, after.porta);
					Assert.Equal(before.portb, after.portb);
					Assert.Equal(before.dhcp, after.dhcp);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void NetworkChangeResetsTheUnitAndReopensItAtItsNewAddress()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenTcp(NewUE9Ip);
				int h = ue9.ljhandle;
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						C<TextBox>(panel, "iptb4").Text = "2";
						Click(panel, "writevalbtn_Click");
						// Up to 30 s is allowed because the write is followed by a reset and a
						// reopen at the new address.
						Assert.True(Ui.WaitFor(() => d.Made == 1, 30000), "no ChangesMade");
						Assert.Equal(1, d.Accepted);
						Assert.Equal(1, d.Reset);
						Assert.Equal(1, d.BeenReset);
						Assert.Empty(d.Errors);
					}
					Assert.Equal(0x7F000002u, ue9.ip);
					Assert.Equal("2", C<TextBox>(panel, "iptb4").Text);
					// The unit now answers at the new address only, and the panel's handle reaches it.
					int again = 0;
					LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.ETHERNET, "127.0.0.2", false, ref again);
					// Opening at the new address must give back the handle the panel already
					// holds.
					Assert.Equal(ue9.ljhandle, again);
					Assert.Throws<LabJackUDException>(() => LJUD.OpenLabJack(LJUD.DEVICE.UE9, LJUD.CONNECTION.ETHERNET, NewUE9Ip, false, ref again));
					ue9.commConfig();
					Assert.Equal(270001002, (long)ue9.sernum);
				}
				finally
				{
					RestoreIp(ue9.ljhandle);
					Close(panel);
				}
				UE9 back = OpenTcp(NewUE9Ip);
				// The unit must answer at the loopback address again, reporting it as its IP.
				Assert.Equal(Loopback, back.ip);
			});
		}

		[Fact]
		public void OldPathDefaultsReadBackAsWritten()
		{
			Ui.Run(() =>
			{
				UE9 ue9 = OpenUsb(OldUE9);
				UE9ConfigPanel panel = Show(ue9, true, false);
				try
				{
					WriteDefaults(panel, f =>
					{
						// All lines are cleared first, so only FIO1, EIO1, CIO3 and MIO0 become
						// outputs.
						for (int i = 0; i < 23; i++)
							Line(f, i, false, false);
						Line(f, 1, true, true);        // FIO1 high
						Line(f, 9, true, false);       // EIO1 low
						Line(f, 19, true, true);       // CIO3 high
						Line(f, 20, true, true);       // MIO0 high
						C<NumericUpDown>(f, "dac00").Value = 1.5m;
						// DAC0 is enabled and DAC1 disabled, so the read-back can show the enable
						// flags are kept apart from the voltages.
						C<CheckBox>(f, "dacEnabled00").Checked = true;
						C<NumericUpDown>(f, "dac01").Value = 3.25m;
						C<CheckBox>(f, "dacEnabled01").Checked = false;
					}, "wValButton_Click");

					// The window is opened afresh, so the values come from what the old path
					// stored on the unit.
					Shown s = OpenDefaults(panel);
					for (int i = 0; i < 23; i++)
						Assert.True(s.Dirs[i] == (i == 1 || i == 9 || i == 19 || i == 20), "direction of line " + i);
					Assert.True(s.States[1] && !s.States[9] && s.States[19] && s.States[20]);
					Assert.True(Math.Abs(s.Dac0 - 1.5) < 0.01, "DAC0 " + s.Dac0);
					Assert.True(Math.Abs(s.Dac1 - 3.25) < 0.01, "DAC1 " + s.Dac1);
					Assert.True(s.Dac0On);
					Assert.False(s.Dac1On);
				}
				finally { Close(panel); }
			});
		}
	}
}
