/*
 * Collects Windows log and setup-trace locations under the Windows directory, plus the per-user
 * WER report archive, as scan paths for the FileScanner base class, each with its own boolean flag
 * as the second ScanPath argument. Analyse raises the scan-started notification and then hands the
 * walk over those paths to the base implementation.
 */
using System;
using System.ComponentModel;

namespace DC
{
	public class SysLogScanner : FileScanner
	{
		public SysLogScanner()
		{
			// The variable is read once; if it is unset, windir is null, and C# concatenation
			// treats null as empty, so each combined entry then starts with a bare backslash.
			string windir = Environment.GetEnvironmentVariable("windir");
			ScanPaths.AddRange(new FileScanner.ScanPath[]
			{
				new FileScanner.ScanPath(windir, false),
				new FileScanner.ScanPath(windir + "\\debug\\", false),
				new FileScanner.ScanPath(windir + "", true),
				new FileScanner.ScanPath(windir + "\\Tasks", true),
				new FileScanner.ScanPath(windir + "\\ntbtlog.txt", false),
				new FileScanner.ScanPath(windir + "\\Panther", true),
				new FileScanner.ScanPath(windir + "\\setupact.log", false),
				new FileScanner.ScanPath(windir + "\\setupapi.log", true),
				new FileScanner.ScanPath(windir + "\\inf\\setupapi.app.log", false),
				new FileScanner.ScanPath(windir + "\\inf\\setupapi.dev.log", false),
				new FileScanner.ScanPath(windir + "\\SchedLgU.Txt", true),
				new FileScanner.ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Windows\\WER\\ReportArchive\\", true)
			});
			this.FindWhat = "";
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			// Raised before base.Analyse so that the start notification comes before the base scan
			// runs.
			base.OnScanStarted(this);
			base.Analyse(worker, ea);
		}
	}
}
