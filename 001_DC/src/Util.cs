using System;
using System.IO;
using System.Reflection;

namespace Util
{
	public static class PathExtensions
	{
		/// <summary>
		/// Returns a new, unused file name in the folder, prefixed with the caller's name; the file
		/// itself is not created.
		/// </summary>
		public static string GetTempFileName(this string folder, MethodBase caller)
		{
			string prefix = caller == null ? "tmp" : caller.DeclaringType.Name + "." + caller.Name;
			string fileName;
			do
			{
				fileName = Path.Combine(folder, prefix + "." + Guid.NewGuid().ToString("N") + ".tmp");
			}
			while (File.Exists(fileName));

			return fileName;
		}
	}

	public static class FileOperation
	{
		/// <summary>
		/// Deletes the file if it is there; any error is swallowed.
		/// </summary>
		public static void SilentDelete(string path)
		{
			try
			{
				if (File.Exists(path))
				{
					File.Delete(path);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
