/*
 * Lists the values of one registry key as RegItem entries, adding each to the scanner and raising
 * OnFound. Values are read from the current-user or local-machine hive through a read-only key
 * that is closed in finally. Subclasses can rewrite each value's text through ProcessStringValue.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Security;
using Microsoft.Win32;
using DC;

namespace DC
{
    public class RegistryScanner : Scanner
    {
        public RegistryHive Hive;
        public string KeyName;

        /// <summary>
        /// Leaves Hive at its default, which matches neither handled hive, so Analyse returns at
        /// once until a subclass sets Hive and KeyName.
        /// </summary>
        protected RegistryScanner()
        {

        }

        public RegistryScanner(RegistryHive hive, string key)
        {
            Hive = hive;
            KeyName = key;
        }


        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {

            RegistryKey regkey = null;
            try
            {
                switch (Hive)
                {
                    case RegistryHive.CurrentUser:
                        regkey = Registry.CurrentUser.OpenSubKey(KeyName);
                        break;
                    case RegistryHive.LocalMachine:
                        regkey = Registry.LocalMachine.OpenSubKey(KeyName);
                        break;
                    default:
                        return;
                }
                if (regkey == null) return;
                
                foreach (string valueName in regkey.GetValueNames())
                {
                    if (IsExcluded(valueName)) continue;

                    // Cancellation is checked after the exclusion test and stops the scan between
                    // values.
                    if (worker != null && worker.CancellationPending) break;
                    object stringObject = regkey.GetValue(valueName);
                    // Values that are not strings are shown with one fixed text instead of their
                    // data.
                    string stringValue = stringObject is string ? stringObject.ToString() : u.dy(1798975891);
                    stringValue = ProcessStringValue(stringValue);

                    RegItem item = new RegItem(Hive, KeyName, valueName, stringValue);
                    AddItem(item);

                    OnFound(this, new FoundEventArgs(item));
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(ex.StackTrace);
            }
            finally
            {

                if (regkey != null)
                    regkey.Close();
            }
        }

        protected virtual string ProcessStringValue(string stringValue)
        {
            return stringValue;
        }

    }
}
