/*
 * Targets the Notepad++ recent.xml file in roaming AppData, passing "recent.xml" as the pattern
 * and false as the flag.
 */
using System;
using System.IO;

namespace DC
{
    public class AppNotepadPlusScanner : FileScanner
    {
        public AppNotepadPlusScanner()
            : base( Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Notepad++\\recent.xml" ), "recent.xml", false )
        {
        }
    }
}
