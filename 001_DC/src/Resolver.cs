/*
 * Builds the list of folders to scan for cookies: four fixed paths under the roaming and local
 * application data folders, plus every matching subdirectory found at any depth under the two
 * profile folders, when they exist. The profile folders are fixed in a static list when the class
 * is first used. One of them comes from a shell known-folder lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DC;

namespace DC
{
    public class Resolver
    {

        /// <summary>
        /// Built by the type initializer. If the known-folder lookup throws, the first use of
        /// Resolver fails with TypeInitializationException.
        /// </summary>
        private static readonly List<string> ProfileFolders = new List<string>(
            new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                u.dy(1798975779),

                GetDownloadFolderPath()
            });


        [DllImport("shell32.dll")]
            private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid,
                uint dwFlags, IntPtr hToken, out IntPtr pszPath);
        static string GetDownloadFolderPath()
        {
            return GetDownloadsPath() + u.dy(1798975779);
        }

        static string GetDownloadsPath()
        {
            return GetKnownFolderPath(new Guid(u.dy(1798975756)));
        }

        /// <summary>
        /// A negative HRESULT is turned into an exception. The shell-allocated path string is freed
        /// with FreeCoTaskMem in finally whether or not the call succeeded.
        /// </summary>
        static string GetKnownFolderPath(Guid knownFolderId)
        {
                IntPtr pszPath = IntPtr.Zero;
                try
                {
                    int hr = SHGetKnownFolderPath(knownFolderId, 0, IntPtr.Zero, out pszPath);

                    if (hr >= 0)
                        return Marshal.PtrToStringAuto(pszPath);
                    throw Marshal.GetExceptionForHR(hr);
                }
                finally
                {
                    if (pszPath != IntPtr.Zero)
                    {
                        Marshal.FreeCoTaskMem(pszPath);
                    }
                }
            }

        public static List<string> GetCookiesFolders()
        {
            List<string> _applicationUpdatePath = new List<string>();


            // The four fixed paths are returned whether or not they exist.
            List<string> paths = new List<string>(
                new[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + u.dy(1798977275),
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + u.dy(1798977240),

                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + u.dy(1798977213),
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + u.dy(1798977126),
                });

            _applicationUpdatePath.Clear();

            // An error while searching, such as an unreadable folder, is logged and ends the
            // search, and the paths gathered so far are returned.
            try
            {
                foreach (string p in ProfileFolders)
                    if (Directory.Exists(p))
                    {
                        _applicationUpdatePath = FindTargetDirs(p);
                        if (_applicationUpdatePath != null)
                        {
                            foreach (string directoryName in _applicationUpdatePath)
                            {
                                try
                                {
                                    string s = directoryName;
                                    if (s != null) paths.Add(s);
                                }
                                catch (Exception e)
                                {
                                    Setup.Logger.WriteErrorLog(u.dy(1798977103) + e.Message);
                                }
                            }
                        }
                    }
            }
            catch (Exception e)
            {
                Setup.Logger.WriteErrorLog(u.dy(1798977080) + e.Message);
            }

            return paths;
        }

        /// <summary>
        /// Searches the whole tree below a for directories matching one fixed pattern.
        /// GetDirectories gathers the full result before returning, so one failure anywhere below a
        /// discards all matches from that tree.
        /// </summary>
        static List<string> FindTargetDirs(string a)
        {
            List<string> folders = new List<string>();

            foreach (string r in Directory.GetDirectories(a, u.dy(1798977513), SearchOption.AllDirectories))
            {
                if (r == null) continue;
                folders.Add(r);
            }

            return folders;
        }
    }
}
