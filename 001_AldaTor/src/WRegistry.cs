using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace AldaTor
{
    /// <summary>Class for registry calls</summary>
    public class WRegistry
    {
        /// <summary>Hive Constant</summary>
        public enum Hive
        {
            /// <summary>User Hive</summary>
            User = 0,
            /// <summary>Computer Hive</summary>
            Computer = 1
        }

        /// <summary>Private data type</summary>
        private object registryObject;
        private bool regKeyExists;
        private RegistryKey rk;

        /// <summary>Public registry object</summary>
        public const string WPRegistryValue_UserOptions = "UserOptions";

        /// <summary>Standard constructor</summary>
        public WRegistry(Hive hive, string Key)
        {
            createRegistryKey(hive, Key);
        }

        /// <summary>Standard constructor</summary>
        public WRegistry(Hive hive, string ProductID, string Key)
        {
            createRegistryKey(hive, ProductID, Key);
        }

        /// <summary>Write to the Microsoft Windows registry</summary>
        /// <param name="hive">Either the  user hive or computer hive</param>
        /// <param name="ProductID">The product ID</param>
        /// <param name="Key">Registry key</param>
        /// <param name="Value">Registry value</param>
        /// <param name="WriteData">Data to be written</param>
        public WRegistry(Hive hive, string ProductID, string Key, string Value, object WriteData)
        {
            createRegistryKey(hive, ProductID, Key);
            rk.SetValue(Value, WriteData);
        }

        /// <summary>Write to the Microsoft Windows registry</summary>
        /// <param name="hive">Either the  user hive or computer hive</param>
        /// <param name="ProductID">The product ID</param>
        /// <param name="Key">Registry key</param>
        /// <param name="Value">Registry value</param>
        /// <param name="WriteData">Data to be written</param>
        /// <param name="valueKind">Kind of value in private data</param>
        public WRegistry(Hive hive, string ProductID, string Key, string Value, object WriteData, RegistryValueKind valueKind)
        {
            createRegistryKey(hive, ProductID, Key);
            rk.SetValue(Value, WriteData, valueKind);
        }

        /// <summary>Read from the registry</summary>
        /// <param name="ProductID"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public WRegistry(Hive hive, string ProductID, string Key, string Value)
        {
            createRegistryKey(hive, ProductID, Key);
            registryObject = rk.GetValue(Value);
        }

        /// <summary>Registry data</summary>
        /// <returns>registryObject</returns>
        public object RegData
        {
            get { return registryObject; }
            set { registryObject = value; }
        }

        /// <summary>Key exists</summary>
        /// <returns>regKeyExists</returns>
        public bool KeyExists
        {
            get { return regKeyExists; }
        }
        private void createRegistryKey(Hive hive, string productID, string key)
        {
            try
            {
                rk = hive == Hive.User ? Registry.CurrentUser : Registry.LocalMachine;
                rk.CreateSubKey("SOFTWARE" + "\\" + productID + "\\" + key);
                rk = rk.OpenSubKey("SOFTWARE" + "\\" + productID + "\\" + key, true);
            }
            catch (Exception)
            {

            }
        }
        private void createRegistryKey(Hive hive, string key)
        {
            try
            {
                rk = hive == Hive.User ? Registry.CurrentUser : Registry.LocalMachine;
                if (hive == Hive.User)
                {
                    rk.CreateSubKey(key);
                    rk = rk.OpenSubKey(key, true);
                    regKeyExists = rk != null;
                }
                else
                {
                    rk = rk.OpenSubKey(key, false);
                    if (rk == null)
                    {
                        regKeyExists = false;
                    }
                    else
                    {
                        regKeyExists = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WError.Show(Environment.StackTrace, ex, 1000);
            }
        }

        /// <summary>Get data out of the registry</summary>
        /// <param name="Value">Value in registry</param>
        /// <returns>registry</returns>
        public object GetData(string Value)
        {
            return rk.GetValue(Value);
        }

        /// <summary>Deletes the subkey and any child subkeys.</summary>
        /// <param name="SubKey">Name of the subkey</param>
        public void DeleteSubKeyTree(string SubKey)
        {
            try
            {
                rk.DeleteSubKeyTree(SubKey);
            }
            catch (Exception ex)
            {
                WError.Show(Environment.StackTrace, ex, 1000);
            }
        }

        /// <summary>Write data to the Microsoft Windows registry</summary>
        /// <param name="Value">Value in registry</param>
        /// <param name="WriteData">Data to write to key</param>
        /// <returns>rel</returns>
        public int WriteData(string Value, object WriteData)
        {
            int rel = 0;
            try
            {
                rk.SetValue(Value, WriteData);
            }
            catch
            {
                rel = -1;

            }
            return rel;
        }

        /// <summary>Write data to the Microsoft Windows registry</summary>
        /// <param name="Value">Value in registry</param>
        /// <param name="WriteData">Data to write to key</param>
        /// <param name="valueKind">Kind of value in private data</param>
        /// <returns>rel</returns>
        public int WriteData(string Value, object WriteData, RegistryValueKind valueKind)
        {
            int rel = 0;
            try
            {
                rk.SetValue(Value, WriteData, valueKind);
            }
            catch
            {
                rel = -1;

            }
            return rel;
        }

        /// <summary>Return a list of the subkeynames</summary>
        /// <returns>subKeyNames</returns>
        public List<string> GetSubKeyNames()
        {
            List<string> subKeyNames = new List<string>();
            foreach (string subKeyName in rk.GetSubKeyNames())
            {
                subKeyNames.Add(subKeyName);
            }
            return subKeyNames;
        }
    }
}
