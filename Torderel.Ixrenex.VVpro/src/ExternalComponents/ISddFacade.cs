using System;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    public interface ISddFacade
    {
        /// <summary>
        /// Returns the id of the addressee picked in the address book.
        /// </summary>
        Guid Browse();
    }
}
