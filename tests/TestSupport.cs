using System;
using System.ComponentModel;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Folders of the test run: each test makes what it needs under the run's HOME and removes it.
	/// </summary>
	public static class TestSupport
	{
		public static BackgroundWorker Worker()
		{
			return new BackgroundWorker { WorkerSupportsCancellation = true };
		}

		public static string LocalAppData
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); }
		}

		public static string RoamingAppData
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
		}

		/// <summary>
		/// Creates the file with the given text, and its folders.
		/// </summary>
		public static string MakeFile(string path, string text = "data")
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		public static void RemoveFolder(string path)
		{
			if (Directory.Exists(path))
			{
				Directory.Delete(path, true);
			}
		}
	}
}
