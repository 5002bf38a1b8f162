/*
 * Collects Chrome cookies and two Chrome cache folders as one scanner. Two file sub-scanners cover
 * the Cache and Media Cache folders, and their Found and Delete events are passed on as this
 * scanner's. Analyse copies each profile's Cookies database to a temporary file, reads the rows
 * through a read-only connection, and adds one CookieItem per row. DeleteTargets runs the
 * sub-scanners first, then opens each profile's real Cookies database and deletes the rows of
 * listed items that still match by creation time and name. Count, Size and SizeFreed add the
 * sub-scanners' figures to this scanner's own, and Reset clears all three.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using System.ComponentModel;
using Util;

namespace DC
{
    public class ChCookieScanner : ChromeScanner
    {
        /// <summary>
        /// Looks in the default profile's Cache folder for the entry named Cache_Data, with the
        /// ScanPath flag false.
        /// </summary>
        public class CookieChromeFileScanner : ChromeFileScanner
        {
            public CookieChromeFileScanner()
            {
                var filePath = ChromePaths.defaultProfilePath();
                ScanPaths.Add(new ScanPath(filePath + "\\Cache",false));
                FindWhat = "Cache_Data";
            }
        }

        /// <summary>
        /// Looks at the default profile's Media Cache folder itself, with the ScanPath flag true.
        /// </summary>
        public class CookieChromeFileScanner2 : ChromeFileScanner
        {
            public CookieChromeFileScanner2()
            {
                var filePath = ChromePaths.defaultProfilePath();
                ScanPaths.Add(new ScanPath(filePath + "\\Media Cache", true));
                FindWhat = "Media Cache";
            }
        }

        /// <summary>
        /// Both sub-scanners are built when the fields are set, before the constructor body runs,
        /// so they exist when their events are wired below.
        /// </summary>
        CookieChromeFileScanner m_fileScanner = new CookieChromeFileScanner();
        CookieChromeFileScanner2 m_fileScanner2 = new CookieChromeFileScanner2();

        public ChCookieScanner()
        {
            // Subscribes this scanner's OnDelete and OnFound to the sub-scanners' events. Cache
            // files they find and delete are then reported as if found and deleted here.
            m_fileScanner.Delete += OnDelete;
            m_fileScanner.Found += OnFound;
            m_fileScanner2.Delete += OnDelete;
            m_fileScanner2.Found += OnFound;
        }

        public static SQLiteConnection OpenConnection(string dbPath)
        {
            // Builds a read-only connection but does not open it; the caller must call Open.
            // Analyse uses it only on the temporary copy.
            return new SQLiteConnection(string.Format("Data Source={0};Read Only=True", dbPath));
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            // Returns at once when cancel is requested before any work. Once past this line,
            // cancellation is checked only between cookie rows.
            if (worker.CancellationPending) return;

            m_fileScanner.Analyse(worker, ea);
            m_fileScanner2.Analyse(worker, ea);

            // One temp name serves every profile. Each copy overwrites it and is deleted after
            // use, so the live Cookies file is only read through a copy.
            var tempFile = PathExtensions.GetTempFileName(Path.GetTempPath(), MethodBase.GetCurrentMethod());

            // Rows are read from every profile, while the two cache sub-scanners above cover only
            // the default profile.
            foreach (var profilePath in ChromePaths.getProfilePaths())
            {
                string path = Path.Combine(profilePath, "Cookies");
                if (File.Exists(path))
                {
                    // Up to 4 tries at 200 ms apart; only the first failure logs the exception. If
                    // every try fails, this profile is skipped.
                    bool copied = false;
                    for (int tryRound = 0; tryRound < 4; tryRound++)
                    {
                        try
                        {
                            File.Copy ( path, tempFile, true );
                            File.SetAttributes(tempFile, FileAttributes.Temporary);
                            copied = true;
                            break;
                        }
                        catch (Exception e)
                        {
                            if (tryRound == 0)
                                Setup.Logger.WriteErrorLog("Round: " + tryRound.ToString() + ", source file: " + path + ", target file: " + tempFile + ", exception: " + e.ToString());
                            else
                                Setup.Logger.WriteErrorLog("Round: " + tryRound.ToString() + ", source file: " + path + ", target file: " + tempFile);
                            Thread.Sleep(200);
                        }
                    }
                    // A profile whose database could not be copied is skipped without opening a
                    // connection.
                    if (!copied) continue;

                    using (var connection = OpenConnection (tempFile))
                    {
                        using (var command = connection.CreateCommand ())
                        {
                            // The connection is opened through the command, which shares it; the
                            // query cannot run until it is open.
                            command.Connection.Open ();
                            command.CommandText = "select creation_utc,host_key,name from cookies";

                            using (var reader = command.ExecuteReader ())
                            {
                                while ( reader.Read() )
                                {
                                    // The break ends reading this profile only. Later profiles are
                                    // still copied, but their reading stops at the first row.
                                    if ( worker.CancellationPending ) break;

                                    try
                                    {
                                        // The columns are read in the order selected: creation_utc,
                                        // host_key, name. A row whose values do not match these
                                        // types throws, and is logged and skipped.
                                        long creationTimeUtcTicks = reader.GetInt64 ( 0 );
                                        string hostKey = reader.GetString ( 1 );
                                        string name = reader.GetString ( 2 );

                                        // The item keeps the path of the real Cookies database,
                                        // not the temp copy; DeleteTargets later matches on this
                                        // path.
                                        var item = new CookieItem (
                                                       creationTimeUtcTicks,
                                                       hostKey,
                                                       name,
                                                       path );

                                        this.AddItem ( item );
                                        this.OnFound(this, new FoundEventArgs ( item ) );
                                    }
                                    catch ( Exception e )
                                    {
                                        Setup.Logger.WriteErrorLog("Chrome Cookies DB error: " + e.Message);
                                    }
                                }
                            }
                        }
                    }

                    // The copy is removed after each profile, so the next profile's copy starts
                    // from a fresh file.
                    FileOperation.SilentDelete(tempFile);
                }
            }
            // Deletes the temp file again after the loop, covering a profile whose copy failed and
            // was skipped by continue.
            FileOperation.SilentDelete(tempFile);
        }

        /// <summary>
        /// Deletes the items from the disk or registry.
        /// </summary>
        /// <param name="howMany">How many items to process. To process all items pass -1</param>
        /// <param name="wipeFreeSpace">If true the files and chats will be wiped off (overwritted.)</param>
        /// <returns>Returns the number of deleted items.</returns>
        public override int DeleteTargets
        (
            int howMany,
            bool wipeFreeSpace,
            BackgroundWorker worker, DoWorkEventArgs ea,
            bool fromDeepClean
        )
        {
            // Cache files go first, and each sub-scanner's count starts the total. A cancel
            // request after either one returns before any cookie is touched.
            this.DeletedCount = m_fileScanner.DeleteTargets ( howMany, wipeFreeSpace, worker, ea, fromDeepClean);
            if(worker.CancellationPending)
                return this.DeletedCount;
            this.DeletedCount += m_fileScanner2.DeleteTargets ( howMany, wipeFreeSpace, worker, ea, fromDeepClean );
            if ( worker.CancellationPending )
                return this.DeletedCount;

            // The progress base includes the sub-scanners' items, matching DeletedCount, which
            // already holds their deletions. For example, with 10 cache files deleted and 30
            // cookies, the first cookie deleted reports 100 × 11 / 40 = 27.5.
            int countOfAll = this.Count;

            try
            {
                // delete registered items
                foreach ( var path in ChromePaths.getProfilePaths() )
                {
                    // Each profile's real database is opened in turn. Only items whose stored path
                    // equals this file, ignoring case, are handled while it is open.
                    string dbFile = Path.Combine ( path, "Cookies" );
                    if (File.Exists(dbFile))
                    {
                        // The real database is opened writable for the delete.
                        using (var connection = Db.OpenConnection(dbFile))
                        {
                            using (var command = connection.CreateCommand())
                            {
                                command.Connection.Open();

                                foreach (IItem item in Items)
                                {
                                    if ( string.Equals ( dbFile, item.CookieDatabasePath, StringComparison.CurrentCultureIgnoreCase ) )
                                    {
                                        // This break leaves only the current profile's items; the
                                        // next profile's database is still opened.
                                        if(worker.CancellationPending) break;

                                        // Before deleting, the row is looked up by creation time
                                        // and its name compared with the item's. If the row is
                                        // gone or now holds another name, ExecuteScalar gives null
                                        // or a mismatch and nothing is deleted.
                                        command.CommandText = "select name from cookies where creation_utc=@creationUtc";
                                        command.Parameters.Clear();
                                        command.Parameters.AddWithValue("@creationUtc", item.CookieId);
                                        var name = command.ExecuteScalar();
                                        if (name != null && name.ToString() == item.CookieName)
                                        {
                                            // The parameter set for the select is reused, so the
                                            // delete removes every row with that creation time.
                                            // The next item sets the select text back.
                                            command.CommandText = "delete from cookies where creation_utc=@creationUtc";
                                            // The item is marked deleted only after
                                            // ExecuteNonQuery returns. A throw leaves it false,
                                            // and the catch below ends all remaining profiles
                                            // after logging the stack trace.
                                            item.IsDeleted = false;
                                            command.ExecuteNonQuery();
                                            ++this.DeletedCount;
                                            item.IsDeleted = true;
                                            OnDelete(this, 100.0f * this.DeletedCount / ( countOfAll ));
                                        }
                                    }
                                }
                            }
                        }
                        
                    }
                }
            }
            catch (Exception _e)
            {
                Setup.Logger.WriteErrorLog(_e.StackTrace);
            }

            return this.DeletedCount;
        }

        /// <summary>
        /// Clears this scanner's own items and both sub-scanners', so a new Analyse does not add to
        /// old results.
        /// </summary>
        public override void Reset()
        {
            base.Reset ();
            m_fileScanner.Reset ();
            m_fileScanner2.Reset ();
        }

        /// <summary>
        /// The count is this scanner's cookies plus both sub-scanners' files. DeleteTargets uses it
        /// as the progress base.
        /// </summary>
        public override int Count
        {
            get
            {
                return base.Count + m_fileScanner.Count + m_fileScanner2.Count;
            }
        }

        public override Size SizeFreed
        {
            get
            {
                return base.SizeFreed + m_fileScanner.SizeFreed + m_fileScanner2.SizeFreed;
            }
        }

        public override Size Size
        {
            get
            {
                return base.Size + m_fileScanner.Size + m_fileScanner2.Size;
            }
        }
    }

}
