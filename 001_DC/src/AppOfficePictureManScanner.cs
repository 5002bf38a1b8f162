/*
 * Targets the OFFICE12 SCNPLUS.DAT path in local AppData, passing "*" as the pattern and true as
 * the flag.
 */
using System;

namespace DC
{
	public class AppOfficePictureManScanner : FileScanner
	{
		public AppOfficePictureManScanner()
			: base ( Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft Shared\OFFICE12\SCNPLUS.DAT", "*", true)
		{
		}
	}
}
