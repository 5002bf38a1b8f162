namespace DC
{
	/// <summary>
	/// A row of the browser's download history; the scanner removes the row, so deleting the item
	/// only flags it.
	/// </summary>
	public class DownloadItem : IItem
	{
		public long Id;
		public string DatabasePath;
		private string m_currentPath;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public DownloadItem(long id, string currentPath, string targetPath, string databasePath)
		{
			Id = id;
			m_currentPath = currentPath;
			DatabasePath = databasePath;
		}

		public Size Size
		{
			get { return new Size(0); }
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
			get { return m_currentPath; }
		}

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; }
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			return IsDeleted = true;
		}

		public string Content { get; private set; }

		public string CookieId { get; private set; }

		public string CookieHost { get; private set; }

		public string CookieName { get; private set; }

		public string CookieDatabasePath { get; private set; }

		public string FullName { get; private set; }
	}
}
