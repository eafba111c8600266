using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MiraTix.Tests
{
	/// <summary>
	/// Answers the dialogs the program opens: confirms AcceptChanges (or declines it), presses Reset in the
	/// Reset window, closes ChangesMade, BeenReset and ErrorForm and counts them, and hands the windows a test
	/// drives (test window, defaults window, timer/counter dialog) to the test's own code, then closes them.
	/// A failure inside such code is kept and rethrown by Check.
	/// </summary>
	class Dialogs : IDisposable
	{
		public bool Accept = true;
		public volatile int Accepted, Made, Reset, BeenReset;
		public readonly List<string> Errors = new List<string>();
		public readonly List<string> ErrorTexts = new List<string>();
		Exception failure;
		readonly Dictionary<Type, Action<Form>> drivers = new Dictionary<Type, Action<Form>>();
		readonly IDisposable answer;

		public Dialogs()
		{
			answer = Ui.Answer(Handle);
		}

		public void Drive<T>(Action<T> drive) where T : Form
		{
			drivers[typeof(T)] = f => drive((T)f);
		}

		bool Handle(Form f)
		{
			Action<Form> drive;
			if (drivers.TryGetValue(f.GetType(), out drive))
			{
				try { drive(f); }
				catch (Exception e) { if (failure == null) failure = e; }
				if (!f.IsDisposed) f.Close();
				return true;
			}
			if (f is AcceptChanges) { ((AcceptChanges)f).change = Accept; Accepted++; f.Close(); return true; }
			if (f is ChangesMade) { Made++; f.Close(); return true; }
			if (f is BeenReset) { BeenReset++; f.Close(); return true; }
			if (f is MiraTix.Reset) { Reset++; Panels.Click(f, "rstbtn_Click"); return true; }
			if (f is ErrorForm)
			{
				lock (Errors) { Errors.Add(f.Text); ErrorTexts.Add(Panels.Texts(f)); }
				f.Close();
				return true;
			}
			return false;
		}

		public void Check()
		{
			if (failure != null)
				throw new Exception("failed inside a dialog", failure);
		}

		public void Dispose()
		{
			answer.Dispose();
		}
	}

	/// <summary>What the device tests do to a panel or window.</summary>
	static class Panels
	{
		public static void Close(Control panel)
		{
			Form host = panel.FindForm();
			host.Close();
			host.Dispose();
		}

		public static T C<T>(Control root, string name) where T : Control
		{
			T c = Ui.Find<T>(root, name);
			Assert.True(c != null, "no control " + name);
			return c;
		}

		public static void Click(object target, string handler)
		{
			Ui.Call(target, handler, null, EventArgs.Empty);
		}

		/// <summary>Every text a window shows.</summary>
		public static string Texts(Control c)
		{
			StringBuilder s = new StringBuilder(c.Text);
			foreach (Control x in c.Controls)
				s.Append("\n" + Texts(x));
			return s.ToString();
		}
	}
}
