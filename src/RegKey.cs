/*
 * Reads and writes settings under one fixed subkey of the LocalMachine registry hive, and
 * registers two browser extension menu entries. Every method opens its key with CreateSubKey, so
 * even a read creates the subkey if it is absent, and closes it before returning. Writing to
 * LocalMachine needs administrator rights, and the calls throw without them. CreateSubKey seeds
 * defaults once, and KeyExist reports whether the first menu entry is registered.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Data;

namespace RennoLix {
    class RegKey {
        /// <summary>
        /// Writes two extension entries, each with a CLSID, an Exec path and menu text. The second
        /// entry's Exec is ApplicationPath with "1" appended.
        /// </summary>
        public void CreateKeyInternetExplorer(string ApplicationPath) {
            string keyName = "Software\\Microsoft\\Internet Explorer\\Extensions\\{f748b308-972c-4f94-9246-be2e1985c6f6}";

            // Create the key, or open it if it exists.
            RegistryKey key ;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);

            // set the CLSID
            key.SetValue("CLSID", "{1FBA04EE-3024-11D2-8F1F-0000F87ABD16}");
            // Set the Exec
            key.SetValue("Exec", ApplicationPath);
            key.SetValue("MenuText", "QuavaZo - Video Detector");
            key.Close();

            keyName = "Software\\Microsoft\\Internet Explorer\\Extensions\\{f748b308-972c-4f94-9246-be2e1985c6f7}";

            // Create the key, or open it if it exists.
            RegistryKey key1;
            key1 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);

            // set the CLSID
            key1.SetValue("CLSID", "{1FBA04EE-3024-11D2-8F1F-0000F87ABD17}");
            // Set the Exec
            key1.SetValue("Exec", ApplicationPath + "1");
            key1.SetValue("MenuText", "QuavaZo - Send Video");
            key1.Close();

        }

        public void SetValue(string KeyName, string KeyValue) {
            RegistryKey  key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            key.SetValue(KeyName, KeyValue);
            key.Close();
        }

        public void SetValueInt(string KeyName, int KeyValue) {
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            key.SetValue(KeyName, KeyValue);
            key.Close();
        }

        public void SetValueLong(string KeyName, long KeyValue) {
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            key.SetValue(KeyName, KeyValue);
            key.Close();
        }

        public string GetValue(string KeyName) {
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            string value = key.GetValue (KeyName).ToString();
            key.Close();
            return value;
        }

        public int GetValueInt(string KeyName) {
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            // Convert.ToInt32 turns a missing value, which comes back as null, into 0. SetValueInt
            // stores an int as a DWORD value.
            int value = System.Convert.ToInt32 (key.GetValue(KeyName));
            key.Close();
            return value;
        }
        public long GetValueLong(string KeyName) {
            RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");
            // Convert.ToInt64 accepts either a stored number or its text form.
            long value = System.Convert.ToInt64(key.GetValue(KeyName));
            key.Close();
            return value;
        }

        public   bool KeyExist() {
            string str = "Software\\Microsoft\\Internet Explorer\\Extensions\\{f748b308-972c-4f94-9246-be2e1985c6f6}";
            // Registry.GetValue needs a full path that begins with the hive's name, so the
            // LocalMachine name is put in front.
            String str1 = Registry.LocalMachine.ToString();
            str = str1 + "\\" + str;

            // The default "" comes back when the value is missing, and null when the key is
            // missing. Neither matches, so only a registered first entry gives true. The second
            // entry is not checked.
            String str2 = (String)Microsoft.Win32.Registry.GetValue(str, "CLSID", "");
            if (str2 == "{1FBA04EE-3024-11D2-8F1F-0000F87ABD16}") {
                return true;
            }
            return false;
        }
        public void CreateSubKey() {
            RegistryKey rk;

            // Create the key, or open it if it exists.
            rk = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\QuavaZoConverter\\QuavaZo-Converter");

            foreach (string valueName in rk.GetValueNames()) {
                rk.GetValue(valueName).ToString();
            }
            // The two defaults of 9999 are written only when the subkey holds no values at all, so
            // existing settings are never overwritten.
            if (rk.ValueCount == 0) {
                rk.SetValue("KeepFlash", 9999);
                rk.SetValue("ConversionOption", 9999);
            } 
            rk.Close();
        }
    }
}
