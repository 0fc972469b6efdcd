namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// Setting keys; the numeric values are what gets stored, so renumbering or reusing a value
    /// would mix up existing settings.
    /// </summary>
    public enum Einstellungen
    {
        defaultRepresentativeId = 0,
        defaultDDMABereich = 1,
        defaultDDMAOrdner = 2,
        defaultDDMARegister = 3,
        BZStHost = 4,
        UseProxy = 5,
        ProxyAddress = 6,
        ProxyPort = 7,
        ProxyUsername = 8,
        ProxyPasswort = 9,
        Nutzungsart = 10,
        UseDeprecatedSigning = 11,
        MaxNumberOfTabs = 12,
        UseDeprecatedSha1Algo = 13,

        // Where receipts are filed in the document archive: application group, application, document type.
        APP_GRP = 14,
        APP = 15,
        DOCTYP = 16
    }

    /// <summary>
    /// Scope of a setting: per client (Mandant) or for the whole installation.
    /// </summary>
    public enum EinstellungenScope
    {
        Mandant = 0,
        Global = 1,

        /// <summary>Program-wide, the same scope as <see cref="Global"/>.</summary>
        Programm = Global
    }
}
