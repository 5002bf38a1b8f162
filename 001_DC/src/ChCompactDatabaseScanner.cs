/*
 * Compacts the databases in Chrome's default profile folder, matching "*". Chrome must be closed
 * first, and it is shown as "Google Chrome" with process name "chrome".
 */
namespace DC
{
	public class ChCompactDatabaseScanner : CompactDatabaseScanner 
	{
		public ChCompactDatabaseScanner() : base(new string[] { ChromePaths.defaultProfilePath() }, "*") { }

		public override bool RequireClosing
		{
			get
			{
				return true;
			}
		}

		public override string AppName
		{
			get
			{
				return "Google Chrome";
			}
		}

		public override string ProcessToClose
		{
			get
			{
				return "chrome";
			}
		}
	}
}
