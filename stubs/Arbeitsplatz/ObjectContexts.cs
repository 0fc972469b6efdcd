// Stand-in for the vendor's desktop host ("Arbeitsplatz", Torderel.Arbeitsplatz.Core), which is not
// part of this source tree: the context types the VVpro entry interfaces name.
namespace Torderel.Arbeitsplatz.Core.Business
{
    using System.Collections.Generic;

    /// <summary>
    /// One active object context of the host (a client and year the user works on): its values by
    /// key, e.g. "Jahr", "Mandant_Guid", "Datenpfad".
    /// </summary>
    public interface IActiveObjectContext
    {
        IDictionary<string, string> Data { get; }
    }
}

namespace Torderel.Arbeitsplatz.Core.Context
{
    using System.Collections.Generic;
    using Torderel.Arbeitsplatz.Core.Business;

    /// <summary>
    /// The host's service holding the active object contexts.
    /// </summary>
    public interface IContextMasterService
    {
        IList<IActiveObjectContext> ActiveContexts { get; }
    }
}
