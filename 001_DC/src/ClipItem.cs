using System;
using System.Threading;
using System.Windows.Forms;
using Setup;

namespace DC
{
	/// <summary>
	/// The clipboard's content; deleting the item clears the clipboard.
	/// </summary>
	public class ClipItem : IItem
	{
		private bool m_isExcluded;
		private bool m_isDeleted;
		private int m_imageIndex;

		public ClipItem()
		{
		}

		/// <summary>
		/// The number of data formats the clipboard holds.
		/// </summary>
		public int Count
		{
			get
			{
				int count = 0;
				OnClipboardThread(delegate
				{
					IDataObject data = Clipboard.GetDataObject();
					count = data == null ? 0 : data.GetFormats().Length;
				});
				return count;
			}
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
			get { return "Clipboard"; }
		}

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set { m_imageIndex = value; }
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			IsDeleted = OnClipboardThread(Clipboard.Clear);
			return IsDeleted;
		}

		public string Content { get; private set; }

		public string CookieId { get; private set; }

		public string CookieHost { get; private set; }

		public string CookieName { get; private set; }

		public string CookieDatabasePath { get; private set; }

		public string FullName { get; private set; }

		/// <summary>
		/// The clipboard answers only on a single-threaded apartment thread, and scanners run on
		/// worker threads, so each call gets a thread of its own. A failure is logged and gives
		/// false.
		/// </summary>
		private static bool OnClipboardThread(ThreadStart action)
		{
			bool done = false;
			var thread = new Thread(delegate()
			{
				try
				{
					action();
					done = true;
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			return done;
		}
	}
}
