namespace DC
{
	/// <summary>
	/// An entry of the DNS cache; the scanner flushes the cache, so deleting the item only flags
	/// it.
	/// </summary>
	public class DnsItem : IItem
	{
		private string m_host;
		private string m_address;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public DnsItem(string host, string address)
		{
			m_host = host;
			m_address = address;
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

		/// <summary>
		/// The host and the address it resolved to.
		/// </summary>
		public string Description
		{
			get { return m_host + " " + m_address; }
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
