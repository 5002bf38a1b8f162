/*
 * Reads and writes registry values and lists value and subkey names through direct Advapi32 calls
 * instead of the managed registry classes. The static GetValue and SetValue open a key by hive
 * handle and path with extra access flags, do one operation and close the key. The instance path
 * keeps an open handle instead: OpenSubKey opens the key and caches its counts and maximum name
 * lengths from RegQueryInfoKey, and later calls use that handle until Close releases it. Instances
 * are created only through From, which stores a hive handle as the parent.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using DC;


namespace DC

{
    /// <summary>
    /// Wrapper class for the registry, so it works from both 32 and 64-bit processes
    /// 
    /// This is specifically for HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER, usually opened through the
    /// Registry64 class.
    /// </summary>
    public class RegKey64 : IDisposable
    {
        /// <summary>
        /// Access masks for RegOpenKeyEx: query-only for static reads, write for static writes, and
        /// read or all access for OpenSubKey depending on writable.
        /// </summary>
        private const uint KEY_QUERY_VALUE = 0x0001;
        private const uint KEY_READ = 0x20019;
        private const uint KEY_WRITE = 0x20006;
        private const uint KEY_ALL_ACCESS = 0xF003F;
        private const uint MAX_VALUE_NAME = 512;

        /// <summary>
        /// Handle of the key opened by OpenSubKey; it is zero when nothing is open, and Close
        /// resets it to zero.
        /// </summary>
        private UIntPtr _keyHandle;
        private UIntPtr _parentKey;

        private string _subKeyName;
        /// <summary>
        /// Counts and maximum lengths are filled once by RegQueryInfoKey in OpenSubKey and never
        /// refreshed, so names added or removed later are not reflected.
        /// </summary>
        private uint _subKeyCount, _maxSubKeyLen;
        private uint _valueCount, _maxValueNameLen;
        private uint _maxClassLen, _maxValueLen;
        /// <summary>
        /// Left as a null pointer so RegQueryInfoKey does not return the last write time.
        /// </summary>
        private IntPtr _lpftLastWriteTime = IntPtr.Zero;

        [DllImport("Advapi32.dll", EntryPoint = "RegOpenKeyEx")]
        private static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, uint options, int samDesired,
            out UIntPtr phkResult);

        [DllImport("Advapi32.dll", EntryPoint = "RegCloseKey")]
        private static extern uint RegCloseKey(UIntPtr hKey);

        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved,
            ref RegistryValueKind lpType, IntPtr lpData, ref uint lpcbData);

        [DllImport("advapi32.dll", EntryPoint = "RegSetValueEx", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegSetValueEx(UIntPtr hKey, string lpValueName, uint reserved,
            RegistryValueKind dwType, IntPtr lpData, ref uint cbData);

        [DllImport("advapi32.dll", EntryPoint = "RegQueryInfoKey", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegQueryInfoKey(UIntPtr hKey, [Out] StringBuilder lpClass, ref uint lpcClass,
            IntPtr lpReserved, out uint lpcSubKeys, out uint lpcMaxSubKeyLen, out uint lpcMaxClassLen,
            out uint lpcValues, out uint lpcMaxValueNameLen, out uint lpcMaxValueLen,
            IntPtr lpcbSecurityDescriptor, IntPtr lpftLastWriteTime);

        [DllImport("advapi32.dll", EntryPoint = "RegEnumKeyEx", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegEnumKeyEx(UIntPtr hKey, uint dwIndex, StringBuilder lpName, ref uint lpcName,
            IntPtr lpReserved, IntPtr lpClass, IntPtr lpcClass, IntPtr lpftLastWriteTime);

        [DllImport("advapi32.dll", EntryPoint = "RegEnumValue", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegEnumValue(UIntPtr hKey, uint dwIndex, StringBuilder lpValueName,
            ref uint lpcValueName, IntPtr lpReserved, IntPtr lpType, IntPtr lpData, IntPtr lpcbData);

        /// <summary>
        /// Matches the signatures of both RegEnumValue and RegEnumKeyEx, so GetNames can list value
        /// names and subkey names with one loop.
        /// </summary>
        private delegate int RegDelegate(UIntPtr hKey, uint index, StringBuilder name, ref uint nameLength,
            IntPtr reserved, IntPtr p5, IntPtr p6, IntPtr p7);

        /// <summary>
        /// Receives the class name from RegQueryInfoKey; the length is passed by reference and
        /// overwritten with the actual class name length.
        /// </summary>
        private StringBuilder _keyNameBuilder = new StringBuilder((int) MAX_VALUE_NAME);
        // to pass into RegGetValueNames and RegEnumSubKeys
        private uint _keyNameLength = MAX_VALUE_NAME;

        private RegKey64(UIntPtr parent)
        {
            _parentKey = parent;
        }

        /// <summary>
        /// Opens the key with query access plus the caller's flags, reads one value and closes the
        /// key in finally. A key that fails to open returns null rather than defaultValue, so
        /// callers can see two different empty results.
        /// </summary>
        internal static object GetValue(UIntPtr hive, string keyName, RegSAM options, string valueName,
            string defaultValue)
        {
            UIntPtr newKey = UIntPtr.Zero;
            try
            {
                int result;
                result = RegOpenKeyEx(hive, keyName, 0, (int) KEY_QUERY_VALUE | (int) options, out newKey);

                if (result != 0)
                    return null;
                return GetValue(newKey, valueName, defaultValue);
            }
            finally
            {
                if (newKey != UIntPtr.Zero)
                    RegCloseKey(newKey);
            }
        }

        private static object GetValue(UIntPtr key, string valueName, string defaultValue)
        {
            RegistryValueKind type = RegistryValueKind.Unknown;
            // The buffer is fixed at 1024 bytes. Any nonzero status, including a value too large
            // for the buffer, frees the buffer and returns defaultValue.
            uint length = 1024;

            IntPtr data = Marshal.AllocHGlobal((int) length);
            if (RegQueryValueEx(key, valueName, 0, ref type, data, ref length) != 0)
            {
                Marshal.FreeHGlobal(data);
                return defaultValue;
            }
            // add other type to look for here if you want (e.g. string arrays)
            try
            {
                // Strings are read up to their first null, DWORD and QWORD values as 32- and
                // 64-bit integers, and binary data as exactly the byte count the query wrote back
                // into length. Every other kind gives defaultValue.
                switch (type)
                {
                    case RegistryValueKind.String:
                        return Marshal.PtrToStringUni(data);
                    case RegistryValueKind.DWord:
                        return Marshal.ReadInt32(data);
                    case RegistryValueKind.QWord:
                        return Marshal.ReadInt64(data);
                    case RegistryValueKind.Binary:
                        byte[] bdata = new byte[length];
                        Marshal.Copy(data, bdata, 0, bdata.Length);
                        return bdata;
                    default:
                        return defaultValue;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// Copies the value into unmanaged memory in the layout its kind needs and writes it with
        /// RegSetValueEx. A kind other than String, DWord, QWord or Binary returns without writing,
        /// and a nonzero status throws Win32Exception. The buffer is freed in finally on every path
        /// that allocated one.
        /// </summary>
        private static void SetValue(UIntPtr key, string valueName, RegistryValueKind type, object value)
        {
            IntPtr ptr = IntPtr.Zero;
            try
            {
                int size;
                switch (type)
                {
                    case RegistryValueKind.String:
                        string svalue = (string) value;
                        ptr = Marshal.StringToHGlobalUni((string) value);
                        // Size counts UTF-16 bytes plus the terminating null, so "abc" gives 3 * 2
                        // + 2 = 8.
                        size = svalue.Length*2 + 2;
                        break;
                    case RegistryValueKind.DWord:
                        // The cast needs value to be a boxed int for DWord (and a boxed long for
                        // QWord below); any other type throws InvalidCastException.
                        byte[] bvalue = BitConverter.GetBytes((int) value);
                        size = bvalue.Length;
                        ptr = Marshal.AllocHGlobal(size);
                        Marshal.Copy(bvalue, 0, ptr, size);
                        break;
                    case RegistryValueKind.QWord:
                        byte[] lvalue = BitConverter.GetBytes((long) value);
                        size = lvalue.Length;
                        ptr = Marshal.AllocHGlobal(size);
                        Marshal.Copy(lvalue, 0, ptr, size);
                        break;
                    case RegistryValueKind.Binary:
                        byte[] data = (byte[]) value;
                        size = data.Length;
                        ptr = Marshal.AllocHGlobal(size);
                        Marshal.Copy(data, 0, ptr, size);
                        break;
                    default:
                        return; // for now lets not worry about the other options
                }

                uint len = (uint) size;
                int result = RegSetValueEx(key, valueName, 0, type, ptr, ref len);
                if (result != 0)
                {
                    throw new
                        Win32Exception(result);
                }
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                    Marshal.FreeHGlobal(ptr);
            }
        }

        internal static void SetValue(UIntPtr hive, string keyName, RegSAM options, string valueName,
            RegistryValueKind type, object value)
        {
            UIntPtr newKey = UIntPtr.Zero;
            // Unlike the static read, a key that fails to open throws Win32Exception with the
            // status code.
            int result = RegOpenKeyEx(hive, keyName, 0,
                (int) KEY_WRITE | (int) options, out newKey);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
            try
            {
                SetValue(newKey, valueName, type, value);
            }
            finally
            {
                if (newKey != UIntPtr.Zero)
                    RegCloseKey(newKey);
            }
        }

        /// <summary>
        /// Retrieves the name of the key
        /// </summary>
        private string GetName()
        {
            return _subKeyName;
        }

        /// <summary>
        /// Sets the name of the key
        /// </summary>
        private void SetName(string name)
        {
            _subKeyName = name;
        }

        /// <summary>
        /// Opens a sub key, with write permissions if requested.
        /// </summary>
        /// <returns>If keyName is null, returns the same key. Otherwise returns a child key.</returns>
        public RegKey64 OpenSubKey(string keyName, bool writable = false)
        {
            // When this instance already names a key, the call opens a new instance from the same
            // hive with the two names joined by a separator, and this one is left untouched.
            // Otherwise this instance opens the key itself.
            int options = writable ? (int) KEY_ALL_ACCESS : (int) KEY_READ;

            // subkey
            if (!string.IsNullOrEmpty(GetName()))
                return From(_parentKey).OpenSubKey(GetName() + u.dy(1798970339) + keyName, writable);

            // The name is set before opening because the open call reads it through GetName. It is
            // reset to null on failure so the instance can be opened again.
            SetName(keyName);

            if (0 !=
                RegOpenKeyEx(_parentKey, GetName(), 0, options, out _keyHandle))
            {
                SetName(null);
                return null;
            }

            // Caches the subkey and value counts and maximum lengths used by GetValueNames and
            // GetSubKeyNames; a failure throws with the last Win32 error.
            if (0 !=
                RegQueryInfoKey(_keyHandle, _keyNameBuilder, ref _keyNameLength,
                    IntPtr.Zero, out _subKeyCount, out _maxSubKeyLen, out _maxClassLen,
                    out _valueCount, out _maxValueNameLen, out _maxValueLen, IntPtr.Zero, _lpftLastWriteTime)
            )
            {
                SetName(null);
                throw new Win32Exception(Marshal.GetLastWin32Error(), u.dy(1798975862));
            }

            // Returns this same instance, so opening a key from the shared Registry64 roots
            // changes those roots until Close clears the name and handle.
            return this;
        }

        /// <summary>
        /// Retrieves the count of values.
        /// </summary>
        public int ValueCount
        {
            get { return (int) _valueCount; }
        }

        /// <summary>
        /// Retrieves the count of subkeys.
        /// </summary>
        public int SubKeyCount
        {
            get { return (int) _subKeyCount; }
        }

        /// <summary>
        /// Retrieves an array of strings containing all the value names.
        /// </summary>
        /// <returns></returns>
        public string[] GetValueNames()
        {
            return GetNames(_valueCount, _maxValueNameLen, RegEnumValue);
        }

        /// <summary>
        /// Retrieves an array of strings containing all the subkey names.
        /// </summary>
        /// <returns></returns>
        public string[] GetSubKeyNames()
        {
            return GetNames(_subKeyCount, _maxSubKeyLen, RegEnumKeyEx);
        }

        /// <summary>
        /// The buffer holds maxLen plus one for the terminating null, for example 11 characters
        /// when the longest name is 10. The length argument is in-out, so it is reset to the
        /// capacity before each next call. Because count comes from open time, any nonzero status
        /// throws Win32Exception.
        /// </summary>
        private string[] GetNames(uint count, uint maxLen, RegDelegate regEnumFunc)
        {
            string[] names = new string[count];

            StringBuilder sb = new StringBuilder((int) maxLen + 1);
            uint sbCapacity = (uint) sb.Capacity;
            for (uint index = 0; index < count; index++)
            {
                int result = regEnumFunc(_keyHandle, (uint) index, sb, ref sbCapacity, IntPtr.Zero, IntPtr.Zero,
                        IntPtr.Zero, IntPtr.Zero);
                if (0 != result)
                    throw new Win32Exception(result);

                names[index] = sb.ToString();
                sbCapacity = (uint) sb.Capacity;
            }

            return names;
        }

        /// <summary>
        /// The hive is recovered from the low 32 bits of the parent handle, so 0x80000002 maps to
        /// LocalMachine. Any parent other than the two stored hives gives null.
        /// </summary>
        private string GetHive()
        {
            var ulongKey = _parentKey.ToUInt64();

            switch ((RegistryHive) ((int) ulongKey))
            {
                case RegistryHive.LocalMachine:
                    return u.dy(1798975906);
                case RegistryHive.CurrentUser:
                    return u.dy(1798975931);
            }

            return null;
        }

        public string Name
        {
            get { return GetHive() + u.dy(1798970339) + GetName(); }
        }

        /// <summary>
        /// Retrieves the specifies value.
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="defaultValue"></param>
        public object GetValue(string valueName, string defaultValue = null)
        {
            return GetValue(_keyHandle, valueName, defaultValue);
        }

        /// <summary>
        /// Sets the specified value.
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="valueKind"></param>
        /// <param name="value"></param>
        public void SetValue(string valueName, object value, RegistryValueKind valueKind)
        {
            SetValue(_keyHandle, valueName, valueKind, value);
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// Can run more than once: the handle is closed only when it is nonzero, and the name is
        /// always cleared, so the next OpenSubKey opens directly.
        /// </summary>
        public void Close()
        {
            if (_keyHandle != UIntPtr.Zero)
            {
                RegCloseKey(_keyHandle);
                _keyHandle = UIntPtr.Zero;
            }
            SetName(null);
        }

        #endregion

        public override string ToString()
        {
            return Name;
        }

        internal static RegKey64 From(UIntPtr parent)
        {
            return new RegKey64(parent);
        }
    }
}
