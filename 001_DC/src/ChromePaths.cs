using System;
using System.Collections.Generic;
using System.IO;

namespace DC
{
	/// <summary>
	/// Where Chrome keeps its user data.
	/// </summary>
	public static class ChromePaths
	{
		/// <summary>
		/// The local application data folder, ending in a separator.
		/// </summary>
		public static string appData()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// The Default profile folder.
		/// </summary>
		public static string defaultProfilePath()
		{
			return Path.Combine(UserDataPath(), "Default");
		}

		/// <summary>
		/// The existing profile folders: Default and each "Profile N".
		/// </summary>
		public static List<string> getProfilePaths()
		{
			var profiles = new List<string>();
			string userData = UserDataPath();
			if (Directory.Exists(userData))
			{
				foreach (string folder in Directory.GetDirectories(userData))
				{
					string name = Path.GetFileName(folder);
					if (name == "Default" || name.StartsWith("Profile ", StringComparison.Ordinal))
					{
						profiles.Add(folder);
					}
				}
			}

			return profiles;
		}

		private static string UserDataPath()
		{
			return Path.Combine(appData(), "Google", "Chrome", "User Data");
		}
	}
}
