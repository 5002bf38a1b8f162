/*
 * Lists the subfolders of one fixed folder under the roaming application data folder as cookie
 * items, then lets the FileScanner base run its own scan of the path given to its constructor. The
 * folder list found by Analyse is kept in _folders, and DeleteTargets deletes exactly those
 * folders after the base deletion, so Analyse must run first for any folder to be removed.
 */
using System.Management;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using DC;
using Newtonsoft.Json;


namespace DC
{
    public class MmediaAdobeFlashScanner : FileScanner
    {
        /// <summary>
        /// Set by Analyse and read by DeleteTargets; it stays null until the first scan that finds
        /// the parent folder, and until then deletion runs only the base step.
        /// </summary>
        private string[] _folders;

        public MmediaAdobeFlashScanner()
            : base(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + u.dy(1798976311), u.dy(1798968248), true)
        {
            
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + u.dy(1798976278);
            if (!Directory.Exists(path)) return;
            
            _folders = Directory.GetDirectories(path);

            for (int i = 0; i < _folders.Length; i++)
            {
                // The first character of each folder name is dropped for display, so a folder
                // named "#site" is listed as "site".
                string name = Path.GetFileName(_folders[i]).Substring(1);
                CookieItem item = new CookieItem(i, name, u.dy(1798975704), null);
                AddItem(item);

                OnFound(this, new FoundEventArgs(item));
            }
            base.Analyse(worker, ea);

        }

        public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
        {
            // Base deletion runs first, then the folders found by the last Analyse are removed
            // recursively; folders already gone are skipped, and one that fails is logged.
            DeletedCount = base.DeleteTargets(howMany, wipeFreeSpace, worker, ea, fromDeepClean);

            if (_folders != null)
            {
                for (int i = 0; i < _folders.Length; i++)
                {
                    try
                    {
                        if (Directory.Exists(_folders[i]))
                            Directory.Delete(_folders[i], true);
                    }
                    catch (Exception ex)
                    {
                        Setup.Logger.WriteErrorLog(ex.StackTrace);
                    }
                }
            }
            return DeletedCount;
        }
    }
}
