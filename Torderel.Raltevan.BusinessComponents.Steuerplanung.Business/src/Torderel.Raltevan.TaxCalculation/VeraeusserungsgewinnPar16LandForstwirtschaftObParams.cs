/*
 * Smallest disposal input: two request flags that default to false and one nullable
 * Veraeusserungsgewinn.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VeraeusserungsgewinnPar16LandForstwirtschaftObParams : BaseParams
    {
        public bool BesteuerungNachPar34Abs3Beantragt { get; set; }
        public bool Freibetrag16Abs4Beantragt { get; set; }
        public decimal? Veraeusserungsgewinn { get; set; }
    }
}
