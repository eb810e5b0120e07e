/*
 * Static helpers that turn enum values into stored codes, make GUID strings, read and write string
 * values under the current user's Software registry key, and end the process.
 */
using System;
using Microsoft.Win32;

namespace PIS.Utils
{
    public static class Helper
    {
        /// <summary>
        /// 枚举值转库中代码，4 位补零，如 WarehouseInputType.Buy -> "0702"
        /// </summary>
        public static string GetEnumStr(this Enum e)
        {
            // Pads to at least four digits: 702 gives "0702", and 9101 stays "9101".
            return Convert.ToInt64(e).ToString("0000");
        }

        public static string MakeGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 写 HKCU\Software\{regKey} 下的值
        /// </summary>
        public static void CreateKeyValue(string regKey, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + regKey))
            {
                // A null value is written as an empty string.
                key.SetValue(name, value ?? "");
            }
        }

        public static string GetKeyValue(string regKey, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + regKey))
            {
                // A missing key or value also comes back as "", so callers cannot tell it apart
                // from a stored empty string.
                object v = key == null ? null : key.GetValue(name);
                return v == null ? "" : v.ToString();
            }
        }

        /// <summary>
        /// 结束本程序
        /// </summary>
        public static void KillInstance()
        {
            Environment.Exit(0);
        }
    }
}
