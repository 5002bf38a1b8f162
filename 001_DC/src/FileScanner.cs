using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Setup;

namespace DC
{
	/// <summary>
	/// Finds files and folders by a wildcard pattern under a list of paths; each one found becomes
	/// a FileItem that Scanner.DeleteTargets deletes.
	/// </summary>
	public class FileScanner : Scanner
	{
		/// <summary>
		/// A file or folder to scan. For a folder, Recursive takes the matching files at every
		/// depth; otherwise the folder's own matching files and folders are taken.
		/// </summary>
		public class ScanPath
		{
			private string path;
			private bool recursive;

			public ScanPath()
			{
			}

			public ScanPath(string path, bool recursive)
			{
				Path = path;
				this.recursive = recursive;
			}

			/// <summary>
			/// Kept with the platform's separator, so names and parent folders split the same
			/// everywhere.
			/// </summary>
			public string Path
			{
				get { return path; }
				set { path = value == null ? null : value.Replace('\\', System.IO.Path.DirectorySeparatorChar); }
			}

			public bool Recursive
			{
				get { return recursive; }
				set { recursive = value; }
			}
		}

		#region Fields
		public List<ScanPath> ScanPaths = new List<ScanPath>();

		/// <summary>
		/// Wildcard pattern as Directory.GetFiles takes it; empty or null matches nothing.
		/// </summary>
		public string FindWhat;

		/// <summary>
		/// When false, files another process holds locked are left out.
		/// </summary>
		public bool AllowScanOfLockedFiles;
		#endregion

		#region Constructors
		public FileScanner()
		{
		}

		public FileScanner(string path, string findWhat, bool recursive)
			: this(new[] { new ScanPath(path, recursive) }, findWhat)
		{
		}

		public FileScanner(ScanPath[] paths, string findWhat)
		{
			ScanPaths.AddRange(paths);
			FindWhat = findWhat;
		}
		#endregion

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			if (string.IsNullOrEmpty(FindWhat))
			{
				return;
			}

			foreach (ScanPath scanPath in ScanPaths)
			{
				if (worker != null && worker.CancellationPending)
				{
					return;
				}

				try
				{
					if (File.Exists(scanPath.Path))
					{
						string name = Path.GetFileName(scanPath.Path);
						if (Directory.GetFiles(Path.GetDirectoryName(scanPath.Path), FindWhat).Any(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase)))
						{
							AddEntry(scanPath.Path, false);
						}
					}
					else if (Directory.Exists(scanPath.Path))
					{
						ScanFolder(scanPath.Path, scanPath.Recursive, worker);
					}
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
			}
		}

		/// <summary>
		/// True unless a subclass refuses the path.
		/// </summary>
		protected virtual bool Validate(string path)
		{
			return true;
		}

		/// <summary>
		/// Removes the empty folders below each folder path, deepest first; the paths themselves
		/// stay.
		/// </summary>
		protected void DeleteSubFolders()
		{
			foreach (ScanPath scanPath in ScanPaths)
			{
				try
				{
					if (!Directory.Exists(scanPath.Path))
					{
						continue;
					}

					foreach (string folder in Directory.GetDirectories(scanPath.Path, "*", SearchOption.AllDirectories).OrderByDescending(f => f.Length))
					{
						try
						{
							if (Directory.GetFileSystemEntries(folder).Length == 0)
							{
								Directory.Delete(folder);
							}
						}
						catch (Exception ex)
						{
							Logger.WriteErrorLog(ex.StackTrace);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
			}
		}

		private void ScanFolder(string folder, bool recursive, BackgroundWorker worker)
		{
			foreach (string file in Directory.GetFiles(folder, FindWhat))
			{
				if (worker != null && worker.CancellationPending)
				{
					return;
				}
				AddEntry(file, false);
			}

			if (!recursive)
			{
				foreach (string subFolder in Directory.GetDirectories(folder, FindWhat))
				{
					if (worker != null && worker.CancellationPending)
					{
						return;
					}
					AddEntry(subFolder, true);
				}
				return;
			}

			foreach (string subFolder in Directory.GetDirectories(folder))
			{
				try
				{
					ScanFolder(subFolder, true, worker);
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
			}
		}

		private void AddEntry(string path, bool isFolder)
		{
			try
			{
				if (IsExcluded(Path.GetFileName(path)) || !Validate(path))
				{
					return;
				}

				if (!isFolder && !AllowScanOfLockedFiles && IsLocked(path))
				{
					return;
				}

				long size = isFolder
					? Directory.GetFiles(path, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length)
					: new FileInfo(path).Length;

				var item = new FileItem(path, size, isFolder);
				AddItem(item);
				OnFound(this, new FoundEventArgs(item));
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
			}
		}

		private static bool IsLocked(string path)
		{
			try
			{
				using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
				{
				}
				return false;
			}
			catch (IOException)
			{
				return true;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
