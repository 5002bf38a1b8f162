using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Runs form tests as the program does: on a single-threaded apartment thread that pumps the
	/// forms' messages.
	/// </summary>
	public static class Ui
	{
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			// Each notice keeps a pool thread waiting for its close signal.
			ThreadPool.SetMinThreads(64, 64);
			// One thread owns every window, as in the program: Mono's windows answer only to the
			// thread that made them.
			var thread = new Thread(() =>
			{
				foreach (Action action in work.GetConsumingEnumerable())
				{
					action();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim())
			{
				work.Add(() =>
				{
					try
					{
						body();
					}
					catch (Exception e)
					{
						error = ExceptionDispatchInfo.Capture(e);
					}
					done.Set();
				});
				done.Wait();
			}
			if (error != null)
			{
				error.Throw();
			}
		}

		/// <summary>
		/// Creates the form as Splash.exe does for these arguments.
		/// </summary>
		public static Form Create(params string[] args)
		{
			return Splash.Program.FormFor(args)();
		}

		public static Form Open(params string[] args)
		{
			Form form = Create(args);
			form.Show();
			Pump();
			return form;
		}

		public static void Pump(int milliseconds = 200)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Calls a control's protected On... method, as its window would on that input.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}
	}
}
