/*
 * Test bodies queue to one STA thread that runs them in order, while Run blocks the caller for up
 * to three minutes and rethrows any failure. A second background thread polls open forms every 100
 * ms, records each newly visible form once in Opened, and posts it to the handler set by Answer
 * until the returned object is disposed. The reflection helpers walk base types, and Pump and
 * WaitFor keep the calling thread's messages moving.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MiraTix.Tests
{
	/// <summary>
	/// Runs test bodies on one long-lived UI thread, reaches the program's private members and answers the
	/// dialogs the program opens.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		/// <summary>
		/// Forms already handed out, never cleared, so each form gets at most one answer across all
		/// Answer scopes; its lock also guards Opened and answer.
		/// </summary>
		static readonly HashSet<Form> seen = new HashSet<Form>();
		static Func<Form, bool> answer;
		public static readonly List<Form> Opened = new List<Form>();

		static Ui()
		{
			Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
			// WinForms dialogs need a single-threaded apartment.
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			Thread watch = new Thread(WatchForms);
			watch.IsBackground = true;
			watch.Start();
		}

		public static void Run(Action body)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			// done is set in finally so the wait ends even when the body throws.
			work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
			if (!done.Wait(180000))
				throw new TimeoutException("test body did not finish");
			if (error != null)
				ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
		}

		// Hands every form that becomes visible to the current answer, on the form's own thread.
		static void WatchForms()
		{
			while (true)
			{
				Thread.Sleep(100);
				Form[] forms;
				// Copying can throw if forms open or close meanwhile; that poll is skipped.
				try { forms = new Form[Application.OpenForms.Count]; ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0); }
				catch (Exception) { continue; }
				foreach (Form f in forms)
				{
					if (f == null || !f.Visible || !f.IsHandleCreated)
						continue;
					Func<Form, bool> handler;
					lock (seen)
					{
						if (seen.Contains(f))
							continue;
						seen.Add(f);
						Opened.Add(f);
						handler = answer;
					}
					if (handler != null)
						try { f.BeginInvoke((MethodInvoker)(() => handler(f))); } catch (Exception) { }
				}
			}
		}

		public static IDisposable Answer(Func<Form, bool> handler)
		{
			// Opened restarts so it lists only forms seen from this scope on.
			lock (seen) { Opened.Clear(); answer = handler; }
			return new Unanswer();
		}

		class Unanswer : IDisposable
		{
			public void Dispose() { lock (seen) answer = null; }
		}

		static MemberInfo Member(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
			{
				// DeclaredOnly with the loop reaches private members of base classes, and the
				// nearest type's first match wins.
				MemberInfo[] m = t.GetMember(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (m.Length > 0)
					return m[0];
			}
			throw new MissingMemberException(name);
		}

		public static object Call(object target, string method, params object[] args)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == args.Length)
						return m.Invoke(target, args);
			throw new MissingMethodException(method);
		}

		public static T Get<T>(object target, string member)
		{
			MemberInfo m = Member(target.GetType(), member);
			return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target, null));
		}

		public static void Set(object target, string member, object value)
		{
			MemberInfo m = Member(target.GetType(), member);
			if (m is FieldInfo)
				((FieldInfo)m).SetValue(target, value);
			else
				((PropertyInfo)m).SetValue(target, value, null);
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			Control[] found = root.Controls.Find(name, true);
			// Searches all descendants and returns null when no control has that name.
			return found.Length > 0 ? (T)found[0] : null;
		}

		public static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
			{
				// Lets posted handlers and timers on this thread run while waiting.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static bool WaitFor(Func<bool> cond, int ms = 15000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			// The condition is tested before the deadline, so false means the time had already
			// passed.
			while (!cond())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}
	}
}
