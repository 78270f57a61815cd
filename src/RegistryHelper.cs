/*
 * Stores and reads named values under HKEY_CURRENT_USER subkeys, and creates a set of
 * HKEY_CLASSES_ROOT keys whose command value runs the current executable. Each helper opens or
 * creates its key, does one read, write or delete, and closes it. The caller names the subkey and
 * value on every call, and no state is kept between calls. Registry failures are turned into
 * results instead of exceptions: false, the default value, or silently nothing.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Windows;

namespace App
{
    internal static class RegistryHelper
    {
        public static void RegisterClassesRootEntries()
        {
            try
            {
                // CreateSubKey opens the key if it already exists, so running this again
                // overwrites the same values instead of failing. Any exception ends the whole step
                // quietly.
                RegistryKey key1 = Registry.ClassesRoot.CreateSubKey(EmbeddedStrings.ReadString(19822));
                key1.SetValue(EmbeddedStrings.ReadString(19847), "");
                RegistryKey key2 = Registry.ClassesRoot.CreateSubKey(EmbeddedStrings.ReadString(19872));
                RegistryKey key3 = Registry.ClassesRoot.CreateSubKey(EmbeddedStrings.ReadString(19909));
                RegistryKey commandKey = Registry.ClassesRoot.CreateSubKey(EmbeddedStrings.ReadString(19956));
                string exePath = Assembly.GetExecutingAssembly().Location;
                // The command value is built as prefix, executable path, suffix, with the prefix
                // and suffix read from EmbeddedStrings.
                commandKey.SetValue("", string.Concat(EmbeddedStrings.ReadString(7212), exePath, EmbeddedStrings.ReadString(20019)));
                key1.Close();
                key2.Close();
                key3.Close();
                commandKey.Close();
                Registry.ClassesRoot.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the value already exists it is returned even when defaultValue differs. Example: the
        /// first call with default 0 stores 0 and returns 0, and a later call with default 5 still
        /// returns the stored 0.
        /// </summary>
        public static object ReadOrCreateUserValue(string subKey, string name, object defaultValue)
        {
            object result = null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
                {
                    result = key.GetValue(name);
                    if (result == null)
                    {
                        key.SetValue(name, defaultValue);
                        result = defaultValue;
                    }
                }
                Registry.CurrentUser.Close();
            }
            catch (Exception ex)
            {
                // On failure nothing is stored, so the next call tries to create the value again.
                MessageBox.Show(ex.Message);
                return defaultValue;
            }
            return result;
        }

        public static bool WriteUserValue(string subKey, string name, object value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey)) key.SetValue(name, value);
                Registry.CurrentUser.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool DeleteUserValue(string subKey, string name)
        {
            try
            {
                // OpenSubKey returns null for a missing subkey, and DeleteValue throws for a
                // missing value, so both cases return false.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey, true)) key.DeleteValue(name);
                Registry.CurrentUser.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
