using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DC;
using Microsoft.Win32;
using Setup;
using Xunit;

namespace Tests
{
	public class FileScannerTests : IDisposable
	{
		private readonly string folder = Path.Combine(TestSupport.LocalAppData, "FileScannerTests");

		public void Dispose()
		{
			TestSupport.RemoveFolder(folder);
		}

		[Fact]
		public void FileNamedByItsPathIsFoundThenDeletedAndRecorded()
		{
			string file = TestSupport.MakeFile(Path.Combine(TestSupport.RoamingAppData, "Notepad++", "recent.xml"));
			var scanner = new AppNotepadPlusScanner();

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { file }, scanner.Items.Select(i => i.FullName));
			Assert.Equal(1, scanner.DeleteTargets(false, TestSupport.Worker(), null, true));
			Assert.False(File.Exists(file));
			// The deleted path must also be among the records Mutual.UbaciZapisOciscenihStavaka
			// returns for FOLDERI.
			Assert.Contains(Mutual.UbaciZapisOciscenihStavaka(Mutual.TipOcisceneStavke.FOLDERI), r => r.FullPath == file);
		}

		[Fact]
		public void FlagChoosesBetweenOwnEntriesAndFilesAtEveryDepth()
		{
			string top = TestSupport.MakeFile(Path.Combine(folder, "a.log"));
			TestSupport.MakeFile(Path.Combine(folder, "b.txt"));
			string nested = TestSupport.MakeFile(Path.Combine(folder, "sub", "c.log"));
			string logFolder = Path.Combine(folder, "d.log");
			string inLogFolder = TestSupport.MakeFile(Path.Combine(logFolder, "e.txt"), "12345");

			var own = new FileScanner(folder, "*.log", false);
			own.Analyse(TestSupport.Worker(), null);
			// Given with backslashes, so the scanner must accept that separator on any platform.
			var deep = new FileScanner(folder.Replace(Path.DirectorySeparatorChar, '\\'), "*.log", true);
			deep.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { top, logFolder }, own.Items.Select(i => i.FullName).OrderBy(p => p));
			// The matched folder d.log is sized by its content, the 5 bytes of e.txt.
			Assert.Equal(5, own.Items.Single(i => i.FullName == logFolder).Size.SizeInBytes);
			// Recursive matching takes files at every depth but neither the folder d.log nor
			// anything in it.
			Assert.Equal(new[] { top, nested }, deep.Items.Select(i => i.FullName).OrderBy(p => p));

			own.DeleteTargets(false, TestSupport.Worker(), null, true);
			// Deleting the matched folder takes its content with it, while sub/c.log stays.
			Assert.False(Directory.Exists(logFolder));
			Assert.True(File.Exists(nested));
		}

		[Fact]
		public void EmptyPatternMatchesNothing()
		{
			TestSupport.MakeFile(Path.Combine(TestSupport.LocalAppData, "Microsoft", "Windows", "WER", "ReportQueue", "report.wer"));
			var scanner = new SysMemoryDumpScanner();

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Empty(scanner.Items);
			TestSupport.RemoveFolder(Path.Combine(TestSupport.LocalAppData, "Microsoft"));
		}

		[Fact]
		public void ExcludedNamesAreLeftOut()
		{
			// Points the scanner's common files folder at the test folder; writing under
			// HKEY_LOCAL_MACHINE needs administrator rights.
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Media Center Setup", "CommonFilesDir", folder);
			string data = TestSupport.MakeFile(Path.Combine(folder, "Microsoft Shared", "Media Center Server", "AcceleratorData", "SearchableDataSource", "index.dat"));
			TestSupport.MakeFile(Path.Combine(Path.GetDirectoryName(data), "Readme.txt"));

			var scanner = new AppWinMediaCenterScanner();
			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { data }, scanner.Items.Select(i => i.FullName));
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Media Center Setup");
		}

		private class OddSizeOnlyScanner : FileScanner
		{
			public OddSizeOnlyScanner(string path) : base(path, "*", false)
			{
			}

			protected override bool Validate(string path)
			{
				// Keeps "odd" (1 byte) and refuses "even" (2 bytes).
				return new FileInfo(path).Length % 2 == 1;
			}
		}

		[Fact]
		public void ValidateRefusesPaths()
		{
			string odd = TestSupport.MakeFile(Path.Combine(folder, "odd"), "1");
			TestSupport.MakeFile(Path.Combine(folder, "even"), "12");
			var scanner = new OddSizeOnlyScanner(folder);

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { odd }, scanner.Items.Select(i => i.FullName));
		}

		[Fact]
		public void LockedFilesAreLeftOutUnlessAllowed()
		{
			string file = TestSupport.MakeFile(Path.Combine(folder, "locked.dat"));
			// FileShare.None makes every other open fail, so only the scanner allowing locked
			// files lists it.
			using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			{
				var strict = new FileScanner(folder, "*", false);
				strict.Analyse(TestSupport.Worker(), null);
				var allowing = new FileScanner(folder, "*", false) { AllowScanOfLockedFiles = true };
				allowing.Analyse(TestSupport.Worker(), null);

				Assert.Empty(strict.Items);
				Assert.Single(allowing.Items);
			}
		}

		[Fact]
		public void CancellationStopsTheScan()
		{
			TestSupport.MakeFile(Path.Combine(folder, "a.tmp"));
			BackgroundWorker worker = TestSupport.Worker();
			// CancelAsync throws unless WorkerSupportsCancellation is set, so Worker() must enable
			// it; the pending cancel stops Analyse before a.tmp is listed.
			worker.CancelAsync();
			var scanner = new FileScanner(folder, "*", true);
			var uncancelled = new FileScanner(folder, "*", true);

			scanner.Analyse(worker, null);
			uncancelled.Analyse(TestSupport.Worker(), null);

			Assert.Empty(scanner.Items);
			Assert.Single(uncancelled.Items);
		}

		[Fact]
		public void SubScannersHandTheirItemsToTheOwner()
		{
			string office = Path.Combine(TestSupport.RoamingAppData, "Microsoft", "Office");
			string shortcut = TestSupport.MakeFile(Path.Combine(office, "Recent", "report.lnk"));
			TestSupport.MakeFile(Path.Combine(office, "Recent", "report.txt"));
			string places = TestSupport.MakeFile(Path.Combine(office, "Places", "places.xml"));
			var scanner = new AppOfficeScanner();
			int raised = 0;
			// Found is raised for each item the sub-scanners hand over, 2 here, and never for
			// report.txt.
			scanner.Found += (sender, e) => raised++;

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { places, shortcut }, scanner.Items.Select(i => i.FullName).OrderBy(p => p));
			Assert.Equal(2, raised);
			TestSupport.RemoveFolder(Path.Combine(TestSupport.RoamingAppData, "Microsoft"));
		}

		[Fact]
		public void EmptySubFoldersAreRemovedAfterCleaning()
		{
			string wer = Path.Combine(TestSupport.LocalAppData, "Microsoft", "Windows", "WER");
			Directory.CreateDirectory(Path.Combine(wer, "a", "b"));
			string kept = TestSupport.MakeFile(Path.Combine(wer, "c", "d.wer"));

			// Only the empty a/b chain goes; c holds a file and WER itself stays.
			new SysWinErrorScanner().DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.False(Directory.Exists(Path.Combine(wer, "a")));
			Assert.True(File.Exists(kept));
			Assert.True(Directory.Exists(wer));
			TestSupport.RemoveFolder(Path.Combine(TestSupport.LocalAppData, "Microsoft"));
		}
	}
}
