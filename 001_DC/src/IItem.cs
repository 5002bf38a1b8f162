/*
 * Contract for every listed item: size, exclude and delete flags, description, image index, and
 * DeleteTarget with a wipe flag. The cookie fields are what ChCookieScanner uses to match rows
 * when deleting.
 */
namespace DC
{
	public interface IItem
	{
		Size Size { get; }

		bool IsExcluded
		{
			get;
			set;
		}

		bool IsDeleted
		{
			get;
			set;
		}

		string Description
		{
			get;
		}

		int ImageIndex
		{
			get;
			set;
		}

		bool DeleteTarget(bool wipeFreeSpace);

		string Content
		{
			get;
		}

		string CookieId
		{
			get;
		}

		string CookieHost
		{
			get;
		}

		string CookieName
		{
			get;
		}

		string CookieDatabasePath
		{
			get;
		}

		string FullName
		{
			get;
		}
	}
}
