using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    public interface IDirectoryInfo
    {
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#")]
        HashSet<string> GetDirectories(out IConfigDBError cErr);

        string Name { get; }
    }
}
