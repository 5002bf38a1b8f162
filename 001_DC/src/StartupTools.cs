using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

using Setup;
using Util;

namespace DC
{
	/// <summary>
	/// Startup Items extensions
	/// </summary>
	public static class StartupTools
	{
		/// <summary>
		/// startup items defined in registry branch, currently read-only
		/// </summary>
		public class WindowsStartup
		{
			public List<IStartupItem> Items;			

			/// <summary>
			/// Reads the disabled entries as subkeys and the enabled Run-style values. A key that is
			/// not there is skipped.
			/// </summary>
			public WindowsStartup()
			{
				// load the Items on creation
				Items = new List<IStartupItem>();
				RegistryKey key = null;
				try
				{
					// import disabled Items
					key = Registry.LocalMachine.OpenSubKey(u.dy(1798977433));
					foreach (var subkey in key == null ? new string[0] : key.GetSubKeyNames())
					{
						var subkey_ = subkey;
						Items.Add(new WindowsStartupItem(RegistryHive.LocalMachine, u.dy(1798977367) + subkey, subkey_, false));
					}
					if (key != null) key.Close();

					key = Registry.LocalMachine.OpenSubKey(u.dy(1798977298));
					foreach (var name in key == null ? new string[0] : key.GetValueNames())
					{
						Items.Add(new WindowsStartupItem(RegistryHive.LocalMachine, u.dy(1798977298), name, true));
					}
					if (key != null) key.Close();

					// import system Items
					key = Registry.LocalMachine.OpenSubKey(u.dy(1798976722));

					foreach (var name in key == null ? new string[0] : key.GetValueNames())
					{
						Items.Add(new WindowsStartupItem(RegistryHive.LocalMachine, u.dy(1798976722), name, true));
					}
					if (key != null) key.Close();

					key = Registry.CurrentUser.OpenSubKey(u.dy(1798976722));
					foreach (var name in key == null ? new string[0] : key.GetValueNames())
					{
						Items.Add(new WindowsStartupItem(RegistryHive.CurrentUser, u.dy(1798976722), name, true));
					}
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
				}
				finally
				{
					if (key != null)
						key.Close();
				}
			}
		}
		/// <summary>
		/// enable/disable, and file information extended methods are added to this class
		/// </summary>
		public class WindowsStartupItem : IStartupItem
		{
			private string key;
			private string program;
			private string file;
			private RegistryHive hive;
			private bool enabled;

			public WindowsStartupItem(RegistryHive hive, string key, string item, bool enabled)
			{
				this.key = key;
				this.hive = hive;
				program = item;
				this.enabled = enabled;
				using (RegistryKey regKey = Win32.OpenRegKey(hive, this.key, false))
				{
					// Enabled entries keep their command as a value named after the program.
					// Disabled ones keep it inside their backup subkey under a fixed value name.
					file = Convert.ToString(regKey.GetValue(enabled ? program : u.dy(1798976646)));
				}
			}

			public string Key
			{
				get { return Win32.HiveToShortString(hive) + u.dy(1798976656); }
			}

			public bool Enabled
			{
				get { return enabled; }
				set
				{
					RegistryKey regKey = null;
					if (value)
					{
						// move this entry to the enabled state
						if (enabled)
						{
							// already enabled
							return;
						}

						try
						{
							// A disabled entry's key always points below LocalMachine, whatever
							// hive the entry originally came from.
							regKey = Registry.LocalMachine.OpenSubKey(key);
							var originalKey = Convert.ToString(regKey.GetValue(u.dy(1798976671)));
							hive = Win32.ShortStringToHive(Convert.ToString(regKey.GetValue(u.dy(1798976613))));
							program = Convert.ToString(regKey.GetValue(u.dy(1798976624)));
							file = Convert.ToString(regKey.GetValue(u.dy(1798976646)));

							regKey.Close();

							// add to the enabled hive
							regKey = Win32.CreateRegKey(hive, originalKey);
							regKey.SetValue(program, file);
							regKey.Close();

							// delete the backup
							regKey = Registry.LocalMachine.OpenSubKey(Path.GetDirectoryName(key), true);
							// The backup is deleted only after the Run value is written back, so a
							// failure between the two steps keeps the entry.
							regKey.DeleteSubKey(program);

							key = originalKey;
						}
						catch (Exception ex)
						{
							Logger.WriteErrorLog(ex.StackTrace);
							throw;
						}
						finally
						{
							if (regKey != null)
								regKey.Close();
						}
					}
					else
					{
						// move this entry to the disabled state
						if (!enabled)
						{
							// already disabled
							return;
						}

						try
						{
							string internalKeyRef = key;
							regKey = Win32.OpenRegKey(hive, key, true);
							file = Convert.ToString(regKey.GetValue(program));

							// The backup is written before the value is deleted, so a failure
							// while writing it leaves the entry where it was.
							string backupKey = u.dy(1798977433);

							RegistryKey fRegKey;
							using (RegistryKey bRegKey = Registry.LocalMachine.CreateSubKey(backupKey))
							{
								fRegKey = bRegKey.CreateSubKey(program);
							}

							// store information about the key
							fRegKey.SetValue(u.dy(1798976646), file, RegistryValueKind.String);
							fRegKey.SetValue(u.dy(1798976613), Win32.HiveToShortString(hive), RegistryValueKind.String);
							fRegKey.SetValue(u.dy(1798976542), u.dy(1798977007), RegistryValueKind.String);
							fRegKey.SetValue(u.dy(1798976624), program, RegistryValueKind.String);
							fRegKey.SetValue(u.dy(1798976671), internalKeyRef, RegistryValueKind.String);

							fRegKey.SetValue(u.dy(1798977015), DateTime.Now.Day, RegistryValueKind.DWord);
							fRegKey.SetValue(u.dy(1798977021), DateTime.Now.Hour, RegistryValueKind.DWord);
							fRegKey.SetValue(u.dy(1798976968), DateTime.Now.Month, RegistryValueKind.DWord);
							fRegKey.SetValue(u.dy(1798976980), DateTime.Now.Year, RegistryValueKind.DWord);
							fRegKey.SetValue(u.dy(1798976931), DateTime.Now.Minute, RegistryValueKind.DWord);
							fRegKey.SetValue(u.dy(1798976940), DateTime.Now.Second, RegistryValueKind.DWord);

							fRegKey.Close();

							// The value is read back afterward, and the operation throws if it
							// still exists.
							regKey.DeleteValue(program);
							if (regKey.GetValue(program) != null)
							{
								throw new Exception(string.Format(u.dy(1798976639), program, regKey));
							}

							// After this point key points to the new backup subkey, which is the
							// path the enable branch opens.
							key = backupKey + u.dy(1798970339) + program;
						}
						catch (Exception ex)
						{
							Logger.WriteErrorLog(ex.StackTrace);
							throw;
						}
						finally
						{
							// regKey is null here when opening it failed.
							if (regKey != null)
								regKey.Close();
						}
					}

					// Only reached when no exception was thrown, so the flag matches the registry
					// after success.
					enabled = value;
				}
			}

			public string Program
			{
				get { return program; }
			}

			public string File
			{
				get { return file; }
			}
			
			private string cutArguments()
			{
				// When there are no quotes, the path is cut four characters past the first match
				// of a marker. This throws if the marker is missing.
				if (!file.Contains(u.dy(1798976953)))
				{
					return file.Substring(0, file.IndexOf(u.dy(1798976897)) + 4);
				}

				var sb = new StringBuilder(file.Length);
				int i = 0;

				while (i < file.Length && file[i] != '"') i++;
				// Skips through the opening quote. The next loop copies up to the closing quote,
				// so only the quoted path is returned.
				while (i < file.Length && file[i++] != '"') { }
				while (i < file.Length && file[i] != '"')
				{
					sb.Append(file[i]);
					i++;
				}

				return sb.ToString();
			}

			private string getCompany(string file)
			{
				try
				{
					return FileVersionInfo.GetVersionInfo(file).CompanyName;
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
					return string.Empty;
				}
			}

			public string Publisher
			{
				get
				{
					string file = cutArguments();
					
					return getCompany(file);
				}
			}

			public string User
			{
				get
				{
					if (hive == RegistryHive.LocalMachine)
					{
						return u.dy(1798976908);
					}

					return Environment.UserName;
				}
			}

			/// <summary>
			/// Removes an enabled entry's value from the key it was listed under, and a disabled
			/// entry's backup subkey, which is always below LocalMachine. Errors are logged and
			/// rethrown.
			/// </summary>
			public void Delete()
			{
				RegistryKey regKey = null;
				try
				{
					if (enabled)
					{
						regKey = Win32.CreateRegKey(hive, key);
						if (regKey != null)
						{
							regKey.DeleteValue(program);
						}
					}
					else
					{
						regKey = Win32.CreateRegKey(RegistryHive.LocalMachine, u.dy(1798977433));
						if (regKey != null)
						{
							regKey.DeleteSubKey(program);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.WriteErrorLog(ex.StackTrace);
					throw;
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}

			// fields not available on this business:

			public string Product
			{
				get { return string.Empty; }
			}

			public string Profile
			{
				get { return string.Empty; }
			}

			public string Version
			{
				get { return string.Empty; }
			}

			public override string ToString()
			{
				var sb = new StringBuilder();
				sb.AppendFormat(u.dy(1798976924), new object[] { Enabled, Key, Program, Publisher, User, File });
				return sb.ToString();
			}
		}

		public interface IStartupItem
		{
			string Version { get; }
			string Profile { get; }
			string Product { get; }
			bool Enabled { get; set; }
			string Key { get; }
			string Program { get; }
			string Publisher { get; }
			string File { get; }
			string User { get; }
			void Delete();
		}
	}
}
