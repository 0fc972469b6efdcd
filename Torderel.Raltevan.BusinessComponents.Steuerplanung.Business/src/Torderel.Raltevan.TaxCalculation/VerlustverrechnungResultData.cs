namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Loss offsetting of one loss pot: current loss, carry-forward, carry-back and what remains.
    /// </summary>
    public class VerlustverrechnungResultData
    {
        public VerlustverrechnungPostenResultData LaufenderVerlust { get; set; }
        public decimal? VerbleibenderVerlust { get; set; }
        public VerlustverrechnungPostenResultData Verlustruecktrag { get; set; }
        public VerlustverrechnungPostenResultData Verlustvortrag { get; set; }
    }
}
