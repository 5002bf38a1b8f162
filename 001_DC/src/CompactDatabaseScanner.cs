using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Setup;

namespace DC
{
	/// <summary>
	/// Finds the SQLite databases under a set of folders; cleaning compacts them and never
	/// deletes them.
	/// </summary>
	public class CompactDatabaseScanner : Scanner
	{
		private static readonly byte[] SqliteHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");

		private string[] m_paths;
		private string m_searchPattern;

		public CompactDatabaseScanner(string[] paths, string searchPattern)
		{
			m_paths = paths;
			m_searchPattern = searchPattern;
		}

		/// <summary>
		/// Lists every file matching the pattern at any depth under the paths that starts with the
		/// SQLite header.
		/// </summary>
		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			foreach (string path in m_paths)
			{
				if (!Directory.Exists(path))
				{
					continue;
				}

				try
				{
					foreach (string file in Directory.GetFiles(path, m_searchPattern, SearchOption.AllDirectories))
					{
						if (worker != null && worker.CancellationPending)
						{
							return;
						}

						if (IsDatabase(file))
						{
							var item = new CompactDatabaseItem(file);
							AddItem(item);
							OnFound(this, new FoundEventArgs(item));
						}
					}
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
			}
		}

		private static bool IsDatabase(string file)
		{
			try
			{
				using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					var header = new byte[SqliteHeader.Length];
					int read = stream.Read(header, 0, header.Length);
					if (read != header.Length)
					{
						return false;
					}

					for (int i = 0; i < header.Length; i++)
					{
						if (header[i] != SqliteHeader[i])
						{
							return false;
						}
					}

					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
				return false;
			}
		}
	}

	/// <summary>
	/// A database to compact; its size is what compacting freed, zero until it has run.
	/// </summary>
	public class CompactDatabaseItem : IItem
	{
		private string m_path;
		private long m_freed;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public CompactDatabaseItem(string path)
		{
			m_path = path;
		}

		public Size Size
		{
			get { return new Size(m_freed); }
		}

		public bool IsExcluded
		{
			get { return m_isExcluded; }
			set { m_isExcluded = value; }
		}

		public bool IsDeleted
		{
			get { return m_isDeleted; }
			set { m_isDeleted = value; }
		}

		public string Description
		{
			get { return m_path; }
		}

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; }
		}

		/// <summary>
		/// Compacts the database with VACUUM; a failure is logged and returns false.
		/// </summary>
		public bool DeleteTarget(bool wipeFreeSpace)
		{
			try
			{
				long before = new FileInfo(m_path).Length;
				using (var connection = Db.OpenConnection(m_path))
				{
					connection.Open();
					using (var command = connection.CreateCommand())
					{
						command.CommandText = "VACUUM";
						command.ExecuteNonQuery();
					}
				}

				m_freed = before - new FileInfo(m_path).Length;
				IsDeleted = true;
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
				IsDeleted = false;
			}

			return IsDeleted;
		}

		public string Content { get; private set; }

		public string CookieId { get; private set; }

		public string CookieHost { get; private set; }

		public string CookieName { get; private set; }

		public string CookieDatabasePath { get; private set; }

		public string FullName { get; private set; }
	}
}
