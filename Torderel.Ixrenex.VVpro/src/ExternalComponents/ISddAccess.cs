using System;
using System.Collections.Generic;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    public interface ISddAccess
    {
        /// <summary>
        /// Looks up the address-book entries for the given addressee ids.
        /// </summary>
        IList<ISddAdressat> GetSddAdressaten(IList<Guid> adressatenIds);
        IList<ISddAdressat> GetExistingSddAdressatenFromBrowsing(Guid sddMandantId);
        /// <summary>
        /// Checks the given addressee ids against the address book and returns their entries.
        /// </summary>
        IList<ISddAdressat> CheckSddAdressaten(IList<Guid> adressatenIds);
        IList<ISddAdressat> GetSddAdressatenFromMandant(Guid mandantId);
    }
}
