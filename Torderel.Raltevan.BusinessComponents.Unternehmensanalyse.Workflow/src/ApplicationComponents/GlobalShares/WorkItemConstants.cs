namespace Torderel.Raltevan.ApplicationComponents.GlobalShares
{
    /// <summary>
    /// Class with the string constants for the RALTEVAN Application Manager Work Items
    /// </summary>
    internal static class WorkItemConstants
    {
        /// <summary>
        /// Torderel.Raltevan.LegacyRaltevanKonfigDB
        /// </summary>
        internal const string LegacyRaltevanKonfigDb = "Torderel.Raltevan.LegacyRaltevanKonfigDB";

        /// <summary>
        /// Torderel.Raltevan.Windows.Forms.ToolWindows.ToolWindowWorkItem
        /// </summary>
        internal const string ToolWindowWorkItem = "Torderel.Raltevan.Windows.Forms.ToolWindows.ToolWindowWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.AusgebenEinstellungsDialogCallerWorkItem
        /// </summary>
        internal const string AusgebenEinstellungsDialogCallerWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.AusgebenEinstellungsDialogCallerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.LegacyLayoutAendWorkItem
        /// </summary>
        internal const string LegacyLayoutAendWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.LegacyLayoutAendWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.LegacyAusgebenWorkItem
        /// </summary>
        internal const string LegacyAusgebenWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.LegacyAusgebenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.ManageReportsWorkItem
        /// </summary>
        internal const string ManageReportsWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.ManageReportsWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.SingleReportsWorkItem
        /// </summary>
        internal const string SingleReportsWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.SingleReportsWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Checker.StartupWorkItem
        /// </summary>
        internal const string StartupWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Checker.StartupWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Checker.PlanWorkItem
        /// </summary>
        internal const string PlanWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Checker.PlanWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Checker.ChecklisteWorkItem
        /// </summary>
        internal const string ChecklisteWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Checker.ChecklisteWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForDalyWorkItem
        /// </summary>
        internal const string ServerForDalyWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForDalyWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanLruWorkItem
        /// </summary>
        internal const string RaltevanLruWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanLruWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.SchlagwortAuswahlWorkItem 
        /// </summary>
        internal const string SchlagwortAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.SchlagwortAuswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Migration.CleanUpWorkItem
        /// </summary>
        internal const string CleanUpWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Migration.CleanUpWorkItem";


        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Migration.LegacyMandantSperreEventWorkItem
        /// </summary>
        internal const string LegacyMandantSperreEventWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Migration.LegacyMandantSperreEventWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForAnwWorkItem
        /// </summary>
        internal const string ServerForAnwWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForAnwWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwClosing
        /// </summary>
        internal const string ServerForIrwClosing = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwClosing";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.ServerForWizardWorkItem
        /// </summary>
        internal const string ServerForWizardWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.ServerForWizardWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.SddClient.SddMandantenauswahlWorkItem
        /// </summary>
        internal const string SddMandantenauswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.SddClient.SddMandantenauswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.SddClient.SddClientWorkItem
        /// </summary>
        internal const string SddClientWorkItem = "Torderel.Raltevan.BusinessComponents.Common.SddClient.SddClientWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwStarting
        /// </summary>
        internal const string ServerForIrwStarting = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwStarting";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForKReweStarting
        /// </summary>
        internal const string ServerForKReweStarting = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForKReweStarting";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernClosing
        /// </summary>
        internal const string ServerForSteuernClosing = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernClosing";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuerTaxWorkItem
        /// </summary>
        internal const string ServerForSteuerTaxWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuerTaxWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernBusWorkItem
        /// </summary>
        internal const string ServerForSteuernBusWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernBusWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlBilanzanalyse
        /// </summary>
        internal const string KrwProgrammauswahlBilanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlBilanzanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlAbschlussüberwachung
        /// </summary>
        internal const string KrwProgrammauswahlAbschlussüberwachung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlAbschlussüberwachung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensanalyse
        /// </summary>
        internal const string KrwProgrammauswahlUnternehmensanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensprognose
        /// </summary>
        internal const string KrwProgrammauswahlUnternehmensprognose = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensprognose";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlFinanzanalyse
        /// </summary>
        internal const string KrwProgrammauswahlFinanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlFinanzanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensplanung
        /// </summary>
        internal const string KrwProgrammauswahlUnternehmensplanung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlUnternehmensplanung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlWirtschaftsberatung
        /// </summary>
        internal const string KrwProgrammauswahlWirtschaftsberatung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwProgrammauswahlWirtschaftsberatung";
        
        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForProCheckWorkItem
        /// </summary>
        internal const string ClientForProCheckWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForProCheckWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForEoComfortWorkItem
        /// </summary>
        internal const string ServerForEoComfortWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForEoComfortWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForEoClassicWorkItem
        /// </summary>
        internal const string ServerForEoClassicWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForEoClassicWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForExeStartWorkItem
        /// </summary>
        internal const string ServerForExeStartWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForExeStartWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForArbeitsplatzWorkItem
        /// </summary>
        internal const string ClientForArbeitsplatzWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForArbeitsplatzWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantAendernWarnWorkItem
        /// </summary>
        internal const string MandantAendernWarnWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantAendernWarnWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForDatenqualitaetstoolWorkItem
        /// </summary>
        internal const string ClientForDatenqualitaetstoolWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForDatenqualitaetstoolWorkItem";


        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.SettingsWorkItem
        /// </summary>
        internal const string SettingsWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Common.SettingsWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.Common.WaehrungsrechnerWorkItem
        /// </summary>
        internal const string WaehrungsrechnerWorkItem = "Torderel.Raltevan.ApplicationComponents.Common.WaehrungsrechnerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantAendernWorkItem
        /// </summary>
        internal const string MandantAendernWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantAendernWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.StatusListWorkItem
        /// </summary>
        internal const string StatusListWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.StatusListWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForAbschlussueberwachung
        /// </summary>
        internal const string IrwServerForAbschlussueberwachung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForAbschlussueberwachung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForFibuueberwachung
        /// </summary>
        internal const string IrwServerForFibuueberwachung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForFibuueberwachung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForRatingreportBanken
        /// </summary>
        internal const string IrwServerForRatingreportBanken = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForRatingreportBanken";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForBilanzanalyse
        /// </summary>
        internal const string IrwServerForBilanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForBilanzanalyse";


        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForFinanzanalyse
        /// </summary>
        internal const string IrwServerForFinanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForFinanzanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.IrwServer.IrwServerForFanyGemKonto
        /// </summary>
        internal const string IrwServerForFanyGemKonto = "Torderel.Raltevan.BusinessComponents.ProgVerb.IrwServer.IrwServerForFanyGemKonto";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.Basisdienste.SichernWorkItem
        /// </summary>
        internal const string SichernWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.Basisdienste.SichernWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.GlobalShares.WorkItemConstants.MandantenSperre
        /// </summary>
        internal const string MandantenSperre = "Torderel.Raltevan.ApplicationComponents.GlobalShares.WorkItemConstants.MandantenSperre";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSchnellberechnungenWorkItem
        /// </summary>
        internal const string ClientForSchnellberechnungenWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSchnellberechnungenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.SchnellBereVerwaltWorkItem
        /// </summary>
        internal const string SchnellBereVerwaltWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.SchnellBereVerwaltWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantSichernWorkItem
        /// </summary>
        internal const string MandantSichernWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantSichernWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForProgrammauswahl
        /// </summary>
        internal const string KrwServerForProgrammauswahl = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForProgrammauswahl";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForUnternehmensanalyse
        /// </summary>
        internal const string IrwServerForUnternehmensanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForUnternehmensanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForUnternehmensanalyse
        /// </summary>
        internal const string KrwServerForUnternehmensanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForUnternehmensanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow.SampleWorkItem
        /// </summary>
        internal const string SettingsNavigatorWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow.SampleWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForLexinformWorkItem
        /// </summary>
        internal const string ClientForLexinformWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForLexinformWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForWbshWin32WorkItem
        /// </summary>
        internal const string ServerForWbshWin32WorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForWbshWin32WorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForPrivateFinanzUndVermoegensplanungWorkItem
        /// </summary>
        internal const string ClientForPrivateFinanzUndVermoegensplanungWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForPrivateFinanzUndVermoegensplanungWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForPrivateVermoegensanalyseWorkItem
        /// </summary>
        internal const string ClientForPrivateVermoegensanalyseWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForPrivateVermoegensanalyseWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForUnternehmensbewertungWorkItem
        /// </summary>
        internal const string ClientForUnternehmensbewertungWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForUnternehmensbewertungWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwWorkItem
        /// </summary>
        internal const string ServerForIrwWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForIrwWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForKrwWorkItem
        /// </summary>
        internal const string ServerForKrwWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForKrwWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.ProgramLinkWizardWorkItem
        /// </summary>
        internal const string ProgramLinkWizardWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.ProgramLinkWizardWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.PowerPointWizardWorkItem
        /// </summary>
        internal const string PowerPointWizardWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.PowerPointWizardWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantEinspielenWorkItem
        /// </summary>
        internal const string MandantEinspielenWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantEinspielenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantEinspielenDbmProWorkItem
        /// </summary>
        internal const string MandantEinspielenDbmProWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantEinspielenDbmProWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantSichernDbmProWorkItem
        /// </summary>
        internal const string MandantSichernDbmProWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandantSichernDbmProWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernWorkItem
        /// </summary>
        internal const string ServerForSteuernWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForSteuernWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.InfoMandantWorkItem
        /// </summary>
        internal const string InfoMandantWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.InfoMandantWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForFruehwarnsystemWorkItem
        /// </summary>
        internal const string ClientForFruehwarnsystemWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForFruehwarnsystemWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForKontenVerwaltungWorkItem
        /// </summary>
        internal const string ClientForKontenVerwaltungWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForKontenVerwaltungWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForRatingReportBankenWorkItem
        /// </summary>
        internal const string ClientForRatingReportBankenWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForRatingReportBankenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSteuernBusWorkItem
        /// </summary>
        internal const string ClientForSteuernBusWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSteuernBusWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForFinanzanalyse
        /// </summary>
        internal const string KrwServerForFinanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForFinanzanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForFibuueberwachung
        /// </summary>
        internal const string KrwServerForFibuueberwachung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForFibuueberwachung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForRatingAusRewe
        /// </summary>
        internal const string KrwServerForRatingAusRewe = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForRatingAusRewe";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForBilanzPraesentationAusRewe
        /// </summary>
        internal const string KrwServerForBilanzPraesentationAusRewe = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForBilanzPraesentationAusRewe";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForUnternehmensprognose
        /// </summary>
        internal const string KrwServerForUnternehmensprognose = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForUnternehmensprognose";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForUnternehmensprognose
        /// </summary>
        internal const string IrwServerForUnternehmensprognose = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.IrwServerForUnternehmensprognose";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForTecproWorkItem
        /// </summary>
        internal const string ClientForTecproWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForTecproWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.FallStatusWorkItem
        /// </summary>
        internal const string FallStatusWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.FallStatusWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.RaltevanDatenManagerWorkItem
        /// </summary>
        internal const string RaltevanDatenManagerWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.RaltevanDatenManagerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.TemplateManagerWorkItem
        /// </summary>
        internal const string KanzleiVorlagenManagerWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.TemplateManagerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.DeleteKanzleiVorlagenWorkItem
        /// </summary>
        internal const string DeleteKanzleiVorlagenWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.DeleteKanzleiVorlagenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.CopyMoveKanzleiVorlagenWorkItem
        /// </summary>
        internal const string CopyMoveKanzleiVorlagenWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.CopyMoveKanzleiVorlagenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.KanzleiVorlagenEinspielenWorkItem
        /// </summary>
        internal const string KanzleiVorlagenEinspielenWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.KanzleiVorlagenEinspielenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.KanzleiVorlagenSichernWorkItem
        /// </summary>
        internal const string KanzleiVorlagenSichernWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.DatenManager.KanzleiVorlagenSichernWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForFanyProgVerbWorkItem
        /// </summary>
        internal const string ClientForFanyProgVerbWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForFanyProgVerbWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInveProgVerbWorkItem
        /// </summary>
        internal const string ClientForInveProgVerbWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInveProgVerbWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInternProgVerbWorkItem
        /// </summary>
        internal const string ClientForInternProgVerbWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInternProgVerbWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForExternProgVerbWorkItem
        /// </summary>
        internal const string ClientForExternProgVerbWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForExternProgVerbWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSchnellrechnerWorkItem
        /// </summary>
        internal const string ClientForSchnellrechnerWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForSchnellrechnerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInprocWorkItem
        /// </summary>
        internal const string ClientForInprocWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForInprocWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.BaAuswahlWorkItem
        /// </summary>
        internal const string BaAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Common.BaAuswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.SbAuswahlWorkItem
        /// </summary>
        internal const string SbAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Common.SbAuswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForBilanzanalyse
        /// </summary>
        internal const string KrwServerForBilanzanalyse = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForBilanzanalyse";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForAbschlussueberwachung
        /// </summary>
        internal const string KrwServerForAbschlussueberwachung = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.KrwServerForAbschlussueberwachung";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DeleteMandantWorkItem
        /// </summary>
        internal const string DeleteMandantWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DeleteMandantWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantOeffnenWorkItem
        /// </summary>
        internal const string MandantOeffnenWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantOeffnenWorkItem";


        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.FallAuswahlWorkItem
        /// </summary>
        internal const string FallAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Common.FallAuswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.FallBrowsingWorkItem
        /// </summary>
        internal const string FallBrowsingWorkItem = "Torderel.Raltevan.BusinessComponents.Common.Common.FallBrowsingWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanInfoDialogWorkItem
        /// </summary>
        internal const string RaltevanInfoDialogWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanInfoDialogWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandMgrWorkItem
        /// </summary>
        internal const string MandMgrWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.MandMgrWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.MoTester.MoTestWorkItem
        /// </summary>
        internal const string MoTestWorkItem = "Torderel.Raltevan.BusinessComponents.MoTester.MoTestWorkItem";

        /// <summary>
        /// One of the Wizards Mandantenauswahl Dialog value.
        /// </summary>
        internal const string MandantAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantAuswahlWorkItem";

        /// <summary>
        /// startup-Datenstruktur Value.
        /// </summary>
        internal const string StartupArgs = "Torderel.Raltevan.Application.WBSH.Launcher.StartupArgs";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForAnwWorkItem
        /// </summary>
        internal const string ClientForAnwWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Client.ClientForAnwWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.GlobalShares.WorkItemConstants.ClientForWorkItem
        /// </summary>
        internal const string ClientForWorkItem = "Torderel.Raltevan.ApplicationComponents.GlobalShares.WorkItemConstants.ClientForWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.Kernel.ConnectBasisClientWorkItem
        /// </summary>
        internal const string ConnectBasisClientWorkItem = "Torderel.Raltevan.ApplicationComponents.Kernel.ConnectBasisClientWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForDapWorkItem
        /// </summary>
        internal const string ServerForEoDapWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForDapWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForLexinformWorkItem
        /// </summary>
        internal const string ServerForLexinformWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.ServerForLexinformWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.CopyMoveMandantWorkItem
        /// </summary>
        internal const string CopyMoveMandantWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.CopyMoveMandantWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DbReorgMandantWorkItem
        /// </summary>
        internal const string DbReorgWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DbReorgMandantWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.BusinessCheckWorkItem
        /// </summary>
        internal const string BusinessCheckWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.BusinessCheckWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DelTempFilesWorkItem
        /// </summary>
        internal const string DelTempFilesWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DelTempFilesWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantWechselWorkItem
        /// </summary>
        internal const string MandantWechselWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantWechselWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantWechselForFanyWorkItem
        /// </summary>
        internal const string MandantWechselForFanyWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.MandantWechselForFanyWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.Einstellungen.EinstellungsWorkItem
        /// </summary>
        internal const string EinstellungsWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.Workflow.Einstellungen.EinstellungsWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DimitraBatchCallerWorkItem
        /// </summary>
        internal const string DimitraBatchCallerWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.MandantenManager.DimitraBatchCallerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.Common.EntryPoint.EntryPointWorkItem
        /// </summary>
        internal const string CommonEntryPointWorkItem = "Torderel.Raltevan.ApplicationComponents.Common.EntryPoint.EntryPointWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.EntryPointWorkItem
        /// </summary>
        internal const string WbshEntryPointWorkItem = "Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.EntryPointWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.ServerEntryWorkItem
        /// </summary>
        internal const string WbshServerEntryWorkItem = "Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.ServerEntryWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.LeistungsUebersichtEntryWorkItem
        /// </summary>
        internal const string WbshLeistungsUebersichtEntryWorkItem = "Torderel.Raltevan.ApplicationComponents.WBSH.EntryPoint.LeistungsUebersichtEntryWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.ProgVerb.Server.Workflow.ConnectBasisServerWorkItem
        /// </summary>
        internal const string ConnectBasisServerWorkItem = "Torderel.Raltevan.BusinessComponents.Common.ProgVerb.Server.Workflow.ConnectBasisServerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.Common.Kernel.ProgramLink
        /// </summary>
        internal const string ProgramLinkService = "Torderel.Raltevan.ApplicationComponents.Common.Kernel.ProgramLink";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ContextTest.ContextWorkItem
        /// </summary>
        internal const string ContextWorkItem = "Torderel.Raltevan.BusinessComponents.ContextTest.ContextWorkItem";

        /// <summary>
        /// Torderel.Raltevan.ApplicationComponents.Common.Kernel.MandantenzaehlerWorkItem
        /// </summary>
        internal const string MandantenzaehlerWorkItem = "Torderel.Raltevan.ApplicationComponents.Common.Kernel.MandantenzaehlerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ReportSelectorWorkItem
        /// </summary>
        internal const string ReportSelectorWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ReportSelectorWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ZentReportExportWorkItem
        /// </summary>
        internal const string ZentReportExportWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ZentReportExportWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ZentReportManagerWorkItem
        /// </summary>
        internal const string ZentReportManagerWorkItem = "Torderel.Raltevan.BusinessComponents.Basisdienste.GlobalShares.WorkItemConstants.ZentReportManagerWorkItem";

        /// <summary>
        /// Torderel.Raltevan.SystemComponents.Gene.UiLauncherWorkItem
        /// </summary>
        internal const string UiLauncherWorkItem = "Torderel.Raltevan.SystemComponents.Gene.UiLauncherWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.GetTaxDataProcess
        /// </summary>
        internal const string GetTaxDataProcess = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.GetTaxDataProcess";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.ProcessTaxDataStep
        /// </summary>
        internal const string ProcessTaxDataStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.ProcessTaxDataStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.ReadGivenProductivityStep
        /// </summary>
        internal const string ReadGivenProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Server.Workflow.TaxServer.ReadGivenProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.BasisDienste.MandantenManager.Workflow.DatenExportTeckproWorkItem
        /// </summary>
        internal const string DatenExportTeckproWorkItem = "Torderel.Raltevan.BusinessComponents.BasisDienste.MandantenManager.Workflow.DatenExportTeckproWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanServiceKontaktWorkItem
        /// </summary>
        internal const string RaltevanServiceKontaktWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.RaltevanServiceKontaktWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Stammdaten.UnternehmendatenWorkItem
        /// </summary>
        internal const string UnternehmendatenWorkItem = "Torderel.Raltevan.BusinessComponents.Stammdaten.UnternehmendatenWorkItem";

        /// <summary>
        /// Torderel.Raltevan.SddInfoMediatorWorkItem
        /// </summary>
        internal const string SddInfoMediatorWorkItem = "Torderel.Raltevan.SddInfoMediatorWorkItem";

        /// <summary>
        /// Torderel.Raltevan.InfoSDDWorkItem
        /// </summary>
        internal const string InfoSDDWorkItem = "Torderel.Raltevan.InfoSDDWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.StandardUI.ProgressBarWorkItem
        /// </summary>
        internal const string ProgressBarWorkItem = "Torderel.Raltevan.BusinessComponents.Common.StandardUI.ProgressBarWorkItem";

        /// <summary>
        /// Torderel.Raltevan.AppLauncher.QueryApplicationStep
        /// </summary>
        internal const string AppLauncherQueryStepWorkItem = "Torderel.Raltevan.AppLauncher.QueryApplicationStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncher.RaltevanWorkItem
        /// </summary>
        internal const string AppLauncherRaltevanWorkItem = "Torderel.Raltevan.AppLauncher.RaltevanWorkItem";

        /// <summary>
        /// Torderel.Raltevan.AppLauncher.RaltevanAnwWorkItem
        /// </summary>
        internal const string AppLauncherRaltevanAnwWorkItem = "Torderel.Raltevan.AppLauncher.RaltevanAnwWorkItem";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.IsDatabaseConnectionValidStep
        /// </summary>
        internal const string IsDatabaseConnectionValidStep = "Torderel.Raltevan.AppLauncherStart.IsDatabaseConnectionValidStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.CreateVerifyContextStep
        /// </summary>
        internal const string CreateVerifyContextStep = "Torderel.Raltevan.AppLauncherStart.CreateVerifyContextStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.PrepareDisplayForProductivityStep
        /// </summary>
        internal const string PrepareDisplayForProductivityStep = "Torderel.Raltevan.AppLauncherStart.PrepareDisplayForProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncher.QueryRequest.MergeApplicationInfoStep
        /// </summary>
        internal const string MergeApplicationInfoStep = "Torderel.Raltevan.AppLauncher.QueryRequest.MergeApplicationInfoStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.PrepareAppStep
        /// </summary>
        internal const string PrepareAppStep = "Torderel.Raltevan.AppLauncherStart.PrepareAppStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.StartFallFormProductivityStep
        /// </summary>
        internal const string StartFallFormProductivityStep = "Torderel.Raltevan.AppLauncherStart.StartFallFormProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.KomponentenNukoPruefStep
        /// </summary>
        internal const string KomponentenNukoPruefStep = "Torderel.Raltevan.AppLauncherStart.KomponentenNukoPruefStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.LockExecuteOperationStep
        /// </summary>
        internal const string LockExecuteOperationStep = "Torderel.Raltevan.AppLauncherStart.LockExecuteOperationStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.UnLockExecuteOperationStep
        /// </summary>
        internal const string UnLockExecuteOperationStep = "Torderel.Raltevan.AppLauncherStart.UnLockExecuteOperationStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.CheckLockExecuteOperationStep
        /// </summary>
        internal const string CheckLockExecuteOperationStep = "Torderel.Raltevan.AppLauncherStart.CheckLockExecuteOperationStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.CreateProgVerbCreateLueOperationStep
        /// </summary>
        internal const string CreateProgVerbCreateLueOperationStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.CreateProgVerbCreateLueOperationStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.ProgVerbVerivyAfterLueCreateStep
        /// </summary>
        internal const string ProgVerbVerivyAfterLueCreateStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.ProgVerbVerivyAfterLueCreateStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.StartAusDapValidierungsStep
        /// </summary>
        internal const string StartAusDapValidierungsStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.StartAusDapValidierungsStep";

        /// <summary>
        /// Torderel.Raltevan.AppLauncherStart.ApplyRequestProductivityInfoOperationStep
        /// </summary>
        internal const string ApplyRequestProductivityInfoOperationStep = "Torderel.Raltevan.AppLauncherStart.ApplyRequestProductivityInfoOperationStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.CreateLuGProProductivityStep
        /// </summary>
        internal const string CreateLuGProProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.CreateLuGProProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.CreateLuGWinProductivityStep
        /// </summary>
        internal const string CreateLuGWinProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.CreateLuGWinProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LueClientDialogStep
        /// </summary>
        internal const string LueClientDialogStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LueClientDialogStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LueClientStep
        /// </summary>
        internal const string LueClientStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LueClientStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.VerifyLuGProductivitiesStep
        /// </summary>
        internal const string VerifyLuGProductivitiesStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.VerifyLuGProductivitiesStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.VerifyRaltevanContextStep
        /// </summary>
        internal const string VerifyRaltevanContextStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.VerifyRaltevanContextStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.GetLuGProductivityStep
        /// </summary>
        internal const string GetLuGProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.GetLuGProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LoadLugProDataStep
        /// </summary>
        internal const string LoadLugProDataStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.LohnServer.LoadLugProDataStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Personalkosten.Workflow.LoadLugWinDataStep
        /// </summary>
        internal const string LoadLugWinDataStep = "Torderel.Raltevan.BusinessComponents.Personalkosten.Workflow.LoadLugWinDataStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.CreateTaxContextStep
        /// </summary>
        internal const string CreateTaxContextStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.CreateTaxContextStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.VerifyRaltevanContextStep
        /// </summary>
        internal const string VerifyRaltevanContextSteuernStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.VerifyRaltevanContextStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.ProcessSteuernProProductivityStep
        /// </summary>
        internal const string ProcessSteuernProProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.SteuernServer.ProcessSteuernProProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.IsAppLauncherStartAvailableStep
        /// </summary>
        internal const string IsAppLauncherStartAvailableStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.IsAppLauncherStartAvailableStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateProgVerbStartProductivityStep
        /// </summary>
        internal const string CreateProgVerbStartProductivityStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateProgVerbStartProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateRaltevanLueDialogStep
        /// </summary>
        internal const string CreateRaltevanLueDialogStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateRaltevanLueDialogStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyRaltevanProductivitiesStep
        /// </summary>
        internal const string ProgVerbVerifyRaltevanProductivitiesStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyRaltevanProductivitiesStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateProgVerbJoinStep
        /// </summary>
        internal const string CreateProgVerbJoinStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.CreateProgVerbJoinStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbVerifyRaltevanProductivityAfterLueClient
        /// </summary>
        internal const string ProgVerbVerifyRaltevanProductivityAfterLueClient = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbVerifyRaltevanProductivityAfterLueClient";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.GetSddIrwStammdatenStep
        /// </summary>
        internal const string GetSddIrwStammdatenStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.GetSddIrwStammdatenStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbApplauncherStep
        /// </summary>
        internal const string ProgVerbApplauncherStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbApplauncherStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbFallAuswahlStep
        /// </summary>
        internal const string ProgVerbFallAuswahlStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.ProgVerbFallAuswahlStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.WorkItems.ProgVerbFallAuswahlWorkItem
        /// </summary>
        internal const string ProgVerbFallAuswahlWorkItem = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.WorkItems.ProgVerbFallAuswahlWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.CreateProgVerbDdsRequestStep
        /// </summary>
        internal const string CreateProgVerbDdsRequestStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.IrwServer.Steps.CreateProgVerbDdsRequestStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyAfterDialogStep
        /// </summary>
        internal const string ProgVerbVerifyAfterDialogStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyAfterDialogStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyAfterJoinStep
        /// </summary>
        internal const string ProgVerbVerifyAfterJoinStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.BasisServer.Steps.ProgVerbVerifyAfterJoinStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.CreateLueServiceProductivityStep
        /// </summary>
        internal const string CreateLueServiceProductivityStep = "Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.CreateLueServiceProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.VerifyLueServiceProductivitiesStep
        /// </summary>
        internal const string VerifyLueServiceProductivitiesStep = "Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.VerifyLueServiceProductivitiesStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.CreatStartAusDapMitAnwendSpezObStep
        /// </summary>
        internal const string CreatStartAusDapMitAnwendSpezObStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.CreatStartAusDapMitAnwendSpezObStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.VerivyStartAusDapMitAnwendSpezObStep
        /// </summary>
        internal const string VerivyStartAusDapMitAnwendSpezObStep = "Torderel.Raltevan.BusinessComponents.ProgVerb.Workflow.DAP.Steps.VerivyStartAusDapMitAnwendSpezObStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.CreateLueServiceJoinProductivityStep
        /// </summary>
        internal const string CreateLueServiceJoinProductivityStep = "Torderel.Raltevan.BusinessComponents.Common.Common.Business.RaltevanLueClientService.Steps.CreateLueServiceJoinProductivityStep";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Vermoegen.Workflow.FallDiensteWorkItem
        /// </summary>
        public const string VermoegenFallDiensteWorkItem = "Torderel.Raltevan.BusinessComponents.Vermoegen.Workflow.FallDiensteWorkItem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallNeuanlageWorkitem
        /// </summary>
        internal const string FallNeuanlageWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallNeuanlageWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallOeffnenWorkitem
        /// </summary>
        internal const string FallOeffnenWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallOeffnenWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallUmbenennenWorkitem
        /// </summary>
        internal const string FallUmbenennenWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallUmbenennenWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallKopierenWorkitem
        /// </summary>
        internal const string FallKopierenWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallKopierenWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallLoeschenWorkitem
        /// </summary>
        internal const string FallLoeschenWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallLoeschenWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallJahresuebernahmeWorkitem
        /// </summary>
        internal const string FallJahresuebernahmeWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallJahresuebernahmeWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallInfoWorkitem
        /// </summary>
        internal const string FallInfoWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallInfoWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.VergleichenAuflisten
        /// </summary>
        internal const string FallVergleichenAuflisten = "Torderel.Raltevan.BusinessComponents.Finanzierung.VergleichenAuflisten";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallAssistentGemischtGenutztesKontoWorkitem
        /// </summary>
        internal const string FallAssistentGemischtGenutztesKontoWorkitem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallAssistentGemischtGenutztesKontoWorkitem";

        /// <summary>
        /// Torderel.Raltevan.BusinessComponents.Finanzierung.FallKopierenZwischenMandantenWorkItem
        /// </summary>
        internal const string FallKopierenZwischenMandantenWorkItem = "Torderel.Raltevan.BusinessComponents.Finanzierung.FallKopierenZwischenMandantenWorkItem";
    }
}
