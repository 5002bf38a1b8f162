/*
 * IItem over a SQLite database. The constructor stores a count from a query, and DeleteTarget runs
 * the delete statements against the database file. Size is always zero, so these items add nothing
 * to a scanner's Size or SizeFreed. No member of this class sets FullName, so it stays null and
 * Scanner.DeleteTargets skips the record step for this item.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Reflection;

using Util;
using Setup;

namespace DC
{
	/// <summary>
	/// preferences stored in Sqlite database
	/// </summary>

	public class SitePrefItem : IItem
	{
		public int EntriesCount;
		public string DatabasePath;
		public string DeleteCommand;

		#region Backing fields
		private bool isExcludedFlag = false;
		private bool isDeleted = false;
		private int imageIndex = 0;
		private string content;
		private string cookieId;
		private string cookieHost;
		private string cookieName;
		private string cookieDatabasePath;
		private string fullName;
		#endregion

		/// <summary>
		/// The entry count is read from a temporary copy of the database, so a file the browser
		/// holds open can still be read, and the copy is removed afterwards. Deletion later works
		/// on the real file.
		/// </summary>
		public SitePrefItem(string dbPath, string commandText, string deleteCommandText)
		{
			DatabasePath = dbPath;
			DeleteCommand = deleteCommandText;

			// cache the database file		
			var cookiesCopy = Path.GetTempPath().GetTempFileName(MethodBase.GetCurrentMethod());
			// This copy sits outside the try, so a missing or unreadable source file makes the
			// constructor throw.
			File.Copy(dbPath, cookiesCopy, true);

			// The connection string wraps the path of the copy, not of the real file.
			var dbCon = new SQLiteConnection(u.dy(1798970022) + cookiesCopy + u.dy(1798970037));
			var cmd = new SQLiteCommand(commandText, dbCon);

			try
			{
				dbCon.Open();
				// commandText is expected to return one scalar. A null result converts to 0, and a
				// failure is logged, leaving EntriesCount at 0.
				EntriesCount = Convert.ToInt32(cmd.ExecuteScalar());
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
			}
			finally
			{
				if (dbCon.State != System.Data.ConnectionState.Closed)
				{
					dbCon.Close();
				}
				// Runs whether or not the query worked, so the temporary copy is always removed
				// once the count has been attempted.
				FileOperation.SilentDelete(cookiesCopy);
			}
		}
		
		public Size Size
		{
			get { return new Size(0); }
		}

		public bool IsExcluded
		{
			get
			{
				return isExcludedFlag;
			}
			set
			{
				isExcludedFlag = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return isDeleted;
			}
			set
			{
				isDeleted = value;
			}
		}

		public string Description
		{
			get
			{
				// Shows the entry count together with the database path.
				return string.Format(u.dy(1798977527), EntriesCount, DatabasePath);
			}
		}		

		public int ImageIndex
		{
			get
			{
				return imageIndex;
			}
			set
			{
				imageIndex = value;	
			}
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			// If the file is missing, nothing runs and the current IsDeleted is returned
			// unchanged.
			if (File.Exists(DatabasePath))
			{
				var dbCon = new SQLiteConnection(u.dy(1798970022) + DatabasePath + u.dy(1798970037));

				// Cleared before the work, so any exception leaves the item reported as not
				// deleted.
				IsDeleted = false;
				try
				{
					dbCon.Open();
					
					var cmd = dbCon.CreateCommand();
					// For example, "DELETE FROM a;DELETE FROM b" runs two statements in order on
					// one command. A failing statement stops the rest, and statements already run
					// stay applied.
					var commands = DeleteCommand.Split(';');
					foreach (var commandText in commands)
					{
						cmd.CommandText = commandText;
						cmd.ExecuteNonQuery();
					}	
					cmd.Dispose();
					// Reached only after every statement has run.
					IsDeleted = true;
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
				finally
				{
					if (dbCon.State != System.Data.ConnectionState.Closed)
					{
						dbCon.Close();
					}
				}
			}

			return IsDeleted;
		}


		public string Content
		{
			get
			{
				return this.content;
			}
			private set
			{
				this.content = value;
			}
		}

		public string CookieId
		{
			get
			{
				return this.cookieId;
			}
			private set
			{
				this.cookieId = value;
			}
		}

		public string CookieHost
		{
			get
			{
				return this.cookieHost;
			}
			private set
			{
				this.cookieHost = value;
			}
		}

		public string CookieName
		{
			get
			{
				return this.cookieName;
			}
			private set
			{
				this.cookieName = value;
			}
		}

		public string CookieDatabasePath
		{
			get
			{
				return this.cookieDatabasePath;		
			}
			private set
			{
				this.cookieDatabasePath = value;		
			}
		}

		public string FullName
		{
			get
			{
				return this.fullName;		
			}
			private set
			{
				this.fullName = value;		
			}
		}
	}
}
