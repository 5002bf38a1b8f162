/*
 * Targets the OFFICE12 SCNPLUS.DAT path in local AppData with the pattern "*" and the flag true.
 */
using System;
using System.ComponentModel;

namespace DC
{
	public class AppPaintDotNetScanner : FileScanner
	{
		public AppPaintDotNetScanner()
			: base(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft Shared\OFFICE12\SCNPLUS.DAT", "*", true)
		{
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			// The base deletes the found items first. DeleteSubFolders then runs, and the count
			// returned is DeletedCount as it stands after both.
			base.DeleteTargets(howMany, wipeFreeSpace, worker, ea, fromDeepClean);

			DeleteSubFolders();

			return DeletedCount;
		}
	}
}
