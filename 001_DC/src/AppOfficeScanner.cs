/*
 * Collects Microsoft Office traces from roaming AppData through two file sub-scanners. One looks
 * for shortcut files (*.lnk) in Office\Recent, the other for places.xml in Office\Places. Both use
 * the ScanPath flag false. Analyse runs the recent-files one first, then the places one.
 */
using System;
using System.ComponentModel;
using DC;

namespace DC
{
	/// <summary>
	/// Summary description for AppOfficeScanner.
	/// </summary>
	public class AppOfficeScanner : FileScanner
	{
		private class LastFilesScanner : FileSubScanner
		{
			public LastFilesScanner(Scanner owner)
				: base(owner)
			{
				// The folder path ends in a backslash, and the file pattern is given separately
				// through FindWhat.
				ScanPaths.Add(new ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Office\Recent\", false));
				FindWhat = "*.lnk";
			}
		}

		private class PlacesScanner : FileSubScanner
		{
			public PlacesScanner(Scanner owner)
				: base(owner)
			{
				ScanPaths.Add(new ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Office\Places\", false));
				FindWhat = "places.xml";
			}
		}

		LastFilesScanner m_lastFilesScanner;
		PlacesScanner m_placesScanner;

		/// <summary>
		/// Returns an instance of AppOfficeScanner
		/// </summary>
		public AppOfficeScanner()
		{
			m_lastFilesScanner = new LastFilesScanner(this);
			m_placesScanner = new PlacesScanner(this);
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			m_lastFilesScanner.Analyse(worker, ea);
			m_placesScanner.Analyse(worker, ea);
		}
	}
}
