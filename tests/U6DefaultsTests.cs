using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using LabJack.LabJackUD;
using Xunit;
using static MiraTix.Tests.Panels;

namespace MiraTix.Tests
{
	/// <summary>
	/// U6ConfigPanel's "Config. Defaults" opens U6DefaultsForm, then the rules
	/// it rests on. Units (tests/devices.txt): 360001001 U6 Pro, 360001002 U6. The writing tests
	/// use the plain U6 and put it back as it starts (Restore).
	/// </summary>
	public class U6DefaultsTests
	{
		const string U6Pro = "360001001";
		const string PlainU6 = "360001002";

		/// <summary>Opens a U6 the way ControlPanelApp's USBdev does.</summary>
		static U6 Open(string serial)
		{
			U6 u6 = new U6();
			LJUD.OpenLabJack(LJUD.DEVICE.U6, LJUD.CONNECTION.USB, serial, false, ref u6.ljhandle);
			u6.u6Config();
			return u6;
		}

		/// <summary>Shows the panel in a window, as MainForm does, and selects the unit.</summary>
		static U6ConfigPanel Show(U6 u6)
		{
			Form host = new Form();
			host.ClientSize = new System.Drawing.Size(480, 400);
			U6ConfigPanel panel = new U6ConfigPanel();
			host.Controls.Add(panel);
			host.Show();
			panel.setDevice(u6, true, "", false);
			return panel;
		}

		static byte[] Block(int handle, byte number)
		{
			byte[] block = new byte[32];
			Assert.Equal("", Defaults.getBlock(handle, number, block));
			return block;
		}

		/// <summary>
		/// Puts the unit back as it starts: factory power-up defaults, lines inputs, timers and
		/// counters off, factory clock, DACs 0 V.
		/// </summary>
		static void Restore(int handle)
		{
			Defaults.saveDefaultConfig(handle, true);
			LJUD.ePut(handle, LJUD.IO.PIN_CONFIGURATION_RESET, 0, 0, 0);
			LJUD.ePut(handle, LJUD.IO.PUT_DAC, 0, 0, 0);
			LJUD.ePut(handle, LJUD.IO.PUT_DAC, (LJUD.CHANNEL)1, 0, 0);
		}

		/// <summary>
		/// What the form shows, as one line: per line "-" for an input or 0/1 for an output's
		/// state, the DACs, then # timers, counters, pin offset, clock, divisor and each enabled
		/// timer's mode (with its value when the mode takes one).
		/// </summary>
		static string Shown(Form f)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < 20; i++)
				s.Append(!C<CheckBox>(f, "iodir" + i.ToString("00")).Checked ? "-"
					: C<CheckBox>(f, "iostate" + i.ToString("00")).Checked ? "1" : "0");
			s.AppendFormat(" dac {0:f3} {1:f3}", C<NumericUpDown>(f, "dac00").Value, C<NumericUpDown>(f, "dac01").Value);
			int timers = (int)C<NumericUpDown>(f, "numTimerEnabled").Value;
			s.AppendFormat(" timers {0} counters {1}{2} offset {3} clock {4} div {5}", timers,
				C<CheckBox>(f, "counterCB00").Checked ? 1 : 0, C<CheckBox>(f, "counterCB01").Checked ? 1 : 0,
				C<NumericUpDown>(f, "pinOffset").Value, C<ComboBox>(f, "timerCBBox").SelectedIndex,
				C<NumericUpDown>(f, "timerCD").Value);
			for (int i = 0; i < timers; i++)
			{
				NumericUpDown value = C<NumericUpDown>(f, "timerVal" + i.ToString("00"));
				s.AppendFormat(" t{0} {1}", i, C<ComboBox>(f, "timerModeBox" + i.ToString("00")).Text);
				if (value.Enabled)
					s.Append("=" + value.Value);
			}
			return s.ToString();
		}

		/// <summary>
		/// The settings written in these tests: FIO0 high, FIO1 low, EIO0 high, EIO7 low, CIO1 and
		/// CIO3 high as outputs, the rest inputs; DAC0 1.25 V, DAC1 3.5 V; three timers from FIO2
		/// (PWM16 1000, FREQOUT 12, SYSTIMERHIGH) and counter 1 on the 4 MHz/divisor clock, divisor 10.
		/// </summary>
		static void Edit(Form f)
		{
			Dictionary<int, bool> outputs = new Dictionary<int, bool> {
				{ 0, true }, { 1, false }, { 8, true }, { 15, false }, { 17, true }, { 19, true } };
			for (int i = 0; i < 20; i++)
			{
				C<CheckBox>(f, "iodir" + i.ToString("00")).Checked = outputs.ContainsKey(i);
				C<CheckBox>(f, "iostate" + i.ToString("00")).Checked = outputs.ContainsKey(i) && outputs[i];
			}
			C<NumericUpDown>(f, "dac00").Value = 1.25m;
			C<NumericUpDown>(f, "dac01").Value = 3.5m;
			C<NumericUpDown>(f, "numTimerEnabled").Value = 3;
			C<NumericUpDown>(f, "pinOffset").Value = 2;
			C<ComboBox>(f, "timerCBBox").SelectedIndex = 4;
			C<NumericUpDown>(f, "timerCD").Value = 10;
			C<CheckBox>(f, "counterCB01").Checked = true;
			C<ComboBox>(f, "timerModeBox00").SelectedIndex = 0;
			C<NumericUpDown>(f, "timerVal00").Value = 1000;
			C<ComboBox>(f, "timerModeBox01").SelectedIndex = 7;
			C<NumericUpDown>(f, "timerVal01").Value = 12;
			C<ComboBox>(f, "timerModeBox02").SelectedIndex = 10;
		}

		/// <summary>
		/// Clicks a write button of the open form, confirms AcceptChanges and waits for the
		/// ChangesMade that follows the re-read.
		/// </summary>
		static void Write(U6DefaultsForm form, string handler)
		{
			int accepted = 0, made = 0;
			using (Ui.Answer(f =>
			{
				if (f is AcceptChanges) { ((AcceptChanges)f).change = true; accepted++; f.Close(); return true; }
				if (f is ChangesMade) { made++; f.Close(); return true; }
				return false;
			}))
			{
				Ui.Call(form, handler, null, EventArgs.Empty);
				Assert.True(Ui.WaitFor(() => made == 1 || form.IsDisposed), "no ChangesMade");
			}
			Assert.Equal(1, accepted);
			Assert.Equal("", form.error);
		}

		// ---------------------------------------------------------------- job

		[Fact]
		public void ConfigDefaultsOpensTheDefaultsWindowShowingThePowerUpDefaults()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(U6Pro);
				U6ConfigPanel panel = Show(u6);
				string shown = null, error = null;
				Exception failure = null;
				List<string> errors = new List<string>();
				try
				{
					using (Ui.Answer(f =>
					{
						if (f is U6DefaultsForm)
						{
							try { shown = Shown(f); error = ((U6DefaultsForm)f).error; }
							catch (Exception e) { failure = e; }
							f.Close();
							return true;
						}
						if (f is ErrorForm) { errors.Add(f.Text); f.Close(); return true; }
						return false;
					}))
						Ui.Call(panel, "defaultsbtn_Click", null, EventArgs.Empty);
				}
				finally { panel.FindForm().Close(); }

				Assert.Null(failure);
				Assert.Empty(errors);
				Assert.Equal("", error);
				byte[] b0 = Block(u6.ljhandle, 0), b1 = Block(u6.ljhandle, 1);
				StringBuilder lines = new StringBuilder();
				for (int i = 0; i < 20; i++)
				{
					int dirs = i < 8 ? b0[4] : i < 16 ? b0[8] : b0[12], states = i < 8 ? b0[5] : i < 16 ? b0[9] : b0[13];
					lines.Append((dirs >> (i % 8) & 1) == 0 ? "-" : (states >> (i % 8) & 1).ToString());
				}
				Assert.StartsWith(lines.ToString(), shown);
				Assert.Contains(String.Format(" timers {0} counters {1}{2} offset {3} clock {4} div {5}",
					b0[17], b0[18] & 1, b0[18] >> 1 & 1, b0[19], b1[0], b1[1]), shown);
			});
		}

		// ---------------------------------------------------------------- rules

		[Fact]
		public void WriteValuesSavesTheEditedSettingsAsDefaultsAndShowsThemReadBack()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(PlainU6);
				U6DefaultsForm form = new U6DefaultsForm(u6);
				try
				{
					Assert.Equal("", form.error);
					form.Show();
					Edit(form);
					string edited = Shown(form);
					Write(form, "wValButton_Click");
					Assert.Equal(edited, Shown(form));

					byte[] b0 = Block(u6.ljhandle, 0), b1 = Block(u6.ljhandle, 1), b2 = Block(u6.ljhandle, 2);
					Assert.Equal(new byte[] { 0x03, 0x01 }, new[] { b0[4], b0[5] });
					Assert.Equal(new byte[] { 0x81, 0x01 }, new[] { b0[8], b0[9] });
					Assert.Equal(new byte[] { 0x0A, 0x0A }, new[] { (byte)(b0[12] & 0x0F), (byte)(b0[13] & 0x0F) });
					Assert.Equal(new byte[] { 3, 2, 2 }, new[] { b0[17], b0[18], b0[19] });
					Assert.Equal(new byte[] { 4, 10 }, new[] { b1[0], b1[1] });
					Assert.Equal(new byte[] { 0, 1000 & 0xFF, 1000 >> 8, 7, 12, 0, 11 }, new[] {
						b1[16], b1[17], b1[18], b1[20], b1[21], b1[22], b1[24] });
					double[] cal = new double[40];
					double junk = 0;
					LJUD.eGet(u6.ljhandle, LJUD.IO.GET_CONFIG, LJUD.CHANNEL.CAL_CONSTANTS, ref junk, cal);
					Assert.InRange((b2[16] + b2[17] * 256 - cal[17]) / cal[16], 1.249, 1.251);
					Assert.InRange((b2[20] + b2[21] * 256 - cal[19]) / cal[18], 3.499, 3.501);

					// A window opened afterwards shows them too.
					U6DefaultsForm again = new U6DefaultsForm(u6);
					Assert.Equal(edited, Shown(again));
					again.Dispose();
				}
				finally
				{
					form.Close();
					Restore(u6.ljhandle);
				}
			});
		}

		[Fact]
		public void WriteFactoryValuesRestoresTheFactoryDefaults()
		{
			Ui.Run(() =>
			{
				U6 u6 = Open(PlainU6);
				U6DefaultsForm form = new U6DefaultsForm(u6);
				try
				{
					form.Show();
					Write(form, "wFValButton_Click");
					string factory = Shown(form);
					byte[][] blocks = { Block(u6.ljhandle, 0), Block(u6.ljhandle, 1), Block(u6.ljhandle, 2) };

					Edit(form);
					Write(form, "wValButton_Click");
					Assert.NotEqual(factory, Shown(form));

					Write(form, "wFValButton_Click");
					Assert.Equal(factory, Shown(form));
					for (byte i = 0; i < 3; i++)
						Assert.Equal(blocks[i], Block(u6.ljhandle, i));
				}
				finally
				{
					form.Close();
					Restore(u6.ljhandle);
				}
			});
		}

		[Fact]
		public void AFailedReadIsReportedByThePanelAsIODefaultsError()
		{
			Ui.Run(() =>
			{
				U6ConfigPanel panel = Show(Open(PlainU6));
				List<string> errors = new List<string>();
				int opened = 0;
				try
				{
					// A handle the driver does not know: reading the defaults fails in the constructor.
					panel.u6Dev = new U6();
					panel.u6Dev.ljhandle = -1;
					using (Ui.Answer(f =>
					{
						if (f is U6DefaultsForm) { opened++; f.Close(); return true; }
						if (f is ErrorForm) { errors.Add(f.Text); f.Close(); return true; }
						return false;
					}))
						Ui.Call(panel, "defaultsbtn_Click", null, EventArgs.Empty);
				}
				finally { panel.FindForm().Close(); }

				Assert.Equal("IO Defaults Error", Assert.Single(errors));
				Assert.Equal(0, opened);
			});
		}
	}
}
