using System;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Arguments for FirstGetConnection event
    /// </summary>
    public class FirstGetConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// Construct a new instance of FirstGetConnectionEventArgs
        /// </summary>
        public FirstGetConnectionEventArgs()
        {
        }

        /// <summary>Initialwerte</summary>
        /// <remarks>undefined.</remarks>
        public String ApplicationName { get; set; }

        /// <summary>databasekey</summary>
        /// <remarks>string to identify the connectionsettings
        /// searched by conservehelper in xml-file.
        /// This value is only used for scripting.</remarks>
        public String ConnectionKey { get; set; }

        /// <summary>databaseFilename</summary>
        /// <remarks>databasename used for connection.
        /// Value should set in the eventmethod.</remarks>
        public String DatabaseFileName { get; set; }

        /// <summary>databasePathName</summary>
        /// <remarks>databaseconnectionstring split in pathname</remarks>
        public String DatabasePathName { get; set; }
    }
}
