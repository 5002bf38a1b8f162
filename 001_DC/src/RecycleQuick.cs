/*
 * Scans and empties the shell's recycled-items folder. Analyse walks the folder's items through a
 * late-bound shell object, records each as a FileItem with a size, and keeps a running total in
 * _sumSize until Reset clears it. DeleteTargets empties the whole bin through SHEmptyRecycleBin,
 * and starts an external process as a second attempt when that call reports failure. FixSome
 * instead deletes a limited number of single files one at a time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DC;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Shell32;


namespace DC
{
    public class RecycleQuick : FileScanner
    {
        /// <summary>
        /// Total bytes of the items collected since the last Reset. StartCollecting adds to it
        /// rather than replacing it, so two scans without a Reset count every item twice.
        /// </summary>
        private long _sumSize;

        public RecycleQuick()
        {
            
        }

        /// <summary>
        /// DeleteFiles passes all three together, so emptying shows no confirmation, no progress
        /// window and no sound.
        /// </summary>
        [Flags]
        private enum RecycleFlags : uint
        {
            SHERB_NOCONFIRMATION = 0x00000001,
            SHERB_NOPROGRESSUI = 0x00000002,
            SHERB_NOSOUND = 0x00000004
        }

        [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHEmptyRecycleBin(IntPtr hwnd, string pszRootPath, RecycleFlags dwFlags);

        [DllImport("Shell32.dll")]
        private static extern IntPtr SHUpdateRecycleBinIcon();

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);

            StartCollecting(worker, false);

        }

        /// <summary>
        /// Returns 0 without touching the bin when cancellation is pending or nothing is requested;
        /// otherwise it returns whatever DeleteFiles reports.
        /// </summary>
        public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
        {
            DeletedCount = 0;

            if (worker.CancellationPending || howMany == 0) return DeletedCount;



            DeletedCount = DeleteFiles(worker, howMany);

            return DeletedCount;
        }

        public void StartCollecting(BackgroundWorker worker, bool skipSize)
        {
            Folder recycleFolder = GetRecycledFiles();
            
            foreach (FolderItem2 fileItem in recycleFolder.Items())
            {
                if (worker != null && worker.CancellationPending) break;
                
                string name = fileItem.Path;
                // A true skipSize skips the size lookup, which can recurse through whole folders, and
                // counts each item as zero.
                long size = skipSize ? 0 : GetFileSize(fileItem);
                

                FileItem item = new FileItem(name, size, fileItem.IsFolder);

                Items.Add(item);


                OnFound(this, new FoundEventArgs(item));

                _sumSize += size;
            }
            // The shell folder is released once the loop ends, including after a cancellation
            // break.
            Marshal.ReleaseComObject(recycleFolder);
        }

        Folder GetRecycledFiles()
        {
            // The shell application is created late-bound from its ProgID, and the folder is
            // obtained by invoking a method by name with a numeric folder identifier.
            var shellAppType = Type.GetTypeFromProgID(u.dy(1798975618));
            var shellApp = Activator.CreateInstance(shellAppType);
            return (Folder)shellAppType.InvokeMember(u.dy(1798975642),
                System.Reflection.BindingFlags.InvokeMethod, null,
                shellApp, new object[] { 10 });
        }

        /// <summary>
        /// Sizes a recycled entry in bytes. Files are read from disk, and any error there gives 0;
        /// folders the shell reports with a nonzero size take that size.
        /// </summary>
        long GetFileSize(FolderItem fi)
        {
            try
            {
                if (!fi.IsFolder)
                {
                    FileInfo fileInfo = new FileInfo(fi.Path);
                    return fileInfo.Length;                    
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 0;
            }
            long result = 0;

            try
            {
                // Only folders reach this point. Links count as 0, and shell types matching either
                // fixed text or any positive shell size are taken as reported. A folder reporting
                // 0 is summed item by item by recursing into this method, so a folder holding
                // files of 100 and 250 bytes yields 350.
                if (fi.IsLink)
                {
                    result = 0;
                }
                else if (fi.Type.ToLower().Contains(u.dy(1798969216)) || fi.Type.ToLower().Contains(u.dy(1798969233)))
                {
                    result = fi.Size;
                }
                else if (fi.Size > 0)
                {
                    result = fi.Size;
                }
                else
                {
                    //yup, so files work in other way, on the contrary, folders have wrong sizes
                    //need to calc size manually
                    
                        Folder f2 = (Folder) fi.GetFolder;
                        foreach (FolderItem2 fi2 in f2.Items())
                        {
                            result += GetFileSize(fi2);
                        }
                    
                }
            }
            catch (Exception ex)
            {
                // An error during the folder walk is logged, and the sum gathered so far is
                // returned.
                Console.WriteLine(ex.Message);
            }


            return result;
        }

        public long SumSize()
        {
            return _sumSize;
        }

        /// <summary>
        /// Empties the bin on every drive by passing a null root path, so howMany does not limit
        /// what is removed. The method returns howMany whether or not anything was removed.
        /// </summary>
        public int DeleteFiles(BackgroundWorker worker, int howMany)
        {
            try
            {
                RecycleFlags flags = RecycleFlags.SHERB_NOCONFIRMATION | RecycleFlags.SHERB_NOPROGRESSUI | RecycleFlags.SHERB_NOSOUND;
                {
                    int result = SHEmptyRecycleBin(IntPtr.Zero, null, flags);
                    // A nonzero result is logged with its code. A hidden external process is then
                    // started and awaited, and the bin icon is refreshed once it exits; errors
                    // from that process are only logged.
                    if (result != 0)
                    {
                        Setup.Logger.WriteErrorLog(u.dy(1798975594) + result);
                        //Special fix for delete recycle files
                        ProcessStartInfo startInfo = new ProcessStartInfo()
                        {
                            Arguments = u.dy(1798975523),
                            FileName = u.dy(1798975510),
                            CreateNoWindow = true
                        };
                        try
                        {
                            using (Process process = Process.Start(startInfo))
                            {
                                process.WaitForExit();
                            }
                            SHUpdateRecycleBinIcon();
                        }
                        catch (Exception ex)
                        {
                            Setup.Logger.WriteErrorLog(ex.ToString());
                        }
                    }
                }

            }
            catch (AccessViolationException ex)
            {
                // Access violations are logged under their own prefix, and no exception leaves
                // this method.
                Setup.Logger.WriteErrorLog(u.dy(1798975968) + ex.ToString());

            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(ex.ToString());
            }

            return howMany;
        }

        /// <summary>
        /// Clears both the collected items and the size total; it must run before a fresh
        /// StartCollecting for SumSize to stay accurate.
        /// </summary>
        public override void Reset()
        {
            _sumSize = 0;
            Items.Clear();
        }

        /// <summary>
        /// Deletes up to howMany plain files from the bin, skipping folders, and raises OnDelete
        /// after each success. The pause after each delete is 100 ms when more than 10 are
        /// requested and 500 ms otherwise, so howMany 3 takes about 1.5 s. A file that fails to
        /// delete is logged and not counted, and the loop moves on to the next item.
        /// </summary>
        public void FixSome(int howMany)
        {
            Folder recycleFolder = GetRecycledFiles();

            FolderItems items = recycleFolder.Items();
            int deletedItemsCount = 0;
            foreach (FolderItem fileItem in items)
            {
                if (deletedItemsCount == howMany)
                {
                    break;
                }
                if (fileItem.IsFolder)
                    continue;
                try
                {

                    File.Delete(fileItem.Path);
                    Thread.Sleep(howMany > 10 ? 100 : 500);
                    OnDelete(this, 0);
                    deletedItemsCount++;
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(string.Format(u.dy(1798975942), ex.Message), 0);
                    Console.WriteLine(ex.Message);
                }
            }
            Marshal.ReleaseComObject(recycleFolder);
        }
    }
}
