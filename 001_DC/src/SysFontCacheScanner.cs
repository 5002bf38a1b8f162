/*
 * FileScanner set up to search four folders for one file pattern.
 */
using System;
using Util;

namespace DC
{
	/// <summary>
	/// Scanner to find font cache files
	/// </summary>
	public class SysFontCacheScanner : FileScanner
	{
		/// <summary>
		/// Two paths are an environment variable plus a suffix. If the variable is unset,
		/// GetEnvironmentVariable returns null and the path is just the suffix.
		/// </summary>
		public SysFontCacheScanner()
			: base (new[] {new ScanPath(Environment.GetEnvironmentVariable(u.dy(1798968053)) + u.dy(1798978202), false),
			       new ScanPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), false),
			       new ScanPath(Environment.GetEnvironmentVariable(u.dy(1798968053)) + u.dy(1798978120), false),
				   new ScanPath(Environment.SystemDirectory, false)}, u.dy(1798978137))
		{
		}
	}
}
