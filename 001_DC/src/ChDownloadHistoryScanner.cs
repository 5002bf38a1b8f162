/*
 * Reads the downloads table of the default Chrome profile's History database and deletes chosen
 * rows from it. Analyse copies the database to a temporary file and reads each row into a
 * DownloadItem, which it adds to the items and announces through OnFound; the copy is removed
 * afterward. DeleteTargets later opens the live database and deletes the found items' rows by id,
 * reporting progress through OnDelete. Both methods work on the base class's item list, so
 * DeleteTargets acts only on what an earlier Analyse found.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.IO;
using System.Data.SQLite;
using Util;
using System.Data;
using System.Reflection;
using System.Data.Common;

#endregion

namespace DC
{
	/// <summary>
	/// Library with methods for cleaning Google Chrome's Download History.
	/// </summary>
	public class ChDownloadHistoryScanner : ChromeScanner
	{
		public ChDownloadHistoryScanner() : base()
		{

		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			string chDatabasePath = Path.Combine(ChromePaths.defaultProfilePath(), "History");
			if (File.Exists(chDatabasePath))
			{
				if (worker != null && worker.CancellationPending) { return; }

				// Reading goes through a copy, so the live database is not opened here; an
				// existing file at the temporary path is overwritten.
				string tempFile = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());
				File.Copy(chDatabasePath, tempFile, true);

				SQLiteConnection dbc = new SQLiteConnection("Data Source=" + tempFile + ";Version=3;New=False;Compress=False;Read Only=True");
				SQLiteCommand dbcmd = new SQLiteCommand("SELECT * FROM downloads", dbc);
				try
				{
					dbc.Open();

					using (SQLiteDataReader reader = dbcmd.ExecuteReader())
					{
						while(reader.Read())
						{
							// Returning here still runs the finally block, so the connection is
							// closed and the copy deleted.
							if (worker!=null && worker.CancellationPending) {return;}

							long id = reader.GetInt64(0);
							string currentPath = reader.GetString(1);
							string targetPath = reader.GetString(2);

							// Each item records the live database path rather than the copy, and
							// DeleteTargets compares against that path to pick its rows.
							DownloadItem item = new DownloadItem(id, currentPath, targetPath, chDatabasePath);
							AddItem(item);
							OnFound(this, new FoundEventArgs(item));
                        }
                    }
					dbcmd.Dispose(); dbcmd = null;
				}
				catch (Exception ex)
				{
					Setup.Logger.WriteErrorLog(ex.StackTrace);
				}
				finally
				{
					if (!(dbc.State == ConnectionState.Closed))
					{
						dbc.Close();
					}
					// The temporary copy is removed once it has been read.
					FileOperation.SilentDelete(tempFile);
				}
			}
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			DeletedCount = 0;
			int totalCount = this.Count;
			if (totalCount == 0) { return 0; }

			string chDatabasePath = Path.Combine(ChromePaths.defaultProfilePath(), "History");

			if (File.Exists(chDatabasePath))
			{
				SQLiteConnection dbc = Db.OpenConnection(chDatabasePath);
				SQLiteCommand dbcmd = dbc.CreateCommand();
				try
				{
					dbc.Open();

					foreach (DownloadItem downloadItem in this.Items)
					{
						// Only items found in this same database path, compared ignoring case, are
						// deleted.
						if (String.Equals(chDatabasePath, downloadItem.DatabasePath, StringComparison.CurrentCultureIgnoreCase))
						{
							if (worker != null && worker.CancellationPending) { break; }
							dbcmd.CommandText = string.Format("DELETE FROM downloads WHERE id = {0}", downloadItem.Id);
							// IsDeleted is cleared first and set only after the DELETE succeeds,
							// so an item whose delete throws stays marked not deleted; the catch
							// then ends the loop.
							downloadItem.IsDeleted = false;
							dbcmd.ExecuteNonQuery();
							DeletedCount++;
							downloadItem.IsDeleted = true;
							// Progress is a percentage of all items, for example 3 deleted out of
							// 12 gives 25.0.
							OnDelete(this, ((100.0f * DeletedCount) / totalCount));
						}
					}
					dbcmd.Dispose(); dbcmd = null;
				}
				catch (Exception ex)
				{
					Setup.Logger.WriteErrorLog(ex.StackTrace);
				}
				finally
				{
					if (!(dbc.State == ConnectionState.Closed))
					{
						dbc.Close();
					}
				}
			}

			return DeletedCount;
		}
	}
}
