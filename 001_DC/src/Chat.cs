using System;

namespace DC
{
	/// <summary>
	/// A chat message item; deleting it only marks it as deleted.
	/// </summary>
	[Serializable]
	public class Chat : IItem
	{
		public string Message;
		public string Receiver;
		public string Sender;
		public DateTime Time;
		private Size m_size;
		private string m_content;
		private string m_cookieId;
		private string m_cookieHost;
		private string m_cookieName;
		private string m_cookieDatabasePath;
		private string m_fullName;

		public Chat()
		{
		}

		/// <summary>
		/// Constructs a Chat item from the MSN parameters
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="receiver"></param>
		/// <param name="time"></param>
		/// <param name="message"></param>
		public Chat(string sender, string receiver, DateTime time, string message)
		{
			this.Sender = sender;
			this.Receiver = receiver;
			this.Time = time;
			this.Message = message;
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

		private void SetSize(Size value)
		{
			this.m_size = value;
		}

		/// <summary>
		/// Returns also false if it's already deleted.
		/// </summary>
		public bool IsExcluded { get; set; }

		/// <summary>
		/// True if already deleted.
		/// </summary>
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Gets the description of the chat message.
		/// </summary>
		public string Description
		{
			get
			{
				// Shown as "sender: message".
				return Sender + ": " + Message;
			}
		}

		/// <summary>
		/// The image index of the icon.
		/// </summary>
		public int ImageIndex { get; set; }

		/// <summary>
		/// Deletes the given item or does nothing if it's already deleted.
		/// </summary>
		public bool DeleteTarget(bool wipeFreeSpace)
		{
			// Nothing on disk is changed here.
			return this.IsDeleted = true;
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
	}
}
