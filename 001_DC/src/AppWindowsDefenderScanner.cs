/*
 * Targets the Windows Defender folder in common ProgramData, with pattern "*" and flag false.
 */
using System;

namespace DC
{
	public class AppWindowsDefenderScanner : FileScanner
	{
		public AppWindowsDefenderScanner()
			: base( Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Windows Defender\", "*", false )
		{
		}
	}
}
