/*
 * Scans the Silverlight folder for every file ("*.*"), with the ScanPath flag true.
 */
using System;

namespace DC
{
	public class AppSilverlightScanner : FileScanner
	{
		public AppSilverlightScanner()
		{
			string path = Environment.OSVersion.Version.Major > 5 ? System.IO.Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)) + "\\LocalLow\\Microsoft\\Silverlight" : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Silverlight";
			ScanPaths.Add ( new ScanPath ( path, true ) );

			FindWhat = "*.*";
		}
	}
}
