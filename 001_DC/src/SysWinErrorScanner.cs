/*
 * Points the FileScanner base at the machine-wide and per-user WER folders. DeleteTargets calls
 * DeleteSubFolders after every base deletion, even one that removed nothing, and returns the
 * base's DeletedCount.
 */
using System;

namespace DC
{
	public class SysWinErrorScanner : FileScanner
	{
		public SysWinErrorScanner() : base(new FileScanner.ScanPath[]
		{
			new FileScanner.ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\WER", true),
			new FileScanner.ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Windows\\WER", true)
		}, "")
		{
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea, bool fromDeepClean)
		{
			base.DeleteTargets(howMany, wipeFreeSpace, worker, ea, fromDeepClean);
			base.DeleteSubFolders();
			return this.DeletedCount;
		}
	}
}
