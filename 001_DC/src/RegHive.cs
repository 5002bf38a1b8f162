using System;
using Microsoft.Win32;

namespace DC
{
    // To get HKEY_LOCAL_MACHINE or the other at the other HKEY_xxx_xxx without .NET Framework
    public static class RegHive
    {
        /// <summary>
        /// Predefined Win32 root key handles, usable with the native registry calls.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
    }
}
