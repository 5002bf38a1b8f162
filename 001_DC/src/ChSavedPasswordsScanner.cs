#region Using directives

using System.IO;

#endregion

namespace DC
{
	/// <summary>
	/// Library with methods for cleaning Google Chrome's Saved Passwords.
	/// </summary>
	public class ChSavedPasswordsScanner : ChromeFileScanner
	{
		public ChSavedPasswordsScanner() : base()
		{
			// Each profile keeps its saved passwords in the "Login Data" database.
			foreach (string profilePath in ChromePaths.getProfilePaths())
			{
				ScanPaths.Add(new ScanPath(Path.Combine(profilePath, "Login Data"), false));
			}
			FindWhat = "Login Data";
		}
	}
}
