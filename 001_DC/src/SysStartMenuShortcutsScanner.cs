/*
 * Scans all-users Start Menu .lnk files and keeps only the shortcuts whose target no longer
 * exists, as decided by Win32.DoesShortcutTargetExist.
 */
using System;

namespace DC
{
	public class SysStartMenuShortcutsScanner : FileScanner
	{
		public SysStartMenuShortcutsScanner() : base(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu", "*.lnk", true)
		{
		}

		protected override bool Validate(string shortcutFilename)
		{
			return !Win32.DoesShortcutTargetExist(shortcutFilename);
		}
	}
}
