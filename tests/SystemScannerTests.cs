using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DC;
using Xunit;

namespace Tests
{
	public class SystemScannerTests
	{
		[Fact]
		public void EventLogsAreListedThenCleared()
		{
			// tests/run points Mono's event log at a folder of the run's own.
			if (!EventLog.SourceExists("DCTests"))
			{
				// The source is created only when missing, because creating an existing source
				// throws.
				EventLog.CreateEventSource("DCTests", "DCTestLog");
			}
			EventLog.WriteEntry("DCTests", "first");
			EventLog.WriteEntry("DCTests", "second");
			var scanner = new AdvancedEventLogScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			LogItem log = scanner.Items.Cast<LogItem>().Single(i => i.Description == "DCTestLog");
			// The count is read before the delete, since clearing empties the log the item reports
			// on.
			int count = log.Count;
			scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Equal(2, count);
			Assert.Empty(new EventLog("DCTestLog").Entries);
		}

		private static void OnStaThread(ThreadStart action)
		{
			var thread = new Thread(action);
			// Clipboard calls need an STA thread, and the test thread is not guaranteed to be one.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}

		[Fact]
		public void ClipboardIsListedThenCleared()
		{
			OnStaThread(() => Clipboard.SetText("secret"));
			var scanner = new SysClipboardScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Single(scanner.Items);
			// This starts as true so the assertion fails if the thread never sets it.
			bool hasText = true;
			OnStaThread(() => hasText = Clipboard.ContainsText());
			Assert.False(hasText);
		}

		[Fact]
		public void DnsCommandThatDoesNotStartGivesNothing()
		{
			var scanner = new SysDNSScanner();

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Empty(scanner.Items);
			// A command that cannot start gives null rather than an exception.
			Assert.Null(scanner.RunCmdExeAnalyse("no-such-command"));
		}

		[Fact]
		public void DnsLinesWithoutAnAddressAreSkipped()
		{
			// The scanner runs the command its hidden string names, which u.dy gives as the id's
			// digits; a script of that name prints lines that hold no address.
			string bin = Path.Combine(TestSupport.LocalAppData, "dnsbin");
			string command = TestSupport.MakeFile(Path.Combine(bin, u.dy(1798963847)), "#!/bin/sh\necho header\necho\necho footer\n");
			// The script has to be executable to be run from PATH.
			Process.Start("chmod", "+x " + command).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// bin goes first on PATH so this script runs instead of any other command of the same
			// name.
			Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
			try
			{
				var scanner = new SysDNSScanner();
				scanner.Analyse(TestSupport.Worker(), null);

				Assert.Empty(scanner.Items);
			}
			finally
			{
				// PATH is restored in finally so a failed assertion does not leave the change in
				// place for other tests.
				Environment.SetEnvironmentVariable("PATH", path);
				TestSupport.RemoveFolder(bin);
			}
		}
	}
}
