#region Using directives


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
		}
	}
}
