using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DC;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Chrome's user data, laid out as Chrome keeps it, with small databases the tests make.
	/// </summary>
	public class ChromeScannerTests : IDisposable
	{
		private readonly string userData = Path.Combine(TestSupport.LocalAppData, "Google", "Chrome", "User Data");

		private string Profile(string name)
		{
			return Path.Combine(userData, name);
		}

		/// <summary>
		/// The parent folder is made first because SQLite creates the file but not the folders
		/// above it.
		/// </summary>
		private static string MakeDatabase(string path, params string[] statements)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var connection = new SQLiteConnection("Data Source=" + path))
			{
				connection.Open();
				foreach (string statement in statements)
				{
					using (var command = new SQLiteCommand(statement, connection))
					{
						command.ExecuteNonQuery();
					}
				}
			}
			// Pooled connections can keep the file open, which would block the scanner's copy and
			// delete and the cleanup in Dispose.
			SQLiteConnection.ClearAllPools();
			return path;
		}

		private static long Scalar(string path, string query)
		{
			using (var connection = new SQLiteConnection("Data Source=" + path))
			{
				connection.Open();
				using (var command = new SQLiteCommand(query, connection))
				{
					return Convert.ToInt64(command.ExecuteScalar());
				}
			}
		}

		/// <summary>
		/// The scanners' temporary copies in the temp folder, named after the scanner.
		/// </summary>
		private static int TemporaryCopies(string scanner)
		{
			// Callers compare the count before and after rather than expect none, since the temp
			// folder is shared.
			return Directory.GetFiles(Path.GetTempPath(), scanner + ".*.tmp").Length;
		}

		public void Dispose()
		{
			// Pools are cleared before the folder is removed so no open handle keeps a database
			// from being deleted.
			SQLiteConnection.ClearAllPools();
			TestSupport.RemoveFolder(Path.Combine(TestSupport.LocalAppData, "Google"));
		}

		[Fact]
		public void HistoryOfEveryProfileIsListedThenDeleted()
		{
			// 13350000000000000 microseconds after 1601-01-01 is in 2024.
			const string table = "create table urls (id integer primary key, url text, title text, visit_count integer, last_visit_time integer)";
			string first = MakeDatabase(Path.Combine(Profile("Default"), "History"), table,
				"insert into urls values (1, 'https://a.example/', 'a', 3, 13350000000000000)");
			string second = MakeDatabase(Path.Combine(Profile("Profile 1"), "History"), table,
				"insert into urls values (7, 'https://b.example/', 'b', 1, 13350000000000000)");
			var scanner = new ChInternetHistoryScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			int deleted = scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			// Sorted because the order in which profiles are found is not fixed.
			Assert.Equal(new[] { "https://a.example/", "https://b.example/" }, scanner.Items.Select(i => i.Description).OrderBy(d => d));
			// One row in each of the two profiles gives 2.
			Assert.Equal(2, deleted);
			Assert.Equal(0, Scalar(first, "select count(*) from urls"));
			Assert.Equal(0, Scalar(second, "select count(*) from urls"));
		}

		[Fact]
		public void DownloadHistoryIsReadFromTheDefaultProfileThenDeleted()
		{
			string history = MakeDatabase(Path.Combine(Profile("Default"), "History"),
				"create table downloads (id integer primary key, current_path text, target_path text)",
				"insert into downloads values (4, '/home/user/a.zip', '/home/user/a.zip')");
			var scanner = new ChDownloadHistoryScanner();
			int copies = TemporaryCopies("ChDownloadHistoryScanner");

			scanner.Analyse(TestSupport.Worker(), null);
			int deleted = scanner.DeleteTargets(-1, false, TestSupport.Worker(), null, false);

			Assert.Equal(new[] { "/home/user/a.zip" }, scanner.Items.Select(i => i.Description));
			Assert.Equal(1, deleted);
			Assert.Equal(0, Scalar(history, "select count(*) from downloads"));
			// The temporary copy made for reading is gone again after the scan.
			Assert.Equal(copies, TemporaryCopies("ChDownloadHistoryScanner"));
		}

		[Fact]
		public void HistoryCopyIsRemovedWhenReadingItThrows()
		{
			// A History with no urls table makes the read of its copy throw.
			MakeDatabase(Path.Combine(Profile("Default"), "History"), "create table meta (key text)");
			int copies = TemporaryCopies("ChInternetHistoryScanner");

			Assert.ThrowsAny<Exception>(() => new ChInternetHistoryScanner().Analyse(TestSupport.Worker(), null));

			// The copy must be removed even though reading it threw.
			Assert.Equal(copies, TemporaryCopies("ChInternetHistoryScanner"));
		}

		[Fact]
		public void CookiesAndCacheAreListedThenDeleted()
		{
			string cookies = MakeDatabase(Path.Combine(Profile("Default"), "Cookies"),
				"create table cookies (creation_utc integer, host_key text, name text)",
				"insert into cookies values (13350000000000001, '.a.example', 'session')",
				"insert into cookies values (13350000000000002, '.b.example', 'id')");
			string cache = Path.Combine(Profile("Default"), "Cache", "Cache_Data");
			TestSupport.MakeFile(Path.Combine(cache, "data_0"));
			TestSupport.MakeFile(Path.Combine(Profile("Default"), "Cache", "index"));
			// Another profile's Cookies held open with no sharing, so it cannot be copied and is
			// skipped.
			string locked = MakeDatabase(Path.Combine(Profile("Profile 1"), "Cookies"),
				"create table cookies (creation_utc integer, host_key text, name text)",
				"insert into cookies values (13350000000000003, '.c.example', 'x')");
			var scanner = new ChCookieScanner();

			// The lock is held only while analysing and is released before DeleteTargets runs.
			using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			{
				scanner.Analyse(TestSupport.Worker(), null);
			}
			int deleted = scanner.DeleteTargets(-1, false, TestSupport.Worker(), null, false);

			Assert.Equal(new[] { ".a.example", ".b.example" }, scanner.Items.Select(i => i.CookieHost).OrderBy(h => h));
			// The two Default cookies make two of the three; the locked profile's cookie is not
			// among them.
			Assert.Equal(3, scanner.Count);
			Assert.Equal(3, deleted);
			Assert.False(Directory.Exists(cache));
			Assert.Equal(0, Scalar(cookies, "select count(*) from cookies"));
		}

		[Fact]
		public void CacheScanStaysInChromesCacheFolders()
		{
			string cached = TestSupport.MakeFile(Path.Combine(Profile("Default"), "Cache", "Cache_Data", "file"));
			// A file under Google but outside the cache folders must not be listed.
			string other = TestSupport.MakeFile(Path.Combine(TestSupport.LocalAppData, "Google", "Other", "file"));
			var scanner = new ChInternetCacheScanner();

			scanner.Analyse(TestSupport.Worker(), null);

			Assert.Contains(cached, scanner.Items.Select(i => i.FullName));
			Assert.DoesNotContain(other, scanner.Items.Select(i => i.FullName));
		}

		[Fact]
		public void SavedPasswordsOfEveryProfileAreFoundByBothScanners()
		{
			string first = TestSupport.MakeFile(Path.Combine(Profile("Default"), "Login Data"));
			string second = TestSupport.MakeFile(Path.Combine(Profile("Profile 2"), "Login Data"));
			// The System Profile's Login Data must not be listed by either scanner.
			TestSupport.MakeFile(Path.Combine(userData, "System Profile", "Login Data"));

			var chrome = new ChSavedPasswordsScanner();
			chrome.Analyse(TestSupport.Worker(), null);
			var twin = new EdgiumSavedPasswordsScanner();
			twin.Analyse(TestSupport.Worker(), null);

			Assert.Equal(new[] { first, second }, chrome.Items.Select(i => i.FullName).OrderBy(p => p));
			Assert.Equal(new[] { first, second }, twin.Items.Select(i => i.FullName).OrderBy(p => p));
		}

		[Fact]
		public void DatabasesAreCompactedNotDeleted()
		{
			// The 200000-byte blob is deleted again, leaving its free pages in the file, so
			// compacting should shrink it by well over 100000 bytes.
			string database = MakeDatabase(Path.Combine(Profile("Default"), "Web Data"),
				"create table t (x blob)",
				"insert into t values (zeroblob(200000))",
				"delete from t");
			TestSupport.MakeFile(Path.Combine(Profile("Default"), "Preferences"), "{}");
			long before = new FileInfo(database).Length;
			var scanner = new ChCompactDatabaseScanner();

			scanner.Analyse(TestSupport.Worker(), null);
			scanner.DeleteTargets(false, TestSupport.Worker(), null, true);

			Assert.Equal(new[] { database }, scanner.Items.Select(i => i.Description));
			Assert.True(File.Exists(database));
			// The freed size reported must equal how much the file shrank.
			Assert.Equal(before - new FileInfo(database).Length, scanner.SizeFreed.SizeInBytes);
			Assert.True(scanner.SizeFreed.SizeInBytes > 100000);
		}

		[Fact]
		public void DownloadFolderIsTakenFromThePreferences()
		{
			string downloads = Path.Combine(TestSupport.LocalAppData, "Google", "Downloads");
			TestSupport.MakeFile(Path.Combine(Profile("Default"), "Preferences"),
				"{\n   \"download\": {\n      \"default_directory\": \"" + downloads + "\",\n      \"prompt_for_download\": false\n   }\n}\n");
			// Chrome itself writes Preferences on a single line.
			TestSupport.MakeFile(Path.Combine(Profile("Profile 1"), "Preferences"), "{\"download\":{\"default_directory\":\"/elsewhere\"}}");

			var scanner = new ChDownloadScanner();

			// Only the Default profile's folder is expected; Profile 1's "/elsewhere" must not
			// appear.
			Assert.Equal(new[] { downloads }, scanner.ScanPaths.Select(p => p.Path));
		}
	}
}
