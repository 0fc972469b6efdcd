namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.ExternalComponents;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Ixrenex.VVpro.Interface.States;
    using Torderel.Ixrenex.VVpro.Interface.TempFolderManager;
    using Torderel.Framework.PresentationModel.Workspaces;
    using Torderel.Sdd.UI.ClientInterfaces;

    /// <summary>
    /// Schnittstelle des Torderel-Managers.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface ITorderelManager
    {
        /// <summary>
        /// Access to the host environment: accounting services, paths, the current context, user
        /// data and the permission checks.
        /// </summary>
        bool HasIrwLeistungen();
        IList<ContextIRWLeistung> GetIRWLeistungen();
        IActionForProgramStatistics ActionForProgramStatistics { get; }
        bool IRWPlugInModeEnabled { get; }
        /// <summary>
        /// The Ist...Erlaubt checks return whether the action is allowed; showMessage controls
        /// whether a refusal is also shown to the user.
        /// </summary>
        bool IstProgrammStartErlaubt(bool showMessage);
        bool IstUebermittlungErlaubt(bool showMessage);
        bool IstLoeschenUebermittelterDatenErlaubt(bool showMessage);
        bool IstZertifikatHinzuAendernErlaubt(bool showMessage);

        /// <summary>
        /// Befindet sich bereits im aktuellen Kontext eine IRW Leistung:
        /// Prüfung gegen den übergebenen Mandantenpfad und das Wirtschaftsjahr
        /// </summary>
        /// <returns>True-> Wenn eine IRW-Leistung ausgewählt ist,
        /// wo das Wirtschaftsjahr Gleich dem VeranlagungsJahr ist und der Pfad gleich
        /// dem Datenpfad der übergeben wurde</returns>
        Nullable<ContextIRWLeistung> GetIrwLeistungForWj(string wj, string dataPath);
        /// <summary>
        /// The year and the data path are strings; GetIrwLeistungForWj compares against values in
        /// the same format.
        /// </summary>
        string CurrentVeranlagungsjahr { get; }
        string ActiveDataPath { get; }
        string CompVersion { get; }
        string ProgrammPath { get; }
        string ToolsPath { get; }
        string KonfigPath { get; }
        Context CurrentContext { get; }
        IEuvvTempFolder TempPathMdtSpezific { get; }
        string NukoUserFirstName { get; }
        string NukoUserLastName { get; }
        string NukoUserNumber { get;}
        string CurrentMandantName { get; }

        /// <summary>
        /// Central client number as a string.
        /// </summary>
        string CurrentZntraleMandantNummer { get; }
        string CurrentProgrammTitle { get; }
        string CurrentOrdnungsbegriffTitelOhneJahr { get; }
        string ProgrammNameWithVersion { get; }
        string ProgrammName { get; }
    
        IApplicant Applicant { get; }
        IRepresentative DefaultRepresentative { get; }
        Icon ProgrammIcon { get; }

        /// <summary>
        /// Setzen des übergebenen Programm-Kontextes
        /// </summary>
        /// <param name="param">Button Id, MdtId, AppointmentId</param>
        bool SetProgrammContext(StartParameter param);
      
		  /// <summary>
        /// Initialisiert das Programm anhand der im Torderel-Manager gesetzten Werte.
        /// Context, Titel, etc.
        /// </summary>
        bool InitProgramm(bool runInIRWPlugInMode);
        /// <summary>
        /// The event is passed as a long.
        /// </summary>
        void UpdateLueState(long ereignis);

        /// <summary>
        /// ATNA 116096 / UC 173
        /// </summary>
        Guid ShowAdressatBrowsing(IWindowPresentationService windowPresentationService);
        /// <summary>
        /// Loads the address data for the id from ShowAdressatBrowsing through the given access.
        /// </summary>
        IList<ISddAdressat> GetSddAdressData(Guid adressat, ISddAccess sddAccess);

        /// <summary>
        /// Setzt folgendes:
        /// - Neuer Applicant anhand Beraterdaten
        /// - Applicant-Daten
        /// </summary>
        void InitializeApplicationFromSdd();
        /// <summary>
        /// The three methods return XML as strings.
        /// </summary>
        string GetLexConXmlInfoDb();
        string GetLexConXmlGesamtsicht();
        string GetLexConXmlInfoDbDokumentNummerXml(string dokumentNummer);

        string GetDatabase();

        /// <summary>
        /// Setzt das neue Veranlagungsjahr und lädt anschließend IRWContext-Import Infos
        /// Gibt es mehrere IRWs für den aktuellen Mandanten, so wird der IRW-Vorgang ohne Leistung erzeugt.
        /// </summary>
        void InitProgrammMitVorjahr();

        /// <summary>
        /// Changes the adviser and client numbers together.
        /// </summary>
        void UpdateBeraterMandantZuordnung(int newBeraterNummer, int newMandantNummer);

        /// <summary>
        /// ATNA 133177: EUVV darf nicht beendet werden solange HSP läuft, EVB offen ist, etc.
        /// </summary>
        void ExitApplication(IShellWorkspace shellWorkSpace);
		  /// <summary>
		  /// True once the exit flag is set; the name stays as it is.
		  /// </summary>
		  bool ExitApplicationFalgSet { get; }
        string GetDataPathFromGuid(Guid guid);
        /// <summary>
        /// Both try-pattern methods report success in the return value; the predecessor id in the
        /// out parameter is only usable when they return true.
        /// </summary>
        bool GetMandantIdPredecessorLfU(int actualIdMandant, out int idPredecessor);
        bool GetMandantIdPredecessor(out int idPredecessor);
    }
}
