using System;
using System.Diagnostics;
using Setup;

namespace DC
{
	/// <summary>
	/// An event log; deleting the item clears all its entries.
	/// </summary>
	public class LogItem : IItem
	{
		private EventLog m_log;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public LogItem(EventLog log)
		{
			m_log = log;
		}

		/// <summary>
		/// The number of entries the log holds.
		/// </summary>
		public int Count
		{
			get { return m_log.Entries.Count; }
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
			get { return m_log.Log; }
		}

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; }
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			try
			{
				m_log.Clear();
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
