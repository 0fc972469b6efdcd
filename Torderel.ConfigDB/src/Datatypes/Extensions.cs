using Microsoft.Win32;
using System;
using System.Globalization;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Internal Extensions Wrapper-Methods
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// <c>This</c> ToIntInvariant
        /// </summary>
        public static int ToIntInvariant(this string original)
        {
            // A null string gives 0; text that is not a number or is out of range throws.
            return Convert.ToInt32(original, CultureInfo.InvariantCulture);
        }

        public static uint ToUIntInvariant(this string original)
        {
            // Negative text such as "-1" throws an OverflowException.
            return Convert.ToUInt32(original, CultureInfo.InvariantCulture);
        }


        public static string[] RemoveEmptyStrings(this string[] instanceArray)
        {
            if (instanceArray != null)
            {
                uint count = 0;
                foreach (string line in instanceArray)
                {
                    // Elements must not be null, since Length is read on each one.
                    if (line.Length == 0)
                    {
                        count++;
                    }
                }

                if (count > 0)
                {
                    string[] resultArray = new string[instanceArray.Length - count];
                    // count is reused as the write index, so {"a","","b"} yields {"a","b"}.
                    count = 0;
                    for (int i = 0; i < instanceArray.Length; i++)
                    {
                        if (instanceArray[i].Length != 0)
                        {
                            resultArray[count] = instanceArray[i];
                            count++;
                        }
                    }

                    return resultArray;
                }
            }

            // With no empty entries, or a null array, the same instance comes back rather than a
            // copy.
            return instanceArray;
        }

        /// <summary>
        /// String Array oder Instance == null or Length = 0
        /// </summary>
        public static bool IsNullOrEmpty(this string[] instanceArray)
        {
            if (instanceArray == null || instanceArray.Length == 0)
                return true;

            return false;
        }

        public static bool IsNullOrEmpty(this string instance)
        {
            return string.IsNullOrEmpty(instance);
        }

        public static string FormatInvariant(this string instance, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, instance, args);
        }

        public static string ToStringInvariant(this int original)
        {
            return original.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this Int16 original)
        {
            return original.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this Int64 original)
        {
            return original.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this UInt32 original)
        {
            return original.ToString(CultureInfo.InvariantCulture);
        }

        public static bool ExistsSubkey(this RegistryKey regKey, string subkeyName)
        {
            if (regKey != null)
            {
                RegistryKey subKey = regKey.OpenSubKey(subkeyName);
                if (subKey != null)
                {
                    // Only existence matters here, so the opened handle is released at once.
                    subKey.Close();
                    return true;
                }
            }
            return false;
        }

        public static void DeleteSubkeyTreeAlsoIfNotExists(this RegistryKey regKey, string subkeyName)
        {
            if (regKey != null)
            {
                // DeleteSubKeyTree throws when the subkey is missing, so it is called only after
                // the existence check.
                if (ExistsSubkey(regKey, subkeyName))
                    regKey.DeleteSubKeyTree(subkeyName);
            }
        }
    }
}
