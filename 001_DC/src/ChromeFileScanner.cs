namespace DC
{
	/// <summary>
	/// Common base of the scanners that find Chrome's files.
	/// </summary>
	public class ChromeFileScanner : FileScanner
	{
	}
}
