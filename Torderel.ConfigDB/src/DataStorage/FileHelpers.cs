using System.IO;

namespace Torderel.ConfigDB.DataStorage
{
    internal class FileHelpers
    {
        /// <summary>
        /// Only touches the attribute when it must change. A missing file reads as not read-only,
        /// so setting true on it lets File.GetAttributes throw.
        /// </summary>
        internal static void ReadOnlyAttributeSet(string filePath, bool setReadOnly)
        {
            bool currentSetting = ReadOnlyAttributeGet(filePath);

            if (setReadOnly)
            {
                if (!currentSetting)
                {
                    File.SetAttributes(filePath, File.GetAttributes(filePath) | FileAttributes.ReadOnly);
                }
            }
            else
            {
                if (currentSetting)
                {
                    FileAttributes attrs = File.GetAttributes(filePath);
                    // XOR clears the flag only because it is known to be set at this point.
                    attrs = attrs ^ FileAttributes.ReadOnly;
                    File.SetAttributes(filePath, attrs);
                }
            }
        }

        internal static bool ReadOnlyAttributeGet(string filePath)
        {
            bool ret = false;
            if (File.Exists(filePath))
            {
                ret = (File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            }
            return ret;
        }
    }
}
