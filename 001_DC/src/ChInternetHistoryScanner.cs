/*
 * Lists the URLs in the History database of every Chrome profile and later deletes them from those
 * databases. Analyse fills the urls field through GetHistory, which reads a temporary copy of each
 * profile's database and also adds a UrlItem for each row to the scanner's items. DeleteTargets
 * passes that same list to ClearHistory, which opens each live database and deletes matching rows
 * by id. ClearHistory removes deleted entries from the list it receives, so the field shrinks as
 * rows go.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SQLite;
using System.ComponentModel;
using System.Reflection;
using Util;
using System.Data.Common;

#endregion

namespace DC
{
	/// <summary>
	/// Library with methods for cleaning Google Chrome's Internet History.
	/// </summary>
	public class ChInternetHistoryScanner : ChromeFileScanner
	{
		/// <summary>
		/// Filled by Analyse and consumed by DeleteTargets; each Analyse replaces it with a new
		/// list.
		/// </summary>
		private List<URL> urls = new List<URL>();
		private ChInternetHistoryScanner.IndexedDBSubScanner idbss;
		private ChInternetHistoryScanner.LevelDBSubScanner ldbss;

		public ChInternetHistoryScanner() : base()
		{
		}

		public override bool RequireClosing
		{
			get
			{
				return true;
			}
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			GetHistory (out this.urls, worker);
		}

		public override int DeleteTargets(bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			// DeletedCount receives the rows removed across all profiles; if ClearHistory throws,
			// it keeps its previous value.
			this.DeletedCount = ClearHistory(this.urls);
			return this.DeletedCount;
		}

		public bool GetHistory(out List<URL> urls, BackgroundWorker worker)
		{
			urls = new List<URL>();
			string tempFile = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());

			try
			{
				foreach (string currPath in ChromePaths.getProfilePaths())
				{
                    if (worker != null && worker.CancellationPending) { break; }
					string databasePath = Path.Combine(currPath, "History");
                    if (File.Exists(databasePath))
                    {
                        bool copied = false;
                        // Up to four copy attempts are made with a 200 ms pause after each
                        // failure, so a profile whose copy always fails waits about 800 ms before
                        // it is skipped.
                        for (int j=0; j<4; j++)
                        {
                            if (worker != null && worker.CancellationPending) { break; }
                            try
                            {
                                File.Copy(databasePath, tempFile, true);
                                File.SetAttributes(tempFile, FileAttributes.Temporary);
                                copied = true;
                                break;
                            }
                            catch (Exception ex)
                            {
                                // Only the first failure logs the full exception; later attempts
                                // log a short line with the attempt number.
                                if (j==0)
                                {
                                    Setup.Logger.WriteErrorLog("Consecutive attempts " + j.ToString() + " to copy " + databasePath + " to " + tempFile + " failed - clear browser data and restart DC.\n" + ex);
                                }
                                else
                                {
                                    Setup.Logger.WriteErrorLog("Attempt " + j.ToString() + " to copy " + databasePath + " to " + tempFile);
                                }
                                System.Threading.Thread.Sleep(200);
                            }
                        }
                        // If every copy attempt failed, this profile is skipped.
                        if (!copied) continue;
                        using (SQLiteConnection dbc = Db.OpenConnection(tempFile))
						{
							using (SQLiteCommand dbcmd = dbc.CreateCommand())
							{
								dbc.Open();
								// Ordering by visit_count makes urls, and the items, run from
								// least to most visited.
								dbcmd.CommandText = "select * from urls order by visit_count";
								using (SQLiteDataReader reader = dbcmd.ExecuteReader())
								{
									while (reader.Read())
									{
										// Columns are read by name, so their position in the table
										// does not matter.
										long id = Convert.ToInt64(reader["id"]);
										string currentPath = reader["url"].ToString();
										string title = reader["title"].ToString();
										DateTime lastVisitTime = new DateTime();
										object value = reader["last_visit_time"];
										// Multiplying by 10 turns microseconds into 100 ns ticks:
										// a stored 1,000,000 becomes 10,000,000 ticks, one second
										// after the epoch. A missing or NULL value leaves
										// DateTime's default.
										if (value != null && !(value is DBNull))
										{
                                            // Chrome stores microseconds since 1601-01-01 UTC.
                                            lastVisitTime = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(Convert.ToInt64(value) * 10);
                                        }
 										int count = 0;
                                        value = reader["visit_count"];
                                        if (value != null && !(value is DBNull))
                                        {
                                            count = Convert.ToInt32(value);
                                        }

                                        URL url = new URL(id, currentPath, title, lastVisitTime, count, null);
										urls.Add(url);
										UrlItem item = new UrlItem(currentPath);
										this.AddItem(item);
										this.OnFound(this, new FoundEventArgs(item));
										// This break leaves only the row loop; the profile loop
										// checks cancellation again at its top.
										if (worker != null && worker.CancellationPending) { break; }
									}
								}
							}
						}
					}
				}
			}
			finally
			{
				// The single temporary file is reused for every profile and removed once at the end,
				// also when reading a copy throws.
				Util.FileOperation.SilentDelete(tempFile);
			}
			// Returns true whenever it does not throw.
			return true;
		}

		/// <summary>
		/// Works on the live databases, one profile at a time, and returns the total number of rows
		/// deleted.
		/// </summary>
		public int ClearHistory(List<URL> urls)
		{
			List<URL> removedUrls = new List<URL>();
			int removedCount = 0;

			// Loop through the list of Chrome profiles (folders that store database files.
			foreach (string currPath in ChromePaths.getProfilePaths())
			{
				try
				{
					string databasePath = Path.Combine(currPath, "History");
					if (File.Exists(databasePath))
					{
						using (SQLiteConnection dbc = Db.OpenConnection(databasePath))
						{
							using (SQLiteCommand dbcmd = dbc.CreateCommand())
							{
								dbc.Open();
								foreach (URL possibleUrl in urls)
								{
									dbcmd.CommandText = string.Format("select url from urls where id = {0} order by visit_count", possibleUrl.Id);
									object result = dbcmd.ExecuteScalar();
									// Row ids belong to one profile's database, so a row is
									// deleted only when its id exists and its url equals the
									// listed url, ignoring case; an id that names a different url
									// in another profile is left alone.
									if (result != null && result != DBNull.Value && String.Equals(Convert.ToString(result), possibleUrl.Url, StringComparison.InvariantCultureIgnoreCase))
									{
										dbcmd.CommandText = string.Format("delete from urls where id = {0}", possibleUrl.Id);
										dbcmd.ExecuteNonQuery();
										removedUrls.Add(possibleUrl);
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// The message of the wrapping exception is the number of rows removed in the
					// failing profile. The finally block runs before it propagates, so those urls
					// still leave the list, but no total is returned.
					throw new Exception(removedUrls.Count.ToString(), ex);
				}
				finally
				{
					//! Remove each of the removedUrls from the urls.
					foreach (URL url in removedUrls)
					{
						urls.Remove(url);
					}
					// Each profile's count is added and the list cleared, so every profile starts
					// its own tally.
					removedCount += removedUrls.Count;
					removedUrls.Clear();
				}
			}

			return removedCount;
		}

		private sealed class LevelDBSubScanner : FileSubScanner
		{
			/// <summary>
			/// Adds the Local Storage folder with the flag false and sets the "file*" pattern.
			/// </summary>
			public LevelDBSubScanner (Scanner a) : base (a)
			{
				this.AllowScanOfLockedFiles = true;
				string appData = ChromePaths.appData();
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				FindWhat = "file*";
			}
		}

		private sealed class IndexedDBSubScanner : FileSubScanner
		{
			/// <summary>
			/// Adds the Local Storage folder with the flag false and sets no FindWhat of its own.
			/// </summary>
			public IndexedDBSubScanner (Scanner a) : base (a)
			{
				this.AllowScanOfLockedFiles = true;
				string appData = ChromePaths.appData();
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
				ScanPaths.Add(new FileScanner.ScanPath (appData + @"Google\Chrome\User Data\Default\Local Storage", false));
			}
		}
	}
}
