/*
 * Looks one level below a registry key and, from each subkey, records only the value with one
 * fixed name as a RegItem. The parent key is opened read-only and closed in finally, and each
 * subkey is opened and closed in turn. Any exception is logged and ends the scan.
 * ProcessStringValue lets subclasses rewrite the text before the item is added.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Security;
using Microsoft.Win32;
using DC;

namespace DC
{
    public class RegistryScannerAdobeDC : Scanner
    {
        public RegistryHive Hive;
        public string KeyName;

        /// <summary>
        /// Leaves Hive at its default, which neither switch case matches, so Analyse returns at
        /// once until Hive and KeyName are set.
        /// </summary>
        protected RegistryScannerAdobeDC()
        {

        }

        public RegistryScannerAdobeDC(RegistryHive hive, string key)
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

                foreach (string subkeyName in regkey.GetSubKeyNames())
                {
                    if (IsExcluded(subkeyName)) continue;

                    RegistryKey subkey = regkey.OpenSubKey(subkeyName);
                    // A subkey that cannot be opened is skipped; opened subkeys are closed once
                    // read.
                    if (subkey == null) continue;

                    foreach (string valueName in subkey.GetValueNames())
                    {
                        if (IsExcluded(valueName)) continue;

                        // The cancellation break leaves only this subkey's value loop. The outer
                        // loop still opens each remaining subkey, but each of those value loops
                        // breaks before adding anything.
                        if (worker != null && worker.CancellationPending) break;

                        // Every other value name is skipped, so each subkey yields at most one
                        // item.
                        if (valueName != u.dy(1798975844)) continue;


                        object stringObject = subkey.GetValue(valueName);
                        string stringValue = stringObject is string ? stringObject.ToString() : u.dy(1798975891);
                        stringValue = ProcessStringValue(stringValue);

                        // Records the subkey's full path under KeyName, which deleting this item
                        // opens from the hive root.
                        RegItem item = new RegItem(Hive, KeyName + "\\" + subkeyName, valueName, stringValue);
                        AddItem(item);

                        OnFound(this, new FoundEventArgs(item));
                    }
                    subkey.Close();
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
