/*
 * Drives the U6 configuration panel, the Test window and the timer/counter dialog against two
 * attached units, then checks the results by reading the unit directly through the LabJackUD
 * driver instead of trusting the panel's own readback. Each test opens units by serial, hosts a
 * U6ConfigPanel in a window of its own, sets named controls and calls event handlers by name, then
 * puts back what it changed (local ID, EIO1, DAC0, timers and counters) in a finally block. Dialog
 * handlers are registered before the click that opens their window. Present snapshots the unit's
 * state by saving it as power-up defaults, then restores the factory defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LabJack.LabJackUD;
using Xunit;
using static MiraTix.Tests.Panels;

namespace MiraTix.Tests
{
	/// <summary>
	/// The U6 jobs, through U6ConfigPanel and the windows it opens, then the
	/// rules they rest on. Units (tests/devices.txt): 360001001 U6 Pro, 360001002 U6, both hw 2.00,
	/// fw 1.43.
	/// </summary>
	public class U6Tests
	{
		const string U6Pro = "360001001";
		const string PlainU6 = "360001002";

		/// <summary>Opens a U6 the way ControlPanelApp's USBdev does.</summary>
		static U6 Open(string serial)
		{
			U6 u6 = new U6();
			// The last argument false means the serial string picks the unit, and ljhandle is
			// filled by reference; u6Config then loads the fields the tests read straight
			// afterwards, such as localid.
			LJUD.OpenLabJack(LJUD.DEVICE.U6, LJUD.CONNECTION.USB, serial, false, ref u6.ljhandle);
			u6.u6Config();
			return u6;
		}

		/// <summary>Shows the panel in a window, as MainForm does, and selects the unit.</summary>
		static U6ConfigPanel Show(U6 u6, bool online)
		{
			// Each call builds its own host form, so two panels can be shown at once, as in the
			// first test, and closed one by one.
			Form host = new Form();
			host.ClientSize = new System.Drawing.Size(480, 400);
			U6ConfigPanel panel = new U6ConfigPanel();
			host.Controls.Add(panel);
			host.Show();
			// The last argument is the online flag: only OnlineCheckTellsUpToDateOrNewer passes
			// true and expects a firmware message, while the other tests pass false.
			panel.setDevice(u6, true, "", online);
			return panel;
		}

		static double Get(int handle, LJUD.IO io, LJUD.CHANNEL channel)
		{
			// v starts at 0 and is filled by reference; the null array is for single-value reads.
			double v = 0;
			LJUD.eGet(handle, io, channel, ref v, (double[])null);
			return v;
		}

		static void SetLocalId(int handle, double id)
		{
			// The finally blocks use this to put back the local ID that was read when the unit was
			// opened.
			LJUD.ePut(handle, LJUD.IO.PUT_CONFIG, LJUD.CHANNEL.LOCALID, id, 0);
		}

		// ---------------------------------------------------------------- jobs

		[Fact]
		public void SelectingShowsTheUnit_WriteValuesWritesTheConfirmedLocalIdAndShowsItReadBack()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(U6Pro);
				double before = u6.localid;
				// Chooses a value different from the current one, so the write can be seen: 42
				// becomes 43, and anything else becomes 42.
				int wanted = before == 42 ? 43 : 42;
				// A plain U6 is shown alongside so the label check can tell the Pro from the plain
				// model.
				U6ConfigPanel plain = Show(Open(PlainU6), false);
				U6ConfigPanel panel = Show(u6, false);
				try
				{
					Assert.Equal("U6 - USB", C<Label>(plain, "U6Label").Text);
					Assert.Equal("U6 Pro - USB", C<Label>(panel, "U6Label").Text);
					Assert.Equal(U6Pro, C<Label>(panel, "serNumLabel").Text);
					Assert.Equal(((int)before).ToString(), C<TextBox>(panel, "locIDBox").Text);
					Assert.Equal(new[] { "1.430", "2.000", "0.900" },
						new[] { "fwLabel", "hwLabel", "blLabel" }.Select(n => C<Label>(panel, n).Text));
					foreach (string name in new[] { "locIDBox", "wValButton", "refButton", "resButton", "testButton", "defaultsbtn" })
						Assert.True(C<Control>(panel, name).Enabled, name);

					// A local ID write asks for confirmation and then reports completion; the test
					// expects one confirmation, one completion and no error window.
					using (Dialogs d = new Dialogs())
					{
						C<TextBox>(panel, "locIDBox").Text = wanted.ToString();
						Click(panel, "wValButton_Click");
						Assert.True(Ui.WaitFor(() => d.Made == 1), "no ChangesMade");
						Assert.Equal(1, d.Accepted);
						Assert.Empty(d.Errors);
					}
					// The write is checked in three places: on the unit itself, in the U6 object
					// and in the text box after the panel re-reads it.
					Assert.Equal(wanted, Get(u6.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID));
					Assert.Equal(wanted, u6.localid);
					Assert.Equal(wanted.ToString(), C<TextBox>(panel, "locIDBox").Text);
				}
				finally
				{
					SetLocalId(u6.ljhandle, before);
					Close(panel);
					Close(plain);
				}
			});
		}

		[Fact]
		public void RefreshRereadsTheUnit_ResetResetsAndReopensIt()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(PlainU6);
				double before = u6.localid;
				U6ConfigPanel panel = Show(u6, false);
				try
				{
					int other = before == 77 ? 78 : 77;
					// Changes the ID outside the panel, so Refresh can only show 77 or 78 if it
					// re-reads the unit instead of its cached U6.
					SetLocalId(u6.ljhandle, other);
					Click(panel, "refButton_Click");
					Assert.Equal(other.ToString(), C<TextBox>(panel, "locIDBox").Text);
					SetLocalId(u6.ljhandle, before);

					using (Dialogs d = new Dialogs())
					{
						// Returns once the Reset window has reopened the unit and closed.
						Click(panel, "resButton_Click");
						Assert.Equal(1, d.Reset);
						Assert.Equal(1, d.BeenReset);
						Assert.Empty(d.Errors);
					}
					// Re-reading through the same handle after the reset proves it still reaches
					// the plain unit, whose serial is 360001002.
					u6.u6Config();
					Assert.Equal(360001002, (long)u6.serialnumber);
				}
				finally
				{
					SetLocalId(u6.ljhandle, before);
					Close(panel);
				}
			});
		}

		[Fact]
		public void TestWindowUpdatesItsInputsOutputsAndTimerCounters_ConfigAppliesTheChoice()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(U6Pro);
				U6ConfigPanel panel = Show(u6, false);
				byte[][] present = null;
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// Registered before the Test window opens, because this dialog is opened
						// from inside the Test window by its Config button further down.
						d.Drive<U6ConfigTCForm>(tc =>
						{
							// timer 0 FIRMCOUNTER (a readout) and counter 0, from FIO2
							C<NumericUpDown>(tc, "numTimerEnabled").Value = 1;
							C<ComboBox>(tc, "timerModeBox00").SelectedIndex = 5;
							C<CheckBox>(tc, "counterCB00").Checked = true;
							C<NumericUpDown>(tc, "pinOffset").Value = 2;
							Click(tc, "okButton_Click");
							// Setting DialogResult closes the modal dialog with OK, so the Test
							// window applies the choice.
							tc.DialogResult = DialogResult.OK;
						});
						d.Drive<U6TestForm>(f =>
						{
							Label temp = C<Label>(f, "tempLabel");
							Assert.True(Ui.WaitFor(() => temp.Text == "25.0"), "temperature " + temp.Text);
							Assert.True(Ui.WaitFor(() => C<Label>(f, "voltLabel02").Text == "1.000"), "AIN2 " + C<Label>(f, "voltLabel02").Text);
							Assert.Equal("0.700", C<Label>(f, "voltLabel13").Text);

							// EIO1 an output driven high; CIO1 an input showing its pulled-up level
							CheckBox eio1 = C<CheckBox>(f, "ioStateCB09");
							// Lines are numbered FIO 0-7, EIO 8-15 and CIO 16-19, so box 09 is
							// EIO1 and box 17 is CIO1.
							Assert.True(Ui.WaitFor(() => C<CheckBox>(f, "ioStateCB17").Checked));
							// The state box stays disabled while its line is an input and is
							// enabled once the direction box makes the line an output.
							Assert.False(eio1.Enabled);
							C<CheckBox>(f, "ioDirCB09").Checked = true;
							Assert.True(eio1.Enabled);
							eio1.Checked = true;
							C<NumericUpDown>(f, "dac00").Value = 2.5m;
							Ui.Pump(2500);
							// Taken after the window has had time to send EIO1 and DAC0 to the
							// unit; the bytes are checked after the dialogs close.
							present = Present(u6.ljhandle);

							// Config: timer 0 and counter 0 take FIO2 and FIO3
							Click(f, "configTCButton_Click");
							Assert.True(C<NumericUpDown>(f, "timerVal00").Enabled);
							Assert.False(C<NumericUpDown>(f, "timerVal01").Enabled);
							Assert.True(C<TextBox>(f, "counterVal00").Enabled);
							Assert.False(C<TextBox>(f, "counterVal01").Enabled);
							// With pin offset 2, timer 0 and counter 0 take FIO2 and FIO3, so only
							// their direction boxes are disabled, while FIO1 and FIO4 stay free.
							Assert.Equal(new[] { true, false, false, true },
								new[] { 1, 2, 3, 4 }.Select(i => C<CheckBox>(f, "ioDirCB" + i.ToString("00")).Enabled));

							// the counter counts up each second from its reset
							TextBox counter = C<TextBox>(f, "counterVal00");
							Assert.True(Ui.WaitFor(() => counter.Text != ""), "no counter reading");
							C<CheckBox>(f, "counterResCB00").Checked = true;
							Assert.True(Ui.WaitFor(() => counter.Text == "1"), "counter " + counter.Text);
							Assert.True(Ui.WaitFor(() => counter.Text == "3"), "counter " + counter.Text);

							// the timer shows its reading; its reset zeroes it
							NumericUpDown timer = C<NumericUpDown>(f, "timerVal00");
							// Written straight through the driver, so the box can only show 1234
							// if the window reads the timer back from the unit.
							LJUD.ePut(u6.ljhandle, LJUD.IO.PUT_TIMER_VALUE, (LJUD.CHANNEL)0, 1234, 0);
							Assert.True(Ui.WaitFor(() => timer.Value == 1234), "timer " + timer.Value);
							C<CheckBox>(f, "timerResCB00").Checked = true;
							Assert.True(Ui.WaitFor(() => timer.Value == 0), "timer " + timer.Value);

							TextBox errors = C<TextBox>(f, "errorBox");
							Assert.True(Ui.WaitFor(() => errors.Text == ""), errors.Text);
						});
						Click(panel, "testButton_Click");
						d.Check();
						Assert.Empty(d.Errors);
					}
					// Block 0 holds EIO directions in byte 8, EIO states in byte 9 and CIO
					// directions in byte 12; mask 2 is bit 1, so EIO1 is an output driven high and
					// CIO1 is still an input.
					Assert.Equal(new[] { 2, 2, 0 }, new[] { present[0][8] & 2, present[0][9] & 2, present[0][12] & 2 });
					double[] cal = new double[40];
					double n = 0;
					LJUD.eGet(u6.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref n, cal);
					// DAC0's raw value is stored little-endian in bytes 16-17 of block 2;
					// subtracting cal[17] and dividing by cal[16] gives volts, which must be 2.5 V
					// within 1 mV.
					Assert.InRange((present[1][16] + present[1][17] * 256 - cal[17]) / cal[16], 2.499, 2.501);
				}
				finally
				{
					Close(panel);
					// EIO1 an input again, DAC0 at 0 V, timers and counters off
					Get(u6.ljhandle, LJUD.IO.GET_DIGITAL_BIT, (LJUD.CHANNEL)9);
					LJUD.ePut(u6.ljhandle, LJUD.IO.PUT_DAC, 0, 0, 0);
					// Zero timers and both counter flags false, matching the comment above, so the
					// next test starts with every line free.
					new TimerCounter(u6.ljhandle, 6).timerCounterConfig(0, new bool[] { false, false }, 0);
				}
			});
		}

		[Fact]
		public void OnlineCheckTellsUpToDateOrNewer()
		{
			Ui.Run(() =>
			{
				U6 older = Open(PlainU6);
				// Only the U6 object is changed, not the unit, so the panel compares 1.40 with the
				// online version.
				older.firmwareversion = 1.40;     // as a unit with older firmware reports it; online: 1.43
				U6ConfigPanel current = Show(Open(U6Pro), true);
				U6ConfigPanel old = Show(older, true);
				try
				{
					RichTextBox cur = C<RichTextBox>(current, "mesRBox");
					RichTextBox outdated = C<RichTextBox>(old, "mesRBox");
					Assert.True(Ui.WaitFor(() => cur.Text == "Firmware is up to date."), cur.Text);
					Assert.True(Ui.WaitFor(() => outdated.Text.StartsWith("A newer firmware version is available online.")), outdated.Text);
				}
				finally
				{
					Close(current);
					Close(old);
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
				U6 u6 = Open(PlainU6);
				double before = u6.localid;
				U6ConfigPanel panel = Show(u6, false);
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// "12a" fails parsing and gives the format message; "256" parses but is
						// out of range and gives the value message.
						C<TextBox>(panel, "locIDBox").Text = text;
						Click(panel, "wValButton_Click");
						Assert.True(Ui.WaitFor(() => d.Errors.Count > 0), "no error shown");
						Ui.Pump(300);
						// Exactly one error window, titled Local ID Error, and no completion
						// notice means the write never went ahead.
						Assert.Equal("Local ID Error", Assert.Single(d.Errors));
						Assert.Contains(message, d.ErrorTexts[0]);
						Assert.Equal(0, d.Made);
					}
					// Both the unit and the U6 object still hold the starting ID.
					Assert.Equal(before, Get(u6.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.LOCALID));
					Assert.Equal(before, u6.localid);
				}
				finally { Close(panel); }
			});
		}

		[Fact]
		public void TheConfigDialogsChoiceIsHandedBackToTheTestWindowAndApplied()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(PlainU6);
				// Opened directly, without the panel, so only the Test window and its dialog take
				// part.
				U6TestForm form = new U6TestForm(u6);
				form.Show();
				try
				{
					using (Dialogs d = new Dialogs())
					{
						// two timers from FIO3, PWM16 at 1000 and RISINGEDGES32, and counter 1, on
						// 4 MHz / 10
						d.Drive<U6ConfigTCForm>(tc =>
						{
							C<NumericUpDown>(tc, "numTimerEnabled").Value = 2;
							ComboBox mode0 = C<ComboBox>(tc, "timerModeBox00");
							mode0.SelectedIndex = 0;
							// Setting SelectedIndex in code does not raise
							// SelectionChangeCommitted, so the handler that reacts to a mode
							// choice is called by hand.
							Ui.Call(tc, "timerModeBox_SelectionChangeCommitted", mode0, EventArgs.Empty);
							C<NumericUpDown>(tc, "timerVal00").Value = 1000;
							C<ComboBox>(tc, "timerModeBox01").SelectedIndex = 2;
							C<CheckBox>(tc, "counterCB01").Checked = true;
							C<NumericUpDown>(tc, "pinOffset").Value = 3;
							C<ComboBox>(tc, "timerBCBox").SelectedIndex = 4;
							C<NumericUpDown>(tc, "timerCD").Value = 10;
							Click(tc, "okButton_Click");
							tc.DialogResult = DialogResult.OK;
						});
						Click(form, "configTCButton_Click");
						d.Check();

						int h = u6.ljhandle;
						// These values are read from the driver and not from the window: 2 timers,
						// offset 3, the clock base, divisor 10 and timer 0's PWM value of 1000.
						Assert.Equal(new double[] { 2, 3, 24, 10, 1000 }, new[] {
							Get(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.NUMBER_TIMERS_ENABLED),
							Get(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.TIMER_COUNTER_PIN_OFFSET),
							Get(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_BASE),
							Get(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.TIMER_CLOCK_DIVISOR),
							Get(h, LJUD.IO.GET_TIMER, 0) });

						// PWM16 is written from the window, RISINGEDGES32 read and scaled; the
						// timers and counter take FIO3-5
						NumericUpDown pwm = C<NumericUpDown>(form, "timerVal00");
						Assert.False(pwm.ReadOnly);
						Assert.Equal(1000, pwm.Value);
						Assert.True(C<NumericUpDown>(form, "timerVal01").ReadOnly);
						Assert.False(C<NumericUpDown>(form, "timerVal02").Enabled);
						Assert.Equal(new[] { false, true }, new[] { "counterVal00", "counterVal01" }.Select(n => C<TextBox>(form, n).Enabled));
						// Timers on FIO3 and FIO4 and counter 1 on FIO5 leave only FIO2 and FIO6
						// with enabled direction boxes.
						Assert.Equal(new[] { true, false, false, false, true },
							new[] { 2, 3, 4, 5, 6 }.Select(i => C<CheckBox>(form, "ioDirCB" + i.ToString("00")).Enabled));
						pwm.Value = 2000;
						Assert.True(Ui.WaitFor(() => Get(h, LJUD.IO.GET_TIMER, 0) == 2000), "PWM value not written");
						// 4 MHz divided by 10 gives 400 kHz, and 40 ticks divided by 400000 per
						// second is 0.0001 s, which the window shows as "0.000100 sec.".
						LJUD.ePut(h, LJUD.IO.PUT_TIMER_VALUE, (LJUD.CHANNEL)1, 40, 0);     // 40 ticks of 400 kHz
						TextBox scaled = C<TextBox>(form, "timerScaled01");
						Assert.True(Ui.WaitFor(() => scaled.Text == "0.000100 sec."), scaled.Text);

						// the dialog opens again with the choice and the value typed since
						string shown = null;
						// This shows 2000 rather than 1000 because the window passes its current
						// timer values to the dialog.
						d.Drive<U6ConfigTCForm>(tc => shown = String.Join(" ",
							C<NumericUpDown>(tc, "numTimerEnabled").Value, C<ComboBox>(tc, "timerModeBox00").Text,
							C<NumericUpDown>(tc, "timerVal00").Value, C<ComboBox>(tc, "timerModeBox01").Text,
							C<CheckBox>(tc, "counterCB00").Checked, C<CheckBox>(tc, "counterCB01").Checked,
							C<NumericUpDown>(tc, "pinOffset").Value, C<ComboBox>(tc, "timerBCBox").SelectedIndex,
							C<NumericUpDown>(tc, "timerCD").Value));
						Click(form, "configTCButton_Click");
						d.Check();
						Assert.Equal("2 PWM16 2000 RISINGEDGES32 False True 3 4 10", shown);

						// a choice that does not reach the unit is reported and the old one kept
						d.Drive<U6ConfigTCForm>(tc =>
						{
							C<NumericUpDown>(tc, "numTimerEnabled").Value = 0;
							// A new U6 carries a handle the driver does not know, so applying zero
							// timers fails; the window must keep PWM enabled and FIO3 taken, and
							// the unit must still report 2 timers.
							tc.u6 = new U6();     // a handle the driver does not know
							Click(tc, "okButton_Click");
							tc.DialogResult = DialogResult.OK;
						});
						Click(form, "configTCButton_Click");
						d.Check();
						Assert.StartsWith("Timer/Counter Config error", C<TextBox>(form, "errorBox").Text);
						Assert.True(pwm.Enabled);
						Assert.False(C<CheckBox>(form, "ioDirCB03").Enabled);
						Assert.Equal(2, Get(h, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.NUMBER_TIMERS_ENABLED));
					}
				}
				finally
				{
					form.Close();
					new TimerCounter(u6.ljhandle, 6).timerCounterConfig(0, new bool[] { false, false }, 0);
				}
			});
		}

		/// <summary>
		/// What the unit has at present, as the power-up default blocks 0 and 2 it saves from it;
		/// the factory defaults are put back after.
		/// </summary>
		static byte[][] Present(int handle)
		{
			// blocks[1] holds block 2, so callers read DAC0 from present[1] and not from
			// present[2].
			byte[][] blocks = { new byte[32], new byte[32] };
			try
			{
				// Saving with false stores the present state as power-up defaults so it can be
				// read back as blocks; the finally block then writes the factory defaults back.
				Assert.Equal("", Defaults.saveDefaultConfig(handle, false));
				Assert.Equal("", Defaults.getBlock(handle, 0, blocks[0]));
				Assert.Equal("", Defaults.getBlock(handle, 2, blocks[1]));
			}
			finally { Defaults.saveDefaultConfig(handle, true); }
			return blocks;
		}
	}
}
