/*
 * Collects files from the default Chrome profile's cache folders by passing the work to two
 * sub-scanners built in the constructor. Each sub-scanner receives this scanner as its parent and
 * adds its own folders and the "file" pattern. Analyse runs the plain cache scan first and then
 * the media and code cache scan.
 */
#region Using directives

using System.ComponentModel;
using Util;

#endregion

namespace DC
{
	/// <summary>
	/// Library with methods for cleaning Google Chrome's Cached data.
	/// </summary>
	public class ChInternetCacheScanner : ChromeFileScanner
	{
		private ChInternetCacheScanner.CacheSubScanner iics;
		private ChInternetCacheScanner.MediaCacheSubScanner mcss;

		public ChInternetCacheScanner() : base()
		{
			this.iics = new ChInternetCacheScanner.CacheSubScanner(this);
			this.mcss = new ChInternetCacheScanner.MediaCacheSubScanner(this);
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			// Both sub-scanners get the same worker and event arguments, in this fixed order.
			iics.Analyse (worker, ea);
			mcss.Analyse (worker, ea);
		}

		private sealed class MediaCacheSubScanner : FileSubScanner
		{
			public MediaCacheSubScanner (Scanner a) : base (a)
			{
				this.AllowScanOfLockedFiles = true;
				string appData = ChromePaths.appData();
				// Only the Media Cache folder is added with the flag true; Cache_Data and Code
				// Cache are added with false.
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Media Cache", true));
                ScanPaths.Add(new FileScanner.ScanPath(appData + @"Google\Chrome\User Data\Default\Cache\Cache_Data", false));
                ScanPaths.Add(new FileScanner.ScanPath(appData + @"Google\Chrome\User Data\Default\Code Cache", false));
                FindWhat = "file";
			}
		}

		private sealed class CacheSubScanner : FileSubScanner
		{
			public CacheSubScanner (Scanner a) : base (a)
			{
				this.AllowScanOfLockedFiles = true;
				string appData = ChromePaths.appData();
				// This scans Chrome's Cache folder at every depth, with the flag set to true.
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Cache", true));
				FindWhat = "file";
			}
		}
	}
}
