/*
 * Lists the top-level folders matching a pattern on the root of every ready fixed or removable
 * drive. It adds each one as a ScanPath, then lets FileScanner.Analyse search them for the
 * FindWhat pattern set in the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Util;

namespace DC
{
	public class SysChkScanner : FileScanner
	{
		public SysChkScanner()
		{
			FindWhat = u.dy(1798976835);
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			// Cleared first so that repeated scans do not pile up paths from earlier runs.
			ScanPaths.Clear();
			var foldersWithTheChk = new List<string>();
			// interate through only root folders of fixed and removable drives
			foreach (var drive in DriveInfo.GetDrives())
			{
				if (worker.CancellationPending)
				{
					// Returns without calling the base, so a cancelled scan finds nothing.
					return;
				}

				if (!drive.IsReady)
				{
					continue;
				}

				if (drive.DriveType != DriveType.Fixed && drive.DriveType != DriveType.Removable)
				{
					continue;
				}

				// There is no try here, so a drive root that cannot be listed makes Analyse throw.
				foldersWithTheChk.AddRange(Directory.GetDirectories(drive.Name, u.dy(1798976847), SearchOption.TopDirectoryOnly));
			}
			foreach (var folder in foldersWithTheChk)
			{
				ScanPaths.Add(new ScanPath(folder, false));
			}
			
			base.Analyse(worker, ea);
		}
	}
}
