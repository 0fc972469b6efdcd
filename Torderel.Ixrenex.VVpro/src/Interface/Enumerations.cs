using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
	/// <summary>
	/// Empty starts a blank record; Duplicate starts from a copy of an existing one.
	/// </summary>
	public enum enumCreateNew { Empty, Duplicate, newBeleg = Empty, copyActualBeleg = Duplicate };


    /// <summary>
    /// Enum für die Zuordnung von Datenbankkompatibilitätsfehlern
    /// </summary>
    public enum DatabaseCompatibilityLevel
    {
        /// <summary>
        /// Ordered from fully compatible to unusable; any code comparing by numeric order depends
        /// on this sequence.
        /// </summary>
        Ok, OldButOk, Old, TooOld,

        // The names DataPathManager (Torderel.Ixrenex.VVpro.ExternalComponents) uses for the same levels.
        Compatible = Ok, DatabaseSetupCompatible = OldButOk, DatabaseSetupNeeded = Old, NotCompatible = TooOld
    }

    /// <summary>
    /// Enum für die Zuordnung der Startseite der Einstellungen
    /// </summary>
    public enum settingsStartPage { Antragsteller, Zustellvertreter, DDMA, Bankverbindung, ZustellvertreterRegistrierungsprozess, SkinSite = Antragsteller, View_SteuerberaterUebersicht = Zustellvertreter, View_DetailBankAccount = Bankverbindung }

    /// <summary>
    /// Enum für die Zuordnung des ErrorCodes der Validierung vom Import eines Digitalen Belegs
    /// </summary>
    public enum ImportIrwDigiBelegErrorCodes
    {
        /// <summary>
        /// None must stay first, because it is the default value and means the import passed
        /// validation.
        /// </summary>
        None,
        DDMANotInstalled,
        InvalidFileSize,
        InvalidFileType,
        MultipleFiles,
        InvalidSourceSystem,

        // The names the IRW import uses for the same codes.
        DigiBelegFileTooLarge = InvalidFileSize,
        DigiBelegFileTypeNotAllowed = InvalidFileType,
        MultiPageDocument = MultipleFiles,
        DDMANotAccessible = DDMANotInstalled,
        BelegsourceNotSupported = InvalidSourceSystem
    }

    /// <summary>
    /// Enum fuer die Zuordnung des ErrorCodes der RechnungsNummer Validierung
    /// </summary>
    public enum ImportIrwRechnungsnummerErrorCodes
    {
        None,
        ToLong
    }


    /// <summary>
    /// Nothing is the default value and means no findings.
    /// </summary>
    public enum validationResults { Nothing, WithErrors,WithWarnings,WithInformations};

    /// <summary>
    /// None is the default value; NotDownloaded marks a protocol that has not been fetched yet.
    /// </summary>
    public enum ProtokollStatus {  None, Ok, Error, Unkown, NotDownloaded }

    public enum ProtokollFilter { All, StateNotDownloaded, StateDownloaded }
}
