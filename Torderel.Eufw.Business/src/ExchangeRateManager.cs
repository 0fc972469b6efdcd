using System;

using Torderel.Interop.DVEuFwWkMain003;
using Torderel.Framework.PlugInModel;
using Torderel.Eufw.Interface.Business;

namespace Torderel.Eufw.Business
{	
	/// <summary>
	/// Business Control that take care of finding target exchanges and their rates.
	/// </summary>
	[Service(typeof(IExchangeRateManager))]
	public class ExchangeRateManager : IExchangeRateManager
	{
		#region IExchangeRateManager-Member
        /// <summary>
        /// Torderel DVFwKurse management class.
        /// </summary>
        private DVFWKurseClass  dvfwKurse;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ExchangeRateManager()
        {
            // One COM instance is created per service object and reused for every lookup, so each
            // FindRate goes through the same component instance.
            dvfwKurse = new DVFWKurseClass();
        }

        /// <summary>
        /// Get the Rates for a source and target currency together with the rate id.
        /// </summary>
        /// <param name="IsoQuell">Torderel iso number of source currency</param>
        /// <param name="IsoZiel">Torderel iso number of target currency</param>
        /// <param name="KursId">Torderel rate id</param>
        public void FindRate(string IsoQuell, string IsoZiel, int KursId)
		{
            // These locals only exist to satisfy the out parameters of FindKurs; they are filled
            // by the call and read nowhere afterwards.
            DateTime    BuchungsDatum;      // Date of rate.
            DateTime    GueltigBis;         // Valid until.
            double      FaktorMenge;        // Amount factor
            double      FaktorWert;         // Value factor
            WKKursTyp   KursTyp;            // Type of rate
            WKGeldBriefTyp  GeldBrief;      // Buy or sell rate
            string          KursId_Long;    // Torderel Id


            // The out values are local and discarded, so callers learn nothing from this call
            // beyond whether the COM call throws.
            dvfwKurse.FindKurs(IsoQuell, IsoZiel, KursId, out BuchungsDatum, out GueltigBis, out FaktorMenge,
                               out FaktorWert, out KursTyp, out GeldBrief, out KursId_Long);
		}

    }
}
