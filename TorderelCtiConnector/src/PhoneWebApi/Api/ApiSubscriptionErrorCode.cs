namespace PhoneWebApi.Api
{
    /// <summary>
    /// Values are implicit from zero, so inserting a member shifts the codes after it.
    /// </summary>
    public enum ApiSubscriptionErrorCode
    {
        /// <summary>
        /// Interner Serverfehler
        /// </summary>
        ServerError = 0,
        /// <summary>
        /// Die Daten sind ungültig
        /// </summary>
        InvalidPostData,
        /// <summary>
        /// Fehlende Berechtigung für die Telefonieanbindung
        /// </summary>
        MissingPhoneRole,
        /// <summary>
        /// Die Konfiguration ist ungültig: kein TAPI-Treiber installiert
        /// </summary>
        InvalidConfigurationData,
        /// <summary>
        /// Der Login ist ungültig: falscher Anmeldename / Passwort
        /// </summary>
        InvalidCredentials,
        /// <summary>
        /// Der Anschluss ist ungültig oder nicht erreichbar, ebenso kein Anschluss verfügbar ist oder zugeteilt
        /// </summary>
        ExternalError,
        /// <summary>
        /// Kein Fehler, Telefonat (des Gerätes) wird von TORDEREL für die Telefonie-Anbindung verwendet
        /// </summary>
        NoError,
        /// <summary>
        /// TORDEREL Login via OAuth ist erforderlich
        /// </summary>
        OAuthRequired,
    }
}
