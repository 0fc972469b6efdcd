namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
    using System.Collections.Generic;
    using System.Linq;

    using ExternalFunctions.NetApi32Wrapper.Interfaces;

    /// <summary>
    /// The access control entries of an ordinary (non-null, possibly empty) DACL in their order.
    /// </summary>
    internal class AceContainer : List<IAce>, IAceContainer
    {
        public bool IsReadOnly
        {
            get { return false; }
        }

        public string FriendlyDescription
        {
            get
            {
                return this.Count == 0
                    ? "DACL ohne Einträge"
                    : string.Join("; ", this.Select(ace => ace is IFriendlyDescription ? ace.FriendlyDescription : ace.ToString()));
            }
        }
    }
}
