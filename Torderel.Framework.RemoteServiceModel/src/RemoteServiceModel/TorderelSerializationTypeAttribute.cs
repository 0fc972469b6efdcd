using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
    ///<summary>
    /// Entry assembly of torderel serialization types
    ///</summary>
    [PublicApi]
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TorderelSerializationTypeAttribute : TypeCatalogSelfEntryAttribute
    {
    }
}
