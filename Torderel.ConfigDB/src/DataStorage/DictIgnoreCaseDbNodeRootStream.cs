using Torderel.ConfigDB.DataAccess;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Dictionary of root streams keyed by name ignoring case.
    /// </summary>
    internal class DictIgnoreCaseDbNodeRootStream : DictIgnoreCaseGeneric<DbNodeRootStream>
    {
    }
}
