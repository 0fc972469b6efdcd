namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    using System;
    using Torderel.Ixrenex.VVpro.Interface.States;
    /// <summary>
    /// Overview row for one refund application. Nullable fields stay null until the application has
    /// the value, for example before it is sent.
    /// </summary>
    public class AntragUebersicht : IAntragUebersicht
    {
        public int Id { get; set; }
        public int? IdVATRefundApplicationPackage { get; set; }
        public DateTime? RefundPeriodStart { get; set; }
        public DateTime? RefundPeriodEnd { get; set; }
        public decimal? SummeVerguetung { get; set; }
        public string RefundCountry { get; set; }
        public string RefundCountryCurrency { get; set; }
        public string State { get; set; }
        public string Referencenumber { get; set; }
        public string Type { get; set; }
        public bool? AntragValidierungErfolgreich { get; set; }
        /// <summary>
        /// Verknuepft tells whether the application is linked, kept separate from the nullable link
        /// id.
        /// </summary>
        public bool Verknuepft { get; set; }
        public DateTime? SentDate { get; set; }
        public int? SentPosition { get; set; }
    }
}
