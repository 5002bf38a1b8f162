using System;
using System.IO;
using Setup;

namespace DC
{
	/// <summary>
	/// A file or a folder found by a file scanner; deleting it removes it from the disk.
	/// </summary>
	public class FileItem : IItem
	{
		private string m_path;
		private Size m_size;
		private bool m_isFolder;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public FileItem(string path, long size, bool isFolder)
		{
			this.m_path = path;
			this.m_size = new Size(size);
			this.m_isFolder = isFolder;
		}

		public Size Size
		{
			get { return m_size; }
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
		/// A folder is deleted with all it holds; a file is overwritten once first when
		/// wipeFreeSpace is set. A failure is logged and returns false.
		/// </summary>
		public bool DeleteTarget(bool wipeFreeSpace)
		{
			try
			{
				if (m_isFolder)
				{
					Directory.Delete(m_path, true);
				}
				else if (wipeFreeSpace)
				{
					Win32.WipeFile(m_path, 1);
				}
				else
				{
					File.Delete(m_path);
				}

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

		public string FullName
		{
			get { return m_path; }
		}
	}
}
