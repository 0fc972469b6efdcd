namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Variable numbers of the legacy store named by year of introduction, number and meaning.
    /// </summary>
    public static class Constants
    {
        /// <summary>Anlage Z: flat-rate tax on capital income wished (1 = yes).</summary>
        public const int testerw_2008_00240_Anlage_Z_Abgeltungsteuer_gewuenscht = 240;

        /// <summary>Separate assessment: flat-rate tax on capital income wished (1 = yes).</summary>
        public const int testerw_2008_00270_Zveranl_Abgeltungsteuer_gewuenscht = 270;
    }

    /// <summary>Stored answer to "Günstigerprüfung beantragt".</summary>
    public enum GuenstigerPruefung
    {
        Nein = 0,
        Ja = 1,
    }

    /// <summary>Stored answer to "Vorauszahlungen des Vorjahres für das Folgejahr berücksichtigen".</summary>
    public enum ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen
    {
        Ja = 1,
    }
}
