using System.Collections.Specialized;
using System.Globalization;
using System.Security;
using System.Text;
using Torderel.Framework.Utility;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>
    /// combining ListDictionarry to create Connectionstring
    /// </summary>
    public class ConnectionStringBuilderDictionary : ListDictionary
    {
        /// <summary>
        /// returns a secure connectionstring
        /// additionalItems will be appended unchecked
        /// </summary>
        /// <param name="additionalItems">property:=value;property2:=value2</param>
        public SecureString ToSecureString(string additionalItems)
        {
            // Key/value pairs are written in insertion order, each as "key=value;", so the
            // providers see keys in the order the builder added them.
            var sb = new StringBuilder();
            foreach (string key in Keys)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0}={1};", key, this[key]);
            }

            if (!string.IsNullOrEmpty(additionalItems))
                sb.Append(additionalItems);
            // Only one trailing ';' is removed, which covers the separator after the last pair or
            // a single one at the end of additionalItems.
            if (sb.Length > 0 && sb[sb.Length - 1] == ';')
                sb.Remove(sb.Length - 1, 1);

            var str = sb.ToString();
            sb.Clear();

            // The plain string is zeroed right after the copy so the clear text does not stay
            // readable in managed memory longer than needed.
            var retValue = SecretsInMemoryHelpers.DangerousStringToSecureString(str);
            SecureStringExtension.ZeroMemory(str);
            return retValue;
        }
    }
}
