/*
 * Gathers log files for IIS through two file sub-scanners, each given one folder to search for
 * "*.log". Analyse runs the IIS7 one first, then the IIS6 one, passing on the same worker and
 * event args.
 */
using System.ComponentModel;
using System.IO;

namespace DC
{
	public class AdvancedIISLogScanner : FileScanner
	{
		private class AdvancedIIS6LogScanner : FileSubScanner
		{
			public AdvancedIIS6LogScanner(Scanner owner)
				: base(owner)
			{
				// Takes the root of the drive that holds the system folder, so the inetpub path
				// follows the Windows drive rather than a fixed letter.
				var driveRoot = Directory.GetDirectoryRoot(System.Environment.GetEnvironmentVariable("SystemRoot"));
				var path = driveRoot + "\\inetpub\\logs\\LogFiles";
				this.ScanPaths.Add(new ScanPath(path, true));
				this.FindWhat = "*.log";
			}
		}

		private class AdvancedIIS7LogScanner : FileSubScanner
		{
			public AdvancedIIS7LogScanner(Scanner owner)
				: base(owner)
			{
				// On a 64-bit OS the path is built under SysWOW64 from SystemRoot; otherwise under
				// SystemDirectory. Either way it ends in the system profile's IntelliTrace folder.
				var path = Win32.Is64BitOS() ? System.Environment.GetEnvironmentVariable("SystemRoot") + "\\SysWOW64\\config\\systemprofile\\appdata\\local\\Microsoft\\IntelliTrace" : System.Environment.SystemDirectory + "\\config\\systemprofile\\appdata\\local\\Microsoft\\IntelliTrace";
				this.ScanPaths.Add(new ScanPath(path, true));
				this.FindWhat = "*.log";
			}
		}

		private AdvancedIIS6LogScanner _m6ScannerInner;
		private AdvancedIIS7LogScanner _m7ScannerInner;

		public AdvancedIISLogScanner()
		{
			this._m6ScannerInner = new AdvancedIIS6LogScanner(this);
			this._m7ScannerInner = new AdvancedIIS7LogScanner(this);
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			this._m7ScannerInner.Analyse(worker, ea);
			this._m6ScannerInner.Analyse(worker, ea);
		}
	}
}
