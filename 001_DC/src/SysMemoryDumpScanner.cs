/*
 * Points the FileScanner base at two per-user WER folders under local application data, both
 * passed with the flag set to true. DeleteTargets runs the base deletion and then clears
 * subfolders through DeleteSubFolders, but only when the base deleted at least one item. Analyse
 * signals the start before scanning.
 */
using System;
using System.ComponentModel;

namespace DC
{
	public class SysMemoryDumpScanner : FileScanner
	{
		public SysMemoryDumpScanner() : base(new FileScanner.ScanPath[]
		{
			new FileScanner.ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Windows\\WER\\ReportQueue", true),
			new FileScanner.ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Windows\\WER\\UERDDownloadCache", true)
		}, "")
		{
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			base.DeleteTargets(howMany, wipeFreeSpace, worker, ea, fromDeepClean);
			// A pass that removed zero items leaves the folder tree untouched.
			if (this.DeletedCount != 0)
			{
				base.DeleteSubFolders();
			}
			return this.DeletedCount;
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			base.OnScanStarted(this);
			base.Analyse(worker, ea);
		}
	}
}
