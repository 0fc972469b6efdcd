namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Each property holds an integer test-value key, not an amount; a key left at its default of
    /// zero is indistinguishable from a deliberately assigned zero.
    /// </summary>
    internal class MapNachzahlungErstattungResultDataParams : ResultDataMappingParams
    {
        internal int TesterwFestzusetzendeEinkommensteuer { get; set; }

        internal int TesterwFestzusetzenderSolidaritaetszuschlag { get; set; }

        internal int TesterwFestzusetzendeKirchensteuer { get; set; }

        internal int TesterwEinkommensteuerZahlungssaldo { get; set; }

        internal int TesterwSolidaritaetszuschlagZahlungssaldo { get; set; }

        internal int TesterwKirchensteuerZahlungssaldo { get; set; }

        /// <summary>
        /// Total keys sit beside the per-tax keys rather than being derived from them here.
        /// </summary>
        internal int TesterwGesamtZahlungssaldo { get; set; }

        internal int TesterwEinkommensteuerNachzahlung { get; set; }

        internal int TesterwSolidaritaetszuschlagNachzahlung { get; set; }

        internal int TesterwKirchensteuerNachzahlung { get; set; }

        internal int TesterwGesamtNachzahlung { get; set; }

        internal int TesterwEinkommensteuerErstattung { get; set; }

        internal int TesterwSolidaritaetszuschlagErstattung { get; set; }

        internal int TesterwKirchensteuerErstattung { get; set; }

        internal int TesterwGesamtErstattung { get; set; }

        internal int TesterwEinkommensteuerVierteljaehrlicheVorauszahlungen { get; set; }

        internal int TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungen { get; set; }

        internal int TesterwKirchensteuerVierteljaehrlicheVorauszahlungen { get; set; }

        /// <summary>
        /// Prepayments, flat-rate capital income tax, tariff capital income tax and wage tax each
        /// come as an income tax, solidarity surcharge and church tax triple; adding a tax type
        /// means adding a key to every such group.
        /// </summary>
        internal int TesterwEinkommensteuerAbgeltungKapitalertragsteuern { get; set; }

        internal int TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuern { get; set; }

        internal int TesterwKirchensteuerAbgeltungKapitalertragsteuern { get; set; }

        /// <summary>
        /// The loss-carryback group mirrors the assessed, back payment and refund keys above, so
        /// both sets must be filled for the loss-carryback mapping to be complete.
        /// </summary>
        internal int TesterwEinkommensteuerNachzahlungVerlustruecktrag { get; set; }

        internal int TesterwSolidaritaetszuschlagNachzahlungVerlustruecktrag { get; set; }

        internal int TesterwKirchensteuerNachzahlungVerlustruecktrag { get; set; }

        internal int TesterwGesamtNachzahlungVerlustruecktrag { get; set; }

        internal int TesterwEinkommensteuerErstattungVerlustruecktrag { get; set; }

        internal int TesterwSolidaritaetszuschlagErstattungVerlustruecktrag { get; set; }

        internal int TesterwKirchensteuerErstattungVerlustruecktrag { get; set; }

        internal int TesterwGesamtErstattungVerlustruecktrag { get; set; }

        internal int TesterwGesamtsteuerbelastungVerlustruecktrag { get; set; }

        internal int TesterwFestzusetzendeEinkommensteuerVerlustruecktrag { get; set; }

        internal int TesterwFestzusetzenderSolidaritaetszuschlagVerlustruecktrag { get; set; }

        internal int TesterwFestzusetzendeKirchensteuerVerlustruecktrag { get; set; }

        internal int TesterwEinkommensteuerTarifKapitalertragsteuern { get; set; }

        internal int TesterwSolidaritaetszuschlagTarifKapitalertragsteuern { get; set; }

        internal int TesterwKirchensteuerTarifKapitalertragsteuern { get; set; }

        internal int TesterwEinkommensteuerLohnsteuern { get; set; }

        internal int TesterwSolidaritaetszuschlagLohnsteuern { get; set; }

        internal int TesterwKirchensteuerLohnsteuern { get; set; }
    }
}
