/*
 * Gives the FileScanner base the temp path from Path.GetTempPath and a Temp folder under the
 * LocalAppData variable. After a base deletion that removes at least one item, it walks the
 * top-level subdirectories of the first scan path and deletes each one whose file listing comes
 * back empty.
 */
using System;
using System.ComponentModel;
using System.IO;
using Setup;

namespace DC
{
	public class SysTempScanner : FileScanner
	{
		public SysTempScanner()
		{
			this.ScanPaths.AddRange(new FileScanner.ScanPath[]
			{
				new FileScanner.ScanPath(Path.GetTempPath(), true),
				new FileScanner.ScanPath(Environment.GetEnvironmentVariable("LocalAppData") + "\\Temp", false)
			});
			this.FindWhat = "";
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			base.OnScanStarted(this);
			base.Analyse(worker, ea);
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			base.DeleteTargets(howMany, wipeFreeSpace, worker, ea, fromDeepClean);
			if (this.DeletedCount != 0)
			{
				// Only the top-level folders of the first scan path are checked here.
				string[] directories = Directory.GetDirectories(this.ScanPaths[0].Path, "", SearchOption.TopDirectoryOnly);
				for (int i = 0; i < directories.Length; i++)
				{
					string directory = directories[i];
					// The outer catch logs a failure to list a folder and the inner catch logs a
					// failed delete, so one locked folder does not stop the loop over the rest.
					try
					{
						if (Directory.GetFiles(directory, "", SearchOption.AllDirectories).Length == 0)
						{
							try
							{
								Directory.Delete(directory, true);
							}
							catch (Exception ex)
							{
								Logger.WriteErrorLog(ex.ToString());
							}
						}
					}
					catch (Exception ex2)
					{
						Logger.WriteErrorLog(ex2.ToString());
					}
				}
			}
			return this.DeletedCount;
		}
	}
}
