/*
 * Targets the Media Center searchable data folder, whose location is read from the registry,
 * matching "*" and excluding Readme.txt.
 */
using System;

namespace DC
{
    public class AppWinMediaCenterScanner : FileScanner
    {
        public AppWinMediaCenterScanner()
        {
            try
            {
                // The default is an empty string when the value is absent. A missing key yields
                // null, which Convert.ToString turns into "", so then no scan path is added.
                // FindWhat and the exclusion are still set in that case.
                object path = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Media Center Setup", "CommonFilesDir", String.Empty);
                var pathAsString = System.Convert.ToString(path);
                if (!string.IsNullOrEmpty(pathAsString))
                {
                    ScanPaths.Add(new ScanPath(pathAsString + @"\Microsoft Shared\Media Center Server\AcceleratorData\SearchableDataSource", true));
                }

                FindWhat = "*";
                ExcludedList.Add("Readme.txt");
            }
            catch (System.Exception e)
            {
                // If an exception is thrown, only its stack trace is logged. FindWhat and the
                // exclusion may then be left unset.
                Setup.Logger.WriteErrorLog(e.StackTrace);
            }
        }
    }
}
