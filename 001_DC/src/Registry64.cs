/*
 * Offers the two hive roots as shared RegKey64 instances, plus single-call value reads and writes
 * from a full key path; those reads and writes use the 64-bit registry view. GetHiveAndKey splits
 * the path at its first backslash and maps the leading part to a hive handle.
 */
using System;
using Microsoft.Win32;
using Setup;

namespace DC
{
    public static class Registry64
    {
        public static RegKey64 LocalMachine = RegKey64.From(RegHive.HKEY_LOCAL_MACHINE);
        public static RegKey64 CurrentUser = RegKey64.From(RegHive.HKEY_CURRENT_USER);

        public static object GetValue(string fullKeyName, string valueName)
        {
            UIntPtr hive;
            string key;
            GetHiveAndKey(fullKeyName, out hive, out key);
            return RegKey64.GetValue(hive, key, RegSAM.WOW64_64Key, valueName, null); // default to 64-bit
        }

        public static void SetValue(string fullKeyName, string valueName, object value, RegistryValueKind type)
        {
            UIntPtr hive;
            string key;
            GetHiveAndKey(fullKeyName, out hive, out key);
            RegKey64.SetValue(hive, key, RegSAM.WOW64_64Key, valueName, type, value); // default to 64-bit
        }

        /// <summary>
        /// For a path like A\B\C the hive name is A and the key is B\C. A hive name matching
        /// neither text falls back to the current user hive.
        /// </summary>
        private static void GetHiveAndKey(string fullKeyName, out UIntPtr hive, out string key)
        {
            var index = fullKeyName.IndexOf('\\');
            var hiveName = fullKeyName.Substring(0, index); // won't really work if there's no backslash
            key = fullKeyName.Substring(index + 1);
            if (hiveName == u.dy(1798975906))
            {
                hive = RegHive.HKEY_LOCAL_MACHINE;
            }
            else if (hiveName == u.dy(1798975931))
            {
                hive = RegHive.HKEY_CURRENT_USER;
            }
            else
            {
                hive = RegHive.HKEY_CURRENT_USER;
            }
        }
    }
}
