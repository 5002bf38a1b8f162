/*
 * Collects TeamViewer connection logs through two file sub-scanners. The first checks
 * Connections.txt in two places, roaming AppData and the folder from
 * Setup.Mutual.ProgramFilesx86(). The second checks only Connections_incoming.txt in roaming
 * AppData. Every ScanPath here uses the flag false. Analyse runs the first sub-scanner, then the
 * second.
 */
using System;

namespace DC
{
	public class AppTeamViewerScanner : FileScanner
	{
		private class AppDataSubScanner : FileSubScanner
		{
			public AppDataSubScanner(Scanner owner)
				: base(owner)
			{
				// Each scan path is the full file path, and FindWhat repeats the file name, so
				// only that file can match in either place.
				ScanPaths.Add(new ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TeamViewer\Connections.txt", false));
				ScanPaths.Add(new ScanPath(Setup.Mutual.ProgramFilesx86() + @"\TeamViewer\Connections.txt", false));
				FindWhat = "Connections.txt";
			}
		}

		private class AppDataSubScanner2 : FileSubScanner
		{
			public AppDataSubScanner2(Scanner owner)
				: base(owner)
			{
				ScanPaths.Add(new ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TeamViewer\Connections_incoming.txt", false));
				FindWhat = "Connections_incoming.txt";
			}
		}

		AppDataSubScanner m_appDataScanner;

		AppDataSubScanner2 m_appDataScanner2;

		/// <summary>
		/// Returns an instance of AppTeamViewerScanner
		/// </summary>
		public AppTeamViewerScanner()
		{
			m_appDataScanner = new AppDataSubScanner(this);

			m_appDataScanner2 = new AppDataSubScanner2(this);
		}

		public override void Analyse(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea)
		{
			m_appDataScanner.Analyse(worker, ea);
			m_appDataScanner2.Analyse(worker, ea);
		}
	}
}
