using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IExtendedSecurityManager
    {
        /// <summary>
        /// Grants access per adviser number, client number and year together, all for the given
        /// component.
        /// </summary>
        bool BeraterMandantYearAllowed(string componentId,Int32 beraternummer, Int32 mandantennummer, Int32 jahr);
        bool FunktionAllowed(string componentId, string subsysLfdNrNkw);
    }
}
