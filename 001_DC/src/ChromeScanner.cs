namespace DC
{
	/// <summary>
	/// Common base of the scanners that read Chrome's databases.
	/// </summary>
	public abstract class ChromeScanner : Scanner
	{
	}
}
