namespace DC
{
	/// <summary>
	/// A cookie record; the scanner that found it removes the record, so deleting the item only
	/// flags it.
	/// </summary>
	public class CookieItem : IItem
	{
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public CookieItem(long id, string host, string name, string databasePath)
		{
			CookieId = id.ToString();
			CookieHost = host;
			CookieName = name;
			CookieDatabasePath = databasePath;
		}

		/// <summary>
		/// A cookie reports no size of its own.
		/// </summary>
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
			get { return CookieHost; }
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
