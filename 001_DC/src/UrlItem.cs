/*
 * UrlItem implements IItem for a URL entry: Description returns the URL and Size is always the
 * default value. The content, cookie and full-name values can be set only through private setters.
 * DeleteTarget only flips the IsDeleted flag and touches no file or store itself.
 */
namespace DC
{
	public class UrlItem : IItem
	{
		private string url;

		/// <summary>
		/// This public field is set only by the two-argument constructor; the one-argument
		/// constructor leaves it at 0.
		/// </summary>
		public long Id;

		private bool isExcluded;

		private bool isDeleted;

		private int imageIndex;

		private string content;

		private string cookieId;

		private string cookieHost;

		private string cookieName;

		private string cookieDatabasePath;

		private string fullName;

		public string Url
		{
			get
			{
				return this.url;
			}
			set
			{
				this.url = value;
			}
		}

		/// <summary>
		/// No byte size is tracked for a URL, so callers always get default(Size).
		/// </summary>
		public Size Size
		{
			get
			{
				return default(Size);
			}
		}

		public bool IsExcluded
		{
			get
			{
				return this.isExcluded;
			}
			set
			{
				this.isExcluded = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return this.isDeleted;
			}
			set
			{
				this.isDeleted = value;
			}
		}

		public string Description
		{
			get
			{
				return this.Url;
			}
		}

		public int ImageIndex
		{
			get
			{
				return this.imageIndex;
			}
			set
			{
				this.imageIndex = value;
			}
		}

		public UrlItem(long id, string url)
		{
			this.Id = id;
			this.Url = url;
		}

		public UrlItem(string url)
		{
			this.Url = url;
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			// The assignment expression yields the assigned true, so the call always reports
			// success, and wipeFreeSpace has no effect.
			return this.IsDeleted = true;
		}

		public string Content
		{
			get
			{
				return this.content;
			}
		}

		private void SetContent(string v)
		{
			this.content = v;
		}

		/// <summary>
		/// Cookie values are read-only from outside; they change only through the private Set
		/// methods.
		/// </summary>
		public string CookieId
		{
			get
			{
				return this.cookieId;
			}
		}

		private void SetCookieId(string v)
		{
			this.cookieId = v;
		}

		public string CookieHost
		{
			get
			{
				return this.cookieHost;
			}
		}

		private void SetCookieHost(string v)
		{
			this.cookieHost = v;
		}

		public string CookieName
		{
			get
			{
				return this.cookieName;
			}
		}

		private void SetCookieName(string v)
		{
			this.cookieName = v;
		}

		public string CookieDatabasePath
		{
			get
			{
				return this.cookieDatabasePath;
			}
		}

		private void SetCookieDatabasePath(string v)
		{
			this.cookieDatabasePath = v;
		}

		public string FullName
		{
			get
			{
				return this.fullName;
			}
		}

		private void SetFullName(string v)
		{
			this.fullName = v;
		}
	}
}
