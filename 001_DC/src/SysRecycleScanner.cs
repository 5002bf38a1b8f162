/*
 * Lists the recycle bin contents through the Shell32 COM folder, wraps each entry as a BinItem,
 * adds it to the Scanner collection and announces it through OnFound. Deletion does not remove
 * items one by one. It empties the whole bin with SHEmptyRecycleBin, falls back to PowerShell's
 * Clear-RecycleBin when that call returns non-zero, and then reports the analysed item count as
 * the deleted count.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Setup;
using Shell32;

namespace DC
{
	public partial class SysRecycleScanner : Scanner
	{
		[DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
		private static extern int SHEmptyRecycleBin(IntPtr hwnd, string pszRootPath, SysRecycleScanner.RecycleFlags dwFlags);

		[DllImport("Shell32.dll")]
		private static extern IntPtr SHUpdateRecycleBinIcon();

		public SysRecycleScanner()
		{
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			Folder recycleBin = Win32.GetRecycleBin();
			foreach (FolderItem2 fItem in recycleBin.Items())
			{
				// Cancellation is checked before each item, so a cancelled scan keeps the items
				// already added and announced.
				if (worker.CancellationPending)
				{
					return;
				}
				BinItem binItem = new BinItem(fItem);
				base.AddItem(binItem);
				this.OnFound(this, new FoundEventArgs(binItem));
			}
			Marshal.ReleaseComObject(recycleBin);
		}

		internal void EmptyRecycleBinFix()
		{
			try
			{
				// A null root path targets the bins on all drives, and the flags suppress the
				// confirmation dialog, progress UI and sound; any non-zero HRESULT sends control
				// to the PowerShell route.
				int result = SysRecycleScanner.SHEmptyRecycleBin(IntPtr.Zero, null, SysRecycleScanner.RecycleFlags.SHERB_NOCONFIRMATION | SysRecycleScanner.RecycleFlags.SHERB_NOPROGRESSUI | SysRecycleScanner.RecycleFlags.SHERB_NOSOUND);
				if (result != 0)
				{
					Logger.WriteErrorLog("SHEmptyRecycleBin failed: " + result);
					ProcessStartInfo processStartInfo = new ProcessStartInfo
					{
						Arguments = "-ExecutionPolicy Unrestricted -Command Clear-RecycleBin -confirm:$false;",
						FileName = "powershell.exe",
						CreateNoWindow = true
					};
					try
					{
						using (Process process = Process.Start(processStartInfo))
						{
							process.WaitForExit();
						}
						// The bin icon is refreshed only after the PowerShell process has exited.
						SysRecycleScanner.SHUpdateRecycleBinIcon();
					}
					catch (Exception ex)
					{
						Logger.WriteErrorLog(ex.ToString());
					}
				}
			}
			catch (AccessViolationException ex2)
			{
				Logger.WriteErrorLog("DeleteTargets: " + ex2.ToString());
			}
			catch (Exception ex3)
			{
				Logger.WriteErrorLog(ex3.ToString());
			}
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			this.EmptyRecycleBinFix();
			// DeletedCount takes the number of items Analyse collected, because emptying the bin
			// gives no per-item result; a failure inside EmptyRecycleBinFix is only logged and
			// does not change this count.
			this.DeletedCount = base.Count;
			return this.DeletedCount;
		}
	}
}
