using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;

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
		/// kept, and writes it back to the registry when it changed.
		/// </summary>
		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (this.Items.Count == 0)
			{
				return 0;
			}

			this.DeletedCount = 0;

			for (int index = 0; index < Targets.Length; ++index)
			{
				using (RegistryKey key = Targets[index] == EnvironmentVariableTarget.Machine
					? Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", true)
					: Registry.CurrentUser.OpenSubKey("Environment", true))
				{
					// The value is read as stored, with references such as %SystemRoot% unexpanded.
					var currentPath = key == null ? null : key.GetValue("Path", null, RegistryValueOptions.DoNotExpandEnvironmentNames) as string;
					if (string.IsNullOrEmpty(currentPath)) continue;
					// The value is read again here, so entries added since the scan are kept.
					var paths = new List<string>(currentPath.Split(';'));
					bool removed = false;
					foreach (EnvItem item in this.Items)
					{
						// The scan listed expanded directories, so each entry is compared expanded.
						int at = paths.FindIndex(p => Environment.ExpandEnvironmentVariables(p) == item.Description);
						// An item only removes entries of its own scope; the same directory in the
						// other scope stays.
						if (!item.IsExcluded && at >= 0 && item.Target == Targets[index])
						{
							// Only the first match is dropped, so a directory listed twice keeps one
							// copy.
							paths.RemoveAt(at);
							++this.DeletedCount;
							removed = true;
						}
					}

					// Written back only when something was removed, in the kind it was stored in.
					if (removed)
					{
						key.SetValue("Path", string.Join(";", paths.ToArray()), key.GetValueKind("Path"));
					}
				}
			}

			return this.DeletedCount;
		}
	}
}
