/*
 * Loss-deduction parameters: three bool switches that default to false and two optional
 * self-determined carry amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VerlustabzugParams : BaseParams
    {
        public bool GuenstigerpruefungWirdBeantragt { get; set; }
        public bool OptimiereVerlustruecktrag { get; set; }
        public decimal? SelbstermittelterVerlustruecktrag { get; set; }
        public decimal? SelbstermittelterVerlustvortrag { get; set; }
        public bool SteuereinbehaltspruefungWirdBeantragt { get; set; }
    }
}
