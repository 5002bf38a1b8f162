using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using DC;

namespace Scan
{
	/// <summary>
	/// Runs one of the engine's scanners from the command line, as the engine's callers drive it:
	/// Scan.exe &lt;ScannerClass&gt; [clean]
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			return Run(args, Console.Out);
		}

		public static int Run(string[] args, TextWriter output)
		{
			bool clean = args.Length == 2 && args[1] == "clean";
			Scanner scanner = args.Length == 1 || clean ? Create(args[0]) : null;
			if (scanner == null)
			{
				output.WriteLine("usage: Scan.exe <ScannerClass> [clean]");
				return 1;
			}

			scanner.Found += (sender, e) => output.WriteLine("{0}\t{1}", e.Item.Description, e.Item.Size.SizeInBytes);
			Exception error = RunOnWorker(worker => scanner.Analyse(worker, null));
			if (error == null)
			{
				output.WriteLine("found: {0}", scanner.Count);
			}

			if (error == null && clean)
			{
				int deleted = 0;
				error = RunOnWorker(worker => deleted = scanner.DeleteTargets(false, worker, null, true));
				if (error == null)
				{
					output.WriteLine("deleted: {0}, freed: {1} bytes", deleted, scanner.SizeFreed.SizeInBytes);
				}
			}

			if (error != null)
			{
				output.WriteLine("error: {0}", error.Message);
				return 2;
			}

			return 0;
		}

		/// <summary>
		/// The public scanner of that name in the engine, or null.
		/// </summary>
		private static Scanner Create(string name)
		{
			Type type = typeof(Scanner).Assembly.GetType("DC." + name);
			if (type == null || type.IsAbstract || !typeof(Scanner).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
			{
				return null;
			}

			return (Scanner)Activator.CreateInstance(type);
		}

		/// <summary>
		/// Runs the work on a BackgroundWorker and waits for it; returns what it threw, if anything.
		/// </summary>
		private static Exception RunOnWorker(Action<BackgroundWorker> work)
		{
			var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
			Exception error = null;
			using (var done = new ManualResetEvent(false))
			{
				worker.DoWork += (sender, e) => work(worker);
				worker.RunWorkerCompleted += (sender, e) =>
				{
					error = e.Error;
					done.Set();
				};
				worker.RunWorkerAsync();
				done.WaitOne();
			}

			return error;
		}
	}
}
