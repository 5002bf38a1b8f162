using System.Data.SQLite;

namespace DC
{
	public static class Db
	{
		/// <summary>
		/// An unopened, writable connection to the SQLite database file.
		/// </summary>
		public static SQLiteConnection OpenConnection(string path)
		{
			return new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path }.ToString());
		}
	}
}
