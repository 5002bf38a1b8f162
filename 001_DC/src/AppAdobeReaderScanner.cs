/*
 * Collects Adobe Reader recent-file entries from HKEY_CURRENT_USER for versions X (10.0), XI
 * (11.0) and DC. Each version has its own sub-scanner, with this scanner as owner. Analyse calls
 * the three in that order.
 */
using Microsoft.Win32;

namespace DC
{
	public class AppAdobeReaderScanner : RegistryScanner
	{
		public class AdobeReaderXScanner : RegistrySubScanner
		{
			public AdobeReaderXScanner(Scanner owner)
				: base(owner)
			{
				Hive = RegistryHive.CurrentUser;
				// Points at the first recent-file entry, cRecentFile1, not at the whole
				// cRecentFiles list.
				KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\10.0\\AVGeneral\\cRecentFiles\\cRecentFile1";
			}
		}

		public class AdobeReaderXIScanner : RegistrySubScanner
		{
			public AdobeReaderXIScanner(Scanner owner)
				: base(owner)
			{
				Hive = RegistryHive.CurrentUser;
				KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\11.0\\AVGeneral\\cRecentFiles\\cRecentFile1";
			}
		}

		/// <summary>
		/// DC derives from RegistrySubScannerAdobeDC instead of RegistrySubScanner, and its first
		/// entry is named c1 rather than cRecentFile1.
		/// </summary>
		public class AdobeReaderDCScanner : RegistrySubScannerAdobeDC
		{
			public AdobeReaderDCScanner(Scanner owner)
				: base(owner)
			{
				Hive = RegistryHive.CurrentUser;
				KeyName = "SOFTWARE\\Adobe\\Acrobat Reader\\DC\\AVGeneral\\cRecentFiles\\c1";
			}
		}

		AdobeReaderXScanner x_Scanner;
		AdobeReaderXIScanner xI_Scanner;
		AdobeReaderDCScanner dc_Scanner;

		public AppAdobeReaderScanner()
		{
			x_Scanner = new AdobeReaderXScanner(this);
			xI_Scanner = new AdobeReaderXIScanner(this);
			dc_Scanner = new AdobeReaderDCScanner(this);
		}

		public override void Analyse(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea)
		{
			x_Scanner.Analyse(worker, ea);
			xI_Scanner.Analyse(worker, ea);
			dc_Scanner.Analyse(worker, ea);
		}
	}
}
