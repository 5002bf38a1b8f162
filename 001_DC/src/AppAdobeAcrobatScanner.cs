/*
 * Collects Adobe Acrobat and Reader traces through six sub-scanners, each built with this scanner
 * as owner. Three are registry sub-scanners set to keys under HKEY_CURRENT_USER: AdobeViewer and
 * AVGeneral for version 10.0, and BrowserExtension for 9.0. The other three are file sub-scanners,
 * each aimed at one text file under the roaming AppData Adobe folder with FindWhat "*" and the
 * ScanPath flag false. Analyse only calls each sub-scanner's Analyse in turn, with the same worker
 * and event args.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace DC
{
	public class AppAdobeAcrobatScanner : Scanner
	{
		/// <summary>
		/// Only Hive and KeyName are set here; what is read under the key is left to
		/// RegistrySubScanner.
		/// </summary>
		private class AcrobatAutoSaveScanner : RegistrySubScanner
		{
			public AcrobatAutoSaveScanner(Scanner owner)
				: base(owner)
			{
				this.Hive = RegistryHive.CurrentUser;
				this.KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\10.0\\AdobeViewer";
			}
		}

		private class BrowserExtensionScanner : RegistrySubScanner
		{
			public BrowserExtensionScanner(Scanner owner)
				: base(owner)
			{
				this.Hive = RegistryHive.CurrentUser;
				this.KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\9.0\\BrowserExtension";
			}
		}

		/// <summary>
		/// The scan path is a file, not a folder, so the "*" pattern can only match that one file.
		/// </summary>
		private class ProtectedModeStartmapScanner : FileSubScanner
		{
			public ProtectedModeStartmapScanner(Scanner owner)
				: base(owner)
			{
				ScanPaths.Add(new FileScanner.ScanPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Adobe\\Acrobat\\8.0\\ProtectedModeStartmap2.txt"), false));
				FindWhat = "*";
			}
		}

		private class RecentFilesScanner : RegistrySubScanner
		{
			public RecentFilesScanner(Scanner owner)
				: base(owner)
			{
				this.Hive = RegistryHive.CurrentUser;
				this.KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\10.0\\AVGeneral";
			}
		}

		private class TrustManagerStartupHistoryScanner : FileSubScanner
		{
			public TrustManagerStartupHistoryScanner(Scanner owner)
				: base(owner)
			{
				ScanPaths.Add(new FileScanner.ScanPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Adobe\\Acrobat\\8.0\\TrustManagerStartupHistory.txt"), false));
				FindWhat = "*";
			}
		}

		private class ProtectedModeTCHistoryScanner : FileSubScanner
		{
			public ProtectedModeTCHistoryScanner(Scanner owner)
				: base(owner)
			{
				ScanPaths.Add(new FileScanner.ScanPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Adobe\\Acrobat\\10.0\\Security\\ProtectedModeTCHistory.txt"), false));
				FindWhat = "*";
			}
		}

		private AcrobatAutoSaveScanner _autoSaveScanner;
		private RecentFilesScanner _recentFilesScanner;
		private BrowserExtensionScanner _browserExtensionScanner;
		private ProtectedModeStartmapScanner _startmapScanner;
		private TrustManagerStartupHistoryScanner _trustManagerStartupHistoryScanner;
		private ProtectedModeTCHistoryScanner _protectedModeTCHistoryScanner;

		public AppAdobeAcrobatScanner()
		{
			_autoSaveScanner = new AcrobatAutoSaveScanner(this);
			_recentFilesScanner = new RecentFilesScanner(this);
			_browserExtensionScanner = new BrowserExtensionScanner(this);
			_startmapScanner = new ProtectedModeStartmapScanner(this);
			_trustManagerStartupHistoryScanner = new TrustManagerStartupHistoryScanner(this);
			_protectedModeTCHistoryScanner = new ProtectedModeTCHistoryScanner(this);
		}

		/// <summary>
		/// Runs in the order the fields are declared: the three registry keys first, then the three
		/// files. No cancellation check is made between the calls.
		/// </summary>
		public override void Analyse(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea)
		{
			_autoSaveScanner.Analyse(worker, ea);
			_recentFilesScanner.Analyse(worker, ea);
			_browserExtensionScanner.Analyse(worker, ea);
			_startmapScanner.Analyse(worker, ea);
			_trustManagerStartupHistoryScanner.Analyse(worker, ea);
			_protectedModeTCHistoryScanner.Analyse(worker, ea);
		}
	}
}
