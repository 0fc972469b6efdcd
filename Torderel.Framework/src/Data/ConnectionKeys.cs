using Torderel.Framework.Diagnostics;
using WorkItemModel = Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Connection constant definitions.
    /// </summary>
    public static class ConnectionKeys
    {
        /// <summary>
        /// Define the constant for the DataKey connection.
        /// </summary>
        public const string DataKey = "Data";

        /// <summary>
        /// Define the constant for the LockKey connection.
        /// </summary>
        public const string LockKey = "Lock";

        /// <summary>
        /// Define the constant for the ConfigKey connection.
        /// </summary>
        public const string ConfigKey = "Config";
    }
}
