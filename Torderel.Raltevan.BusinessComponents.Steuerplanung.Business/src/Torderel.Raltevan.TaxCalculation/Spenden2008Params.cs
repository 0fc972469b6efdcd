/*
 * Combines a request flag, which defaults to false, with an optional carried-forward amount.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Spenden2008Params : BaseParams
    {
        public bool AntragNachPar2Abs5bNr1IstGestellt { get; set; }
        public decimal? SelbstermittelterSpendenvortrag { get; set; }
    }
}
