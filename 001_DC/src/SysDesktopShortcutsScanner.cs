using System;
using Util;

namespace DC
{
	/// <summary>
	/// Scans desktop shortcuts whose targets no longer exist
	/// </summary>
	public class SysDesktopShortcutsScanner : FileScanner
	{
		public SysDesktopShortcutsScanner()
			: base(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), u.dy(1798967681), true)
		{
		}


		protected override bool Validate(string shortcutFilename)
		{
			// A shortcut counts as clutter only when its target is gone.
			return !Win32.DoesShortcutTargetExist(shortcutFilename);
		}
	}
}
