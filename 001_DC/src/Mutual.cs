using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Setup
{
	/// <summary>
	/// Helpers shared by the engine and its programs, and the record of the items the engine has
	/// cleaned.
	/// </summary>
	public static class Mutual
	{
		/// <summary>
		/// Kinds of cleaned items; each kind is recorded in a file of its own.
		/// </summary>
		public enum TipOcisceneStavke
		{
			FOLDERI
		}

		private static readonly object recordLock = new object();

		/// <summary>
		/// The engine's data folder under the local application data: it holds the cleaned-items
		/// record, the error log and the serialized scanners.
		/// </summary>
		internal static string DataFolder()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DC");
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// The user's UI language as a culture name: the language alone ("en", "ru"), with the
		/// region for Chinese ("zh-CN"); "en" where the UI culture is the invariant one.
		/// </summary>
		public static string MyCultureInfo()
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			if (string.IsNullOrEmpty(culture.Name))
			{
				return "en";
			}

			return culture.TwoLetterISOLanguageName == "zh" ? culture.Name : culture.TwoLetterISOLanguageName;
		}

		public static bool Is64BitOS
		{
			get { return Environment.Is64BitOperatingSystem; }
		}

		public static string ProgramFilesx86()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
		}

		/// <summary>
		/// Reads the record of cleaned items of one kind; an empty list when nothing is recorded.
		/// </summary>
		public static List<ZapisOciscenihStavki> UbaciZapisOciscenihStavaka(TipOcisceneStavke tip)
		{
			var zapisi = new List<ZapisOciscenihStavki>();
			lock (recordLock)
			{
				string file = RecordFile(tip);
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						if (line.Length > 0)
						{
							zapisi.Add(new ZapisOciscenihStavki(line));
						}
					}
				}
			}

			return zapisi;
		}

		/// <summary>
		/// Appends one cleaned item to the record of its kind. The last two arguments are details
		/// that callers may pass; the record keeps the path alone.
		/// </summary>
		public static void OnoStoJePocisceno(TipOcisceneStavke tip, string fullPath, object detail1, object detail2)
		{
			lock (recordLock)
			{
				File.AppendAllText(RecordFile(tip), fullPath + Environment.NewLine);
			}
		}

		private static string RecordFile(TipOcisceneStavke tip)
		{
			return Path.Combine(DataFolder(), tip + ".txt");
		}
	}

	/// <summary>
	/// One entry of the cleaned-items record.
	/// </summary>
	public class ZapisOciscenihStavki
	{
		private readonly string fullPath;

		public ZapisOciscenihStavki(string fullPath)
		{
			this.fullPath = fullPath;
		}

		public string FullPath
		{
			get { return fullPath; }
		}
	}
}
