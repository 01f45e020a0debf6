using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GoodGUI.Tests
{
	/// <summary>
	/// Runs one program window as its Main does, Application.Run on a thread of its own, and
	/// plays the user: it answers each message box (recording "caption|text") and hands every
	/// other window that opens to OnDialog.
	/// </summary>
	public class Ui : IDisposable
	{
		public Form Form;
		public readonly List<string> Said = new List<string>();
		public readonly List<Form> Dialogs = new List<Form>();
		public DialogResult Answer = DialogResult.Yes;
		public Action<Form> OnDialog = f => { };
		readonly Thread thread;
		readonly Thread watcher;
		volatile bool stop;
		Exception error;

		public static readonly string Dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

		public Ui(Func<Form> create)
		{
			// A message box shown on a pool thread leaves Windows Forms' synchronization context
			// on that thread, and Mono's HttpWebRequest.GetResponse, run there later by an update
			// check, then waits for a message loop that never comes.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			Environment.CurrentDirectory = Dir;
			watcher = new Thread(Watch) { IsBackground = true };
			watcher.Start();
			var ready = new ManualResetEvent(false);
			thread = new Thread(() =>
			{
				// Windows Forms reports an exception on the window's thread and goes on; this
				// records it and goes on too.
				Application.ThreadException += (s, e) => { lock (Said) Said.Add("exception|" + e.Exception.Message); };
				try
				{
					Form = create();
					ready.Set();
					Application.Run(Form);
				}
				catch (Exception e) { if (Form == null || !Form.IsDisposed) error = e; }
				ready.Set();
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne(TimeSpan.FromSeconds(30));
			WaitFor(() => Ended || (Form != null && Form.IsHandleCreated));
		}

		/// <summary>The window of GoodGUI 1.4, or of 0.9.</summary>
		public static Ui Program(bool v14)
		{
			return new Ui(() => v14 ? (Form)new GoodGUI.Form1() : new ColoredRowTestApp.Form1());
		}

		public bool Ended { get { return !thread.IsAlive; } }

		void Watch()
		{
			var seen = new HashSet<Form>();
			while (!stop)
			{
				Thread.Sleep(50);
				Form[] open;
				try
				{
					open = new Form[Application.OpenForms.Count];
					((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
				}
				catch (Exception) { continue; }
				foreach (Form f in open)
				{
					if (f == null || f == Form || seen.Contains(f) || !f.IsHandleCreated || !f.Visible)
						continue;
					seen.Add(f);
					if (f.GetType().Name == "MessageBoxForm")
					{
						lock (Said) Said.Add(f.Text + "|" + Field<string>(f, "msgbox_text"));
						f.BeginInvoke((MethodInvoker)(() => f.DialogResult = Answer));
					}
					else
					{
						lock (Dialogs) Dialogs.Add(f);
						f.BeginInvoke((MethodInvoker)(() => OnDialog(f)));
					}
				}
			}
		}

		/// <summary>Runs a on the window's thread and waits for it.</summary>
		public void Do(Action a)
		{
			On(Form, () => { a(); return 0; });
		}

		public T Get<T>(Func<T> f)
		{
			return On(Form, f);
		}

		/// <summary>Runs f on the thread of the window c and waits for it.</summary>
		public static T On<T>(Control c, Func<T> f)
		{
			return (T)c.Invoke(f);
		}

		public T Field<T>(string name)
		{
			return Get(() => Field<T>(Form, name));
		}

		public void Click(string menuOrButton)
		{
			Form.BeginInvoke((MethodInvoker)(() =>
			{
				object c = Field<object>(Form, menuOrButton);
				if (c is MenuItem) ((MenuItem)c).PerformClick();
				else ((Button)c).PerformClick();
			}));
		}

		public bool SaidSomething(string part)
		{
			lock (Said) return Said.Exists(s => s.Contains(part));
		}

		public static bool WaitFor(Func<bool> cond, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (DateTime.Now < end)
			{
				if (cond()) return true;
				Thread.Sleep(50);
			}
			return cond();
		}

		public void WaitSaid(string part, int seconds = 20)
		{
			Assert.True(WaitFor(() => SaidSomething(part), seconds), "no message with \"" + part + "\"; said: " + string.Join(" / ", Said));
		}

		/// <summary>Waits for a top-level window whose title matches the pattern (the viewer
		/// stand-in titles itself with its argument), then closes it.</summary>
		public static void Window(string pattern)
		{
			bool found = WaitFor(() => Xdo("search --name \"" + pattern + "\"") != "");
			Assert.True(found, "no window " + pattern + " among: " + Xdo("search --name . getwindowname %@").Replace("\n", " / "));
			Xdo("search --name \"" + pattern + "\" windowkill %@");
		}

		public static string Xdo(string args)
		{
			var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
			string o = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return o.Trim();
		}

		public void Select(string system)
		{
			Do(() => { var c = Field<ComboBox>(Form, "comboBox1"); c.SelectedIndex = c.FindString(system); });
		}

		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (fi != null) return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
		}

		public void Dispose()
		{
			lock (Dialogs)
			{
				foreach (Form f in Dialogs)
				{
					try { f.BeginInvoke((MethodInvoker)(() => f.Close())); } catch (Exception) { }
				}
			}
			if (!Ended && Form != null)
			{
				try { Form.BeginInvoke((MethodInvoker)(() => Application.ExitThread())); } catch (Exception) { }
			}
			thread.Join(TimeSpan.FromSeconds(10));
			stop = true;
			watcher.Join();
			if (error != null) throw new Exception("the window's thread failed", error);
		}
	}
}
