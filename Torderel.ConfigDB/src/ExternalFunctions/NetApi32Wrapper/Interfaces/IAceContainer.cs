namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    using System.Collections.Generic;

    /// <summary>The access control entries of a share's DACL.</summary>
    internal interface IAceContainer : ICollection<IAce>, IFriendlyDescription
    {
    }
}
