using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using Setup;

namespace DC
{
	/// <summary>
	/// The engine's platform helpers: Windows API calls, registry, shell and file helpers.
	/// </summary>
	public static class Win32
	{
		private const uint GENERIC_READ = 0x80000000;
		private const uint GENERIC_WRITE = 0x40000000;

		/// <summary>
		/// The block of random bytes used to overwrite files and free space (1 MiB).
		/// </summary>
		public static byte[] RandomData = new byte[1024 * 1024];

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

		[DllImport("kernel32.dll", EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, FileShare dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, FileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile);

		[DllImport("srclient.dll", EntryPoint = "SRRemoveRestorePoint", SetLastError = true)]
		public static extern int RemoveRestorePoint(uint dwRPNum);

		/// <summary>
		/// CreateFile with the managed access flags; share mode, creation mode and attributes have
		/// the same values as the Windows ones. Throws when the file cannot be opened.
		/// </summary>
		public static SafeFileHandle SafeCreateFile(string path, FileAccess access, FileShare share, IntPtr securityAttributes, FileMode mode, FileAttributes flagsAndAttributes, IntPtr template)
		{
			uint desiredAccess = 0;
			if ((access & FileAccess.Read) != 0)
			{
				desiredAccess |= GENERIC_READ;
			}
			if ((access & FileAccess.Write) != 0)
			{
				desiredAccess |= GENERIC_WRITE;
			}

			SafeFileHandle handle = CreateFile(path, desiredAccess, share, securityAttributes, mode, flagsAndAttributes, template);
			if (handle.IsInvalid)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}

			return handle;
		}

		/// <summary>
		/// Fills RandomData with new cryptographic random bytes.
		/// </summary>
		public static void GetRandomData()
		{
			using (var rng = new RNGCryptoServiceProvider())
			{
				rng.GetBytes(RandomData);
			}
		}

		/// <summary>
		/// Overwrites every byte of the file with random data, passes times, then deletes it.
		/// </summary>
		public static void WipeFile(string path, int passes)
		{
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None))
			{
				long length = stream.Length;
				for (int pass = 0; pass < passes; pass++)
				{
					GetRandomData();
					stream.Position = 0;
					for (long written = 0; written < length; written += RandomData.Length)
					{
						stream.Write(RandomData, 0, (int)Math.Min(RandomData.Length, length - written));
					}
					stream.Flush(true);
				}
			}

			File.Delete(path);
		}

		/// <summary>
		/// The XML file a scanner of this type is serialized to, in the engine's data folder.
		/// </summary>
		public static string GetSerializedFileName(Type scannerType)
		{
			return Path.Combine(Mutual.DataFolder(), scannerType.FullName + ".xml");
		}

		public static RegistryKey OpenRegKey(RegistryHive hive, string key, bool writable)
		{
			using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
			{
				return root.OpenSubKey(key, writable);
			}
		}

		public static RegistryKey CreateRegKey(RegistryHive hive, string key)
		{
			using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
			{
				return root.CreateSubKey(key);
			}
		}

		public static string HiveToShortString(RegistryHive hive)
		{
			switch (hive)
			{
				case RegistryHive.LocalMachine:
					return "HKLM";
				case RegistryHive.CurrentUser:
					return "HKCU";
				default:
					throw new ArgumentOutOfRangeException("hive", hive, null);
			}
		}

		public static RegistryHive ShortStringToHive(string hive)
		{
			switch (hive)
			{
				case "HKLM":
					return RegistryHive.LocalMachine;
				case "HKCU":
					return RegistryHive.CurrentUser;
				default:
					throw new ArgumentOutOfRangeException("hive", hive, null);
			}
		}

		public static bool Is64BitOS()
		{
			return Environment.Is64BitOperatingSystem;
		}

		/// <summary>
		/// Reads the shortcut through the shell's WScript.Shell object; true when its target file
		/// or folder exists, or when it has no target path (a shortcut to a shell item).
		/// </summary>
		public static bool DoesShortcutTargetExist(string lnkPath)
		{
			Type shellType = Type.GetTypeFromProgID("WScript.Shell");
			object shell = Activator.CreateInstance(shellType);
			try
			{
				var shortcut = (IWshRuntimeLibrary.IWshShortcut)shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { lnkPath });
				string target = shortcut.TargetPath;
				return string.IsNullOrEmpty(target) || File.Exists(target) || Directory.Exists(target);
			}
			finally
			{
				Marshal.ReleaseComObject(shell);
			}
		}

		/// <summary>
		/// The recycle bin as a shell folder: Shell.Application's NameSpace(10).
		/// </summary>
		public static Shell32.Folder GetRecycleBin()
		{
			Type shellType = Type.GetTypeFromProgID("Shell.Application");
			object shell = Activator.CreateInstance(shellType);
			return (Shell32.Folder)shellType.InvokeMember("NameSpace", BindingFlags.InvokeMethod, null, shell, new object[] { 10 });
		}
	}
}
