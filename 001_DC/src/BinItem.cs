using System;
using System.ComponentModel;
using System.IO;

namespace DC
{
	/// <summary>
	/// An item in the recycle bin, reached through a Shell32 folder item.
	/// </summary>
	public class BinItem : IItem
	{
		private Shell32.FolderItem2 m_fi;
		private Size m_size;
		private string m_description;
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;
		private string m_content;
		private string m_cookieId;
		private string m_cookieHost;
		private string m_cookieName;
		private string m_cookieDatabasePath;
		private string m_fullName;

		public BinItem(Shell32.FolderItem2 fi)
		{
			this.m_fi = fi;
			this.m_size = new Size(Get_Length((Shell32.FolderItem)fi));
			this.m_description = fi.Name;
		}

		private static byte[] _ioBuffer = new byte[1024];

		/// <summary>
		/// Returns the size in bytes. A file is measured with FileInfo. Archives, zips and folders
		/// that report a size use the size the shell gives; otherwise the folder's children are
		/// added up. Errors give 0 or the sum so far.
		/// </summary>
		private long Get_Length(Shell32.FolderItem folderItem)
		{
			try
			{
				if ( !folderItem.IsFolder )
				{
					FileInfo info = new FileInfo ( folderItem.Path );
					return info.Length;
				}
			}
			catch ( Exception _e )
			{
				Setup.Logger.WriteErrorLog ( _e.StackTrace );
				return 0;
			}

			long l = 0;
			try
			{
				// Links count as 0 bytes, so their targets are never added.
				if (folderItem.IsLink) return 0;

				if(folderItem.Type.ToLower().Contains("archive") || folderItem.Type.ToLower().Contains("zip")) 
				{
					return folderItem.Size;
				}

				if (folderItem.Size > 0) return folderItem.Size;

				// Recursive walk: 0 + 10 + 20 gives 30 for two children.
				foreach (Shell32.FolderItem2 n in ((Shell32.Folder)folderItem.GetFolder).Items())
				{
					l += Get_Length(n);
				}
			}
			catch (Exception psox)
			{
				Setup.Logger.WriteErrorLog(psox.StackTrace);
			}
			return l;
		}

		/// <summary>
		/// Total size.
		/// </summary>
		public Size Size
		{
			get
			{
				return m_size;
			}
		}

		/// <summary>
		/// Returns also false if it's already deleted.
		/// </summary>
		public bool IsExcluded
		{
			get
			{
				return m_isExcluded;
			}

			set
			{
				m_isExcluded = value;
			}
		}

		/// <summary>
		/// True if already deleted.
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}

			set
			{
				m_isDeleted = value;
			}
		}

		/// <summary>
		/// Gets the description of the file or the shortcut.
		/// </summary>
		public string Description
		{
			get
			{
				return m_description;
			}
		}

        /// <summary>
        /// What image this items have.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return m_imageIndex;
            }

            set
            {
                m_imageIndex = value;
            }
        }

		/// <summary>
		/// Deletes the given item or does nothing if it's already deleted.
		/// </summary>
		public bool DeleteTarget(bool wipeFreeSpace)
		{
            // Folders are deleted recursively; files are either wiped with one pass or deleted.
            try
            {
                if (this.m_fi.IsFolder)
                {
                    try
                    {
                        deleteFolderRecursively(this.m_fi.Path);
                    }
                    catch(Exception _e)
                    {
                        // If the folder cannot be removed, the path is tried as a file.
                        try
                        {
                            System.IO.File.Delete(this.m_fi.Path);
                        }
                        catch (Exception _e2)
                        {
                            Setup.Logger.WriteErrorLog(string.Format("Can't delete the directory: {0}, {1}", _e, _e2));
                            this.IsDeleted = false;
                            return false;
                        }
                    }

                }
                else if (wipeFreeSpace)
                {
                    Win32.WipeFile(this.m_fi.Path, 1);
                }
                else
                {
                    System.IO.File.Delete(this.m_fi.Path);
                }

                // A folder that both attempts failed to remove has already returned false.
                this.IsDeleted = true;
            }
            catch (Exception e)
            {
                Setup.Logger.WriteErrorLog(e.StackTrace);
                this.IsDeleted = false;
            }

            return IsDeleted;
		}

		/// <summary>
		/// Contains the Content for this item when it is a Chat (eg MSN Conversation)
		/// </summary>
		public string Content
		{
			get
			{
				return m_content;
			}
		}

		private void SetContent(string value)
		{
			this.m_content = value;
		}

		/// <summary>
		/// When IItem contains a Cookie, this returns the Id of the cookie
		/// </summary>
		public string CookieId
		{
			get
			{
				return m_cookieId;
			}
		}

		private void SetCookieId(string value)
		{
			this.m_cookieId = value;
		}

		/// <summary>
		/// When IItem contains a Cookie, returns the host that created this cookie.
		/// </summary>
		public string CookieHost
		{
			get
			{
				return m_cookieHost;
			}
		}

		private void SetCookieHost(string value)
		{
			this.m_cookieHost = value;
		}

		/// <summary>
		/// When IItem Contains a Cookie, returns the name property of this cookie or null.
		/// </summary>
		public string CookieName
		{
			get
			{
				return m_cookieName;
			}
		}

		private void SetCookieName(string value)
		{
			this.m_cookieName = value;
		}

		public string CookieDatabasePath
		{
			get
			{
				return m_cookieDatabasePath;
			}
		}

		private void SetCookieDatabasePath(string value)
		{
			this.m_cookieDatabasePath = value;
		}

		public string FullName
		{
			get
			{
				return m_fullName;
			}
		}

		private void SetFullName(string value)
		{
			this.m_fullName = value;
		}

        /// <summary>
        /// Clears attributes so read-only files can be deleted. Files that fail are logged and
        /// skipped; the last Directory.Delete then throws if anything remains.
        /// </summary>
        void deleteFolderRecursively(string targetDir)
        {
            if (!Directory.Exists(targetDir)) return;

            string[] files = Directory.GetFiles(targetDir);

            if (files.Length > 0)
            {
                foreach (string file in files)
                {
                    try
                    {
                        File.SetAttributes(file, FileAttributes.Normal);
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        Setup.Logger.WriteErrorLog("Directory.Delete exception: " + e);
                    }
                }
            }

            foreach (string subdir in Directory.GetDirectories(targetDir))
            {
                deleteFolderRecursively(subdir);
            }

            Directory.Delete(targetDir);
        }

    }
}
