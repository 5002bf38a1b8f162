using System;

namespace DC
{
    /// <summary>
    /// Scans Windows Media Player history
    /// </summary>
    public class AppWinMediaPlayerScanner : FileScanner
    {
        /// <summary>
        /// Scans the Media Player folder under local app data with "*".
        /// </summary>
        public AppWinMediaPlayerScanner()
            : base(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Microsoft\\Media Player\\", "*", true)
        {
        }
    }
}
