using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Security.Principal;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Identity of the calling process, sent across the process boundary as a plain string
    /// dictionary.
    /// </summary>
    internal class EnvironmentAndParameters : Dictionary<string, string>
    {
        private static readonly string commandLine;
        private static readonly string userSidName;

        /// <summary>
        /// Any failure here is swallowed, leaving the SID text or command line null; the values are
        /// then added as null.
        /// </summary>
        static EnvironmentAndParameters()
        {
            try
            {
                commandLine = Environment.CommandLine;

                WindowsIdentity wi = WindowsIdentity.GetCurrent();
                if (wi != null)
                {
                    SecurityIdentifier csid = wi.User;
                    userSidName = wi.Name;
                    if (csid != null)
                    {
                        userSidName = csid.Value + " (" + userSidName + ")";
                    }
                }
            }
            catch
            {
            }
        }

        public static EnvironmentAndParameters CreateFromSerializedOutprocDictionary(IDictionary<string, string> environmentAndParameters)
        {
            return new EnvironmentAndParameters(environmentAndParameters);
        }

        private EnvironmentAndParameters(IDictionary<string, string> environmentAndParameters)
        {
            try
            {
                if (environmentAndParameters != null)
                {
                    foreach (var envParam in environmentAndParameters)
                    {
                        // On duplicate keys the first one wins; any exception stops copying
                        // silently and keeps what was added so far.
                        if (!ContainsKey(envParam.Key))
                        {
                            Add(envParam.Key, envParam.Value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns this same instance, not a copy, so changes to the result affect this object.
        /// </summary>
        public Dictionary<string, string> SerializeToOutprocDictionary()
        {
            return this;
        }

        public EnvironmentAndParameters()
        {
            Add("Remote-Client-Sid", userSidName);
            Add("Remote-Client-CommandLine", commandLine);
            Add("Remote-Client-Machine", SystemHelpers.MachineNameCached);
        }
    }
}
