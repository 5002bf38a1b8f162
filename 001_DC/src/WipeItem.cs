using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.ComponentModel;
using Setup;

namespace DC
{

	/// <summary>
	/// Intermediate class to delete free space
	/// </summary>
	public class WipeItem : IItem
	{
		private ulong _freeBytesAvailable;
		private ulong _totalNumberOfBytes;
		private ulong _totalNumberOfFreeBytes;
		private string _driveName;
		private IItem _containerItem;
		private BackgroundWorker _worker;
		private bool _isExcluded;
		private bool _isDeleted;
		private int _imageIndex;

		/// <summary>
		/// Instanciate a new wipe disk item
		/// </summary>
		/// <param name="driveName"></param>
		public WipeItem(string driveName)
		{
			_driveName = driveName;
			// The free-space figures are captured once here. StepsToDo and the write counts are
			// based on this snapshot, not on the space free when the wipe runs.
			if (!Win32.GetDiskFreeSpaceEx(_driveName, out _freeBytesAvailable, out _totalNumberOfFreeBytes, out _totalNumberOfBytes))
			{
				throw new IOException("Drive not present");
			}
		}

		/// <summary>
		/// Number of steps of this cleaning operation.
		/// (pair with OnStepDone)
		/// </summary>
		public int StepsToDo
		{
			// The two extra steps are the remainder write and the final step raised after the
			// temporary files are deleted. The byte count is truncated to long and the result to
			// int, so very large free space with a small buffer can overflow.
			get { return (int)((long)_freeBytesAvailable / Win32.RandomData.Length)+2; }
		}

		public event WipeItem.StepDoneDelegate OnStepDone;

		public BackgroundWorker Worker
		{
			get
			{
				return _worker;
			}
			set
			{
				_worker = value;
			}
		}

		public bool IsExcluded
		{
			get
			{
				return this._isExcluded;
			}
			set
			{
				this._isExcluded = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return this._isDeleted;
			}
			set
			{
				this._isDeleted = value;
			}
		}

		public int ImageIndex
		{
			get
			{
				return this._imageIndex;
			}
			set
			{
				this._imageIndex = value;
			}
		}

		/// <summary>
		/// Size of free disk space left to wipe
		/// </summary>
		public Size Size
		{
			get
			{
				// we cannot predict how much space there is left to wipe
				// as it depends on compression of drive
				// so we return a zeo Size that will indicate "unknown"
				return new Size(0);
			}
		}

		public string Drive
		{
			get
			{
				return _driveName;
			}
		}

		public string Description
		{
			get
			{
				return string.Format("Overwrite free space ({0} free) on {1}", new Size((long)_freeBytesAvailable), _driveName);
			}
		}

		public bool DeleteTarget(bool wipeFreeSpace)
		{
			// Without a worker, cancellation cannot be checked, so nothing is written.
			if (Worker == null)
			{
				return false;
			}
			// Random data is generated before each wipe, and its length sets the block size used
			// by StepsToDo and WipeFreeSpace.
			Win32.GetRandomData();
			return WipeFreeSpace(Worker);
		}

		public delegate void StepDoneDelegate();

		public string Content
		{
			get;
			private set;
		}

		public string CookieId
		{
			get;
			private set;
		}

		public string CookieHost
		{
			get;
			private set;
		}

		public string CookieName
		{
			get;
			private set;
		}

		public string CookieDatabasePath
		{
			get;
			private set;
		}

		public string FullName
		{
			get;
			private set;
		}

		/// <summary>
		/// Wipe the unused space of a drive.
		/// Optional callback that will be called every step specified by StepsToDo property
		/// </summary>
		public bool WipeFreeSpace(BackgroundWorker worker)
		{
			string tempFile = Path.Combine(_driveName, Path.GetRandomFileName());
			string tempFile2 = Path.Combine(_driveName, Path.GetRandomFileName());
			// Whole blocks fill the first file; the leftover bytes go to a second file. For
			// example, 10,000,000 free bytes with a 1,048,576-byte buffer gives 9 writes and a
			// remainder of 562,816.
			int numWrites = (int)((long)_freeBytesAvailable / Win32.RandomData.Length);
			int remain = (int)((long)_freeBytesAvailable % Win32.RandomData.Length);

			try
			{
				// 0x20000000 is FILE_FLAG_NO_BUFFERING. With it, writes must be sector-aligned, so
				// the remainder is written through a separate buffered file instead of this
				// handle.
				using (var hFile = Win32.SafeCreateFile(tempFile, FileAccess.Write, FileShare.None, IntPtr.Zero, FileMode.Create, FileAttributes.Normal | (FileAttributes)0x20000000, IntPtr.Zero)) // FILE_FLAG_NO_BUFFERING
				{
					using (var f = new FileStream(hFile, FileAccess.Write, 131072)) // 128k write buffer for faster streaming
					{
						// fill drive
						long j;
						for (j = 0; j < numWrites; j++)
						{
							// Cancellation is checked once per block, so stopping takes up to one
							// block write.
							if (worker.CancellationPending)
							{
								break;
							}
							// Once the disk is full, this write throws. The catch then marks the
							// wipe as failed, even when all counted blocks were written.
							f.Write(Win32.RandomData, 0, Win32.RandomData.Length);
							if (OnStepDone != null)
							{
								OnStepDone();
							}
						}
					}
				}

				// fill disk with remaining bytes
				if (!worker.CancellationPending)
				{
					using (var f = new FileStream(tempFile2, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						f.Write(Win32.RandomData, 0, remain);
					}
					if (OnStepDone != null)
					{
						OnStepDone();
					}
				}
				// A cancelled run counts as not deleted, even though the temporary files are still
				// removed below.
				IsDeleted = !worker.CancellationPending;
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.StackTrace);
				this.IsDeleted = false;
			}
			finally
			{
				// Both temporary files are always deleted, including after cancellation or an
				// exception, so the drive's free space is released. File.Delete does nothing for a
				// file that was never created.
				File.Delete(tempFile);
				File.Delete(tempFile2);
				// The last step fires only on success, so a cancelled or failed run reports fewer
				// steps than StepsToDo.
				if (this.IsDeleted && OnStepDone != null)
				{
					OnStepDone();
				}
			}
			return this.IsDeleted;
		}
	}
}
