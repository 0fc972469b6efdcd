using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IAntragstellerAuswahl
    {
        /// <summary>
        /// Loads the applicant data for the client identified by mandantGuid.
        /// </summary>
        void GetAntragstellerFromSdd(System.Guid mandantGuid );
    }
}
