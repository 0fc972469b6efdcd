/*
 * Gives the named data environments a caller may need: active, install, currently serialized and
 * the Windows user's active one, plus a flag telling whether the code runs in a service context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.DataEnvironment
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigDataEnvironments
    {
        bool IsInServiceContext { get; }
        IConfigDataEnvironment ActiveEnvironment { get; }
        IConfigDataEnvironment InstallEnvironment { get; }
        IConfigDataEnvironment CurrentSerializedEnvironment { get; }
        IConfigDataEnvironment WindowsUserActiveEnvironment { get; }
    }
}
