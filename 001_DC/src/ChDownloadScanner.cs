#region Using directives

using System.IO;
using System;

#endregion

namespace DC
{
	/// <summary>
	/// Library with methods for cleaning Google Chrome's download folder.
	/// </summary>
	public class ChDownloadScanner : ChromeFileScanner
	{
		public ChDownloadScanner() : base()
		{
			foreach (string currPath in ChromePaths.getProfilePaths())
			{
				// Reads each profile's Preferences file line by line and takes the line after a
				// "download": key as the default download folder.
				string bookmarkPath = Path.Combine(currPath, "Preferences");
				if (File.Exists(bookmarkPath))
				{
					using (StreamReader bookmarkFile = new StreamReader(bookmarkPath))
					{
						string line;
						while((line = bookmarkFile.ReadLine()) != null)
						{
							if(line.Contains(@"""download"":"))
							{
								line = bookmarkFile.ReadLine();
								// Preferences written on a single line has no next line and gives
								// no folder.
								if (line == null) break;
								// Skips past the colon, the space and the opening quote, then
								// drops two trailing characters, the closing quote and one more.
								int remove = line.IndexOf(':') + 3;
								int count = line.Length - 2 - remove;
								this.ScanPaths.Add(new ScanPath(line.Substring(remove, count), true));	// 2 for the "
							}
						}
					}
				}
			}

			this.FindWhat = "file";
		}
	}
}
