namespace DC
{
	public enum Browser
	{
		Firefox,
		Chrome,
		InternetExplorer,
	}
}
