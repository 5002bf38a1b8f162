using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace DC
{
	public class App7zipScanner : Scanner
	{
		public App7zipScanner()
		{
		}

		/// <summary>
		/// The key where we search certain values
		/// </summary>
		public static readonly string[] Keys = 
		{
			"Software\\7-Zip\\ContextMenu",
			"Software\\7-Zip\\FM",
			"Software\\7-Zip"
		};

		/// <summary>
		/// The registry value names containg the path
		/// </summary>
		public static readonly string[] Values = 
		{
			"Copy",
			"CopyHistory",
			"MoveHistory",
			"ArcHistory",
			"HistoryFolders"
		};

		/// <summary>
		/// Finds the values in the registry.
		/// </summary>
		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			// Lists the 7-Zip history values that exist under each key of the current user.
			foreach(string key in Keys)
			{
				if(worker.CancellationPending) break;

				foreach(string valueName in Values)
				{
					// The key is opened again for every value name; a missing key gives null and
					// is skipped.
					using (RegistryKey rk = Registry.CurrentUser.OpenSubKey ( key ))
					{
						if ( rk != null )
						{
							object value = rk.GetValue ( valueName );
							if ( value != null )
							{
								// Values that are not strings are listed with empty text.
								string v = ( value is string ) ? Convert.ToString ( value ) : "";

								var item = new RegItem(RegistryHive.CurrentUser, key, valueName, v );
								this.AddItem ( item );
								this.OnFound(this, new FoundEventArgs( item ) );
							}
						}
					}
				}
			}
		}
	}
}
