/*
 * Holds one registry value found by a registry scanner: the hive, the key path below it, the value
 * name and its text, plus the excluded, deleted and image-index state used by the scanner list.
 * DeleteTarget opens the key writable in the stored hive, removes only that value and records the
 * outcome in IsDeleted. Size is reported as zero for every item.
 */
using System;
using Microsoft.Win32;
using Setup;

namespace DC
{
    public class RegItem : IItem
    {
        public RegistryHive Hive;
        /// <summary>
        /// Path of the key relative to the hive root. It is opened exactly as given at delete time,
        /// so it must include any parent path; the subkey scanner builds it by joining the parent
        /// and subkey names.
        /// </summary>
        public string Key;
        public string ValueName;
        /// <summary>
        /// Display text for the value; Description returns it unchanged.
        /// </summary>
        public string Value;
        private bool _isExcluded;
        private bool _isDeleted;

        private int _imageIndex;

        #region cookie properties

        private string _content;
        private string _cookieId;
        private string _cookieHost;
        private string _cookieName;
        private string _cookieDatabasePath;

        #endregion

        private string _fullItemName;

        public RegItem(RegistryHive hive, string key, string valueName, string valueString)
        {
            Hive = hive;
            Key = key;
            ValueName = valueName;
            Value = valueString;
        }

        public Size Size
        {
            get { return new Size(0); }
        }

        public bool IsExcluded
        {
            get { return _isExcluded; }
            set { _isExcluded = value; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        public string Description
        {
            get { return Value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        /// <summary>
        /// Deletes just this value, never the key. An unknown hive, a missing key or a failed
        /// delete returns false; the opened key is closed afterwards.
        /// </summary>
        public bool DeleteTarget(bool wipeFreeSpace)
        {
            // IsDeleted is cleared first, so a failed or skipped attempt never leaves an earlier
            // true in place.
            IsDeleted = false;

            RegistryKey regkey = null;
            switch (Hive)
            {
                case RegistryHive.CurrentUser:
                    regkey = Registry.CurrentUser.OpenSubKey(Key, true);
                    break;
                case RegistryHive.LocalMachine:
                    regkey = Registry.LocalMachine.OpenSubKey(Key, true);
                    break;
            }

            if (regkey != null)
            {
                try
                {
                    // DeleteValue throws when the value name no longer exists, so a value that was
                    // already removed also reports false.
                    regkey.DeleteValue(ValueName);
                    IsDeleted = true;
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(ex.StackTrace);
                    IsDeleted = false;
                }
                finally
                {
                    regkey.Close();
                }
            }

            return IsDeleted;
        }

        public string Content
        {
            get { return _content; }
            private set { _content = value; }
        }

        public string CookieId
        {
            get { return _cookieId; }
            private set { _cookieId = value; }
        }

        public string CookieHost
        {
            get { return _cookieHost; }
            private set { _cookieHost = value; }
        }

        public string CookieName
        {
            get { return _cookieName; }
            private set { _cookieName = value; }
        }

        public string CookieDatabasePath
        {
            get { return _cookieDatabasePath; }
            private set { _cookieDatabasePath = value; }
        }


        public string FullName
        {
            get { return _fullItemName; }
            private set { _fullItemName = value; }
        }
    }
}
