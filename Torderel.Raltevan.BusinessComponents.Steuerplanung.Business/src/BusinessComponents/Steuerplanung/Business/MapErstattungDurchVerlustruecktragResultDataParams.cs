using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for refunds after a loss carryback, and for the assessed tax, back
    /// payments, refunds and prepayments before the carryback.
    /// </summary>
    class MapErstattungDurchVerlustruecktragResultDataParams : ResultDataMappingParams
    {
        internal int TesterwFestzusetzendeEinkommensteuer { get; set; }
        internal int TesterwFestzusetzenderSolidaritaetszuschlag { get; set; }
        internal int TesterwFestzusetzendeKirchensteuer { get; set; }
        internal int TesterwEinkommensteuerErstattung { get; set; }
        internal int TesterwSolidaritaetszuschlagErstattung { get; set; }
        internal int TesterwKirchensteuerErstattung { get; set; }
        internal int TesterwGesamtErstattung { get; set; }
        internal int TesterwFestzusetzendeEinkommensteuerVorVerlustruecktrag { get; set; }
        internal int TesterwFestzusetzenderSolidaritaetszuschlagVorVerlustruecktrag { get; set; }
        internal int TesterwFestzusetzendeKirchensteuerVorVerlustruecktrag { get; set; }
        internal int TesterwEinkommensteuerNachzahlungVorVerlustruecktrag { get; set; }
        internal int TesterwSolidaritaetszuschlagNachzahlungVorVerlustruecktrag { get; set; }
        internal int TesterwKirchensteuerNachzahlungVorVerlustruecktrag { get; set; }
        internal int TesterwGesamtNachzahlungVorVerlustruecktrag { get; set; }
        internal int TesterwEinkommensteuerErstattungVorVerlustruecktrag { get; set; }
        internal int TesterwSolidaritaetszuschlagErstattungVorVerlustruecktrag { get; set; }
        internal int TesterwKirchensteuerErstattungVorVerlustruecktrag { get; set; }
        internal int TesterwGesamtErstattungVorVerlustruecktrag { get; set; }
        internal int TesterwEinkommensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag { get; set; }
        internal int TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungenVorVerlustruecktrag { get; set; }
        internal int TesterwKirchensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag { get; set; }
        internal int TesterwEinkommensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag { get; set; }
        internal int TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuernVorVerlustruecktrag { get; set; }
        internal int TesterwKirchensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag { get; set; }
    }
}
