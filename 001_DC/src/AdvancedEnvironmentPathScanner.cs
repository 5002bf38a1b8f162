using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DC
{
	public class AdvancedEnvironmentPathScanner : Scanner
	{
		private EnvironmentVariableTarget[] Targets = new[] {EnvironmentVariableTarget.Machine, EnvironmentVariableTarget.User};

		public AdvancedEnvironmentPathScanner()
		{
		}

		/// <summary>
		/// Lists every directory named in the machine-wide and per-user Path variables that does
		/// not exist, one item per directory, keeping the scope it came from.
		/// </summary>
		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			for (int index = 0; index < Targets.Length; ++index)
			{
				var currentPath = Environment.GetEnvironmentVariable("Path", Targets[index]);
				// A scope with no Path variable is skipped, not an error.
				if (string.IsNullOrEmpty(currentPath)) continue;
				foreach (var path in currentPath.Split(';'))
				{
					// Splitting on ';' gives empty strings for doubled or trailing separators;
					// those are ignored.
					if (string.IsNullOrEmpty(path)) continue;
					// Only directories that do not exist are listed.
					if (Directory.Exists(path)) continue;
					var entry = new EnvItem(path, Targets[index]);
					this.AddItem(entry);
					this.OnFound(this, new FoundEventArgs(entry));
				}
			}
		}

		/// <summary>
		/// Rebuilds each scope's Path without the listed directories of that scope, excluded ones
		/// kept, and writes it back.
		/// </summary>
		public override int DeleteTargets(int howMany, bool whipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (this.Items.Count == 0)
			{
				return 0;
			}

			this.DeletedCount = 0;

			for (int index = 0; index < Targets.Length; ++index)
			{
				var currentPath = Environment.GetEnvironmentVariable("Path", Targets[index]);
				if (string.IsNullOrEmpty(currentPath)) continue;
				// The value is read again here, so entries added since the scan are kept.
				var paths = new List<string>(currentPath.Split(';'));
				foreach (EnvItem item in this.Items)
				{
					// An item only removes entries of its own scope; the same directory in the
					// other scope stays.
					if (!item.IsExcluded && paths.Contains(item.Description) && item.Target == Targets[index])
					{
						// List.Remove drops only the first match, so a directory listed twice
						// keeps one copy.
						paths.Remove(item.Description);
						++this.DeletedCount;
					}
				}

				// The value is written back even when nothing was removed.
				Environment.SetEnvironmentVariable("Path", string.Join(";", paths.ToArray()), Targets[index]);
			}

			return this.DeletedCount;
		}
	}
}
