using System;
using System.IO;

namespace Setup
{
	/// <summary>
	/// The engine's error log: one dated line per call, appended to a file in the engine's data
	/// folder.
	/// </summary>
	public static class Logger
	{
		private static readonly object logLock = new object();

		public static void WriteErrorLog(string message)
		{
			Append(message);
		}

		/// <summary>
		/// Same as the one-argument overload, with the code written in front of the message.
		/// </summary>
		public static void WriteErrorLog(string message, int code)
		{
			Append("[" + code + "] " + message);
		}

		private static void Append(string message)
		{
			// Logging is called from catch blocks, so it must never throw itself.
			try
			{
				lock (logLock)
				{
					File.AppendAllText(Path.Combine(Mutual.DataFolder(), "error.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
