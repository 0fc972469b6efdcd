namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Capital income split into current income, gains and losses with and without share sales.
    /// </summary>
    public class KapitalertraegeAufteilungResultData
    {
        public decimal? GewinneOhneAktienveraeusserung { get; set; }
        public decimal? LaufendeKapitalertraege { get; set; }
        public decimal? VerlusteOhneAktienveraeusserung { get; set; }
    }
}
