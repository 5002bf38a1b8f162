using System;

namespace DC
{
	/// <summary>
	/// A row of a browser's urls table, as far as the history cleaner needs it: its id and address.
	/// </summary>
	public class URL
	{
		public long Id;
		public string Url;

		public URL(long id, string url, string title, DateTime lastVisitTime, int visitCount, object tag)
		{
			Id = id;
			Url = url;
		}
	}
}
