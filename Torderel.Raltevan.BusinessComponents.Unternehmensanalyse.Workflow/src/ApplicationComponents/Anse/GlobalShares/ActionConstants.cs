namespace Torderel.Raltevan.ApplicationComponents.Anse.GlobalShares
{
	/// <summary>
	/// Übersicht der verwendeten Events und Actions
	/// Zusammengestellt aus der ANSE und dem Toolkit
	/// </summary>
	internal static class ActionConstants
	{
        /// <summary>
        /// Keys are matched by exact string, so renaming a value breaks every publisher and handler
        /// that still uses the old text.
        /// </summary>
        public const string AuswertungenAnzeigeDlg = "Torderel.Raltevan.ApplicationComponents.Anse.AuswertungenAnzeigeDlg";

        public const string GrafikInfosforPakete = "Torderel.Raltevan.ApplicationComponents.Anse.GrafikInfosforPakete";
        public const string GrafikInfosforPaketeDlg = "Torderel.Raltevan.ApplicationComponents.Anse.GrafikInfosforPaketeDlg";

        public const string TerminateGrafikInfosforPakete = "Torderel.Raltevan.ApplicationComponents.Anse.TerminateGrafikInfosforPakete";

        public const string DatenaufbereitungToolbarShown = "Torderel.Raltevan.ApplicationComponents.Anse.DatenaufbereitungToolbarShown";
        public const string DatenaufbereitungToolbarHide = "Torderel.Raltevan.ApplicationComponents.Anse.DatenaufbereitungToolbarHide";
        public const string DatenaufbereitungToolbarShownUpdate = "Torderel.Raltevan.ApplicationComponents.Anse.DatenaufbereitungToolbarShownUpdate";

        public const string CallAnseCockPit = "Torderel.Raltevan.ApplicationComponents.Anse.CallAnseCockPit";
        public const string CallDrdAnseCockPit = "Torderel.Raltevan.ApplicationComponents.Anse.CallDrdAnseCockPit";

        public const string ErfolZeitvglTerminated = "Torderel.Raltevan.ApplicationComponents.Anse.ErfolZeitvglTerminated";

        public const string ShowHtmlMsgModal = "Torderel.Raltevan.ApplicationComponents.Anse.ShowHtmlMsgModal";

        public const string MsgManagerShow = "Torderel.Raltevan.ApplicationComponents.Anse.MsgManagerShow";
        public const string MultiMsgManagerShowAusw = "Torderel.Raltevan.ApplicationComponents.Anse.MultiMsgManagerShowAusw";
        public const string MultiMsgManagerShowIndivErr = "Torderel.Raltevan.ApplicationComponents.Anse.MultiMsgManagerShowIndivErr";

        public const string IndivAuswSettingsDlg = "Torderel.Raltevan.ApplicationComponents.Anse.IndivAuswSettingsDlg";

        public const string DeleteDocuments = "Torderel.Raltevan.ApplicationComponents.Anse.DeleteDocuments";

        public const string CallWbddReading = "Torderel.Raltevan.ApplicationComponents.Anse.CallWbddReading";
        public const string CallOtherMdtWbddReading = "Torderel.Raltevan.ApplicationComponents.Anse.CallOtherMdtWbddReading";

        public const string AuswerteHinweisDlg = "Torderel.Raltevan.ApplicationComponents.Anse.AuswerteHinweisDlg";
        public const string LoadAuswerteHinweisSettings = "Torderel.Raltevan.ApplicationComponents.Anse.LoadAuswerteHinweisSettings";

        public const string IrwFruehwarnsystem = "Torderel.Raltevan.ApplicationComponents.Anse.IrwFruehwarnsystem";
        public const string AufrufDrdImIrw = "Torderel.Raltevan.ApplicationComponents.Anse.AufrufDrdImIrw";

        public const string CplusplusIsInit = "Torderel.Raltevan.ApplicationComponents.Anse.CplusplusIsInit";
        public const string MitteilungsserviceStart = "Torderel.Raltevan.ApplicationComponents.Anse.MitteilungsserviceStart";

        public const string AsynchIrwTimeStamps = "Torderel.Raltevan.ApplicationComponents.Anse.AsynchIrwTimeStamps";
        public const string EnsureTimeStampsRead = "Torderel.Raltevan.ApplicationComponents.Anse.EnsureTimeStampsRead";

        public const string OpenProgressBarAtFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.OpenProgressBarAtFallOpen";
        public const string RestartProgressBarAtFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.RestartProgressBarAtFallOpen";
        public const string KillProgressFallNeu = "Torderel.Raltevan.ApplicationComponents.Anse.KillProgressFallNeu";
        public const string UpdateTextProgressBarAtFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.UpdateTextProgressBarAtFallOpen";
        public const string CloseProgressBarAtFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.CloseProgressBarAtFallOpen";

        public const string AnseCockPitToWord = "Torderel.Raltevan.ApplicationComponents.Anse.AnseCockPitToWord";
        public const string AnseAllgemeinDmsStart = "Torderel.Raltevan.ApplicationComponents.Anse.AnseAllgemeinDmsStart";
        public const string PowerPointAufruf = "Torderel.Raltevan.ApplicationComponents.Anse.PowerPointAufruf";
        public const string KennzahlensimulationAufruf = "Torderel.Raltevan.ApplicationComponents.Anse.KennzahlensimulationAufruf";
        public const string DocsVerwaltAufruf = "Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAufruf";
        public const string DocsKanzleiVorlageKonvert = "Torderel.Raltevan.ApplicationComponents.Anse.DocsKanzleiVorlageKonvert";
        public const string StarkSchwachratingVerwaltAufruf = "Torderel.Raltevan.ApplicationComponents.Anse.StarkSchwachratingVerwaltAufruf";

        public const string FilesToDeleteAtFallDelete = "Torderel.Raltevan.ApplicationComponents.Anse.FilesToDeleteAtFallDelete";

        public const string DatenHolenAusIrw = "Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenAusIrw";
        public const string DatenHolenLinkTimeStampCheck = "Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenLinkTimeStampCheck";
        public const string IrwFruehwarnsystemNukopruefung = "Torderel.Raltevan.ApplicationComponents.Anse.IrwFruehwarnsystemNukopruefung";
        public const string DatenSendenAnBank = "Torderel.Raltevan.ApplicationComponents.Anse.DatenSendenAnBank";
        public const string IrwAktualisierung = "Torderel.Raltevan.ApplicationComponents.Anse.IrwAktualisierung";

        public const string FallNeuDlg = "Torderel.Raltevan.ApplicationComponents.Anse.FallNeuDlg";
        public const string GetIrwDataAtFallNeuDlg = "Torderel.Raltevan.ApplicationComponents.Anse.GetIrwDataAtFallNeuDlg";

        public const string ReportChooseDlg = "Torderel.Raltevan.ApplicationComponents.Anse.ReportChooseDlg";

        public const string CallObjTexteInputDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallObjTexteInputDlg";

        public const string CallKurzuebersichtFromTree = "Torderel.Raltevan.ApplicationComponents.Anse.CallKurzuebersichtFromTree";
        public const string CallKurzuebersichtAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallKurzuebersichtAuswDlg";
        public const string CallZweijahresvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallZweijahresvglAuswDlg";
        public const string CallMehrjahresvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallMehrjahresvglAuswDlg";
        /// <summary>
        /// This key breaks the naming pattern of its neighbours; its value ends in
        /// Unterjaehrig.Group rather than the constant's name.
        /// </summary>
        public const string PopupMenuUnterjaehrigeVgl = "Torderel.Raltevan.ApplicationComponents.Anse.Unterjaehrig.Group";
        public const string CallMonatsvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallMonatsvglAuswDlg";
        public const string CallQuartalsvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallQuartalsvglAuswDlg";
        public const string CallHalbjahresvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallHalbjahresvglAuswDlg";
        public const string CallIndivvglAuswDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallIndivvglAuswDlg";

        public const string CallPeriodCopyDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallPeriodCopyDlg";
        public const string CallPeriodRenameDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallPeriodRenameDlg";
        public const string CallMonthAdditionDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallMonthAdditionDlg";
        public const string CallPeriodNewDlg = "Torderel.Raltevan.ApplicationComponents.Anse.CallPeriodNewDlg";

        public const string CallOwnAnalysesDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallOwnAnalysesDlgExcel";
        public const string ReCallOwnAnalysesDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.ReCallOwnAnalysesDlgExcel";
        public const string CallKurzberichte = "Torderel.Raltevan.ApplicationComponents.Anse.CallKurzberichte";
        public const string CallZweijahresvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallZweijahresvglAuswDlgExcel";
        public const string CallMehrjahresvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallMehrjahresvglAuswDlgExcel";
        public const string CallMonatsvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallMonatsvglAuswDlgExcel";
        public const string CallQuartalsvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallQuartalsvglAuswDlgExcel";
        public const string CallHalbjahresvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallHalbjahresvglAuswDlgExcel";
        public const string CallIndivvglAuswDlgExcel = "Torderel.Raltevan.ApplicationComponents.Anse.CallIndivvglAuswDlgExcel";

        public const string RzKommAnseSendData = "Torderel.Raltevan.ApplicationComponents.Anse.RzKommAnseSendData";

        public const string CallLexinformFromCplusplus = "Torderel.Raltevan.ApplicationComponents.Anse.CallLexinformFromCplusplus";
        public const string CallExplorerWithFolderPath = "Torderel.Raltevan.ApplicationComponents.Anse.CallExplorerWithFolderPath";

        public const string ErfolgZeitvergleich = "Torderel.Raltevan.ApplicationComponents.Anse.ErfolgZeitvergleich";
        public const string ErfolgZeitvergleichIndiv = "Torderel.Raltevan.ApplicationComponents.Anse.ErfolgZeitvergleichIndiv";

        public const string TreeBonitaet = "Torderel.Raltevan.ApplicationComponents.Anse.TreeBonitaet";
        public const string TreeBonitaetIndiv = "Torderel.Raltevan.ApplicationComponents.Anse.TreeBonitaetIndiv";

        /// <summary>
        /// The value spells UReport with a capital R while the constant name does not; any lookup
        /// has to use the value exactly.
        /// </summary>
        public const string UreportWizardProgramm = "Torderel.Raltevan.ApplicationComponents.Anse.UReportWizardProgramm";
        public const string PowerPointWizard = "Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizard";
        public const string RatingReportWizard = "Torderel.Raltevan.ApplicationComponents.Anse.RatingReportWizard";
        public const string VerbaendeWizard = "Torderel.Raltevan.ApplicationComponents.Anse.VerbaendeWizard";
        public const string DrsLightWizard = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightWizard";
        public const string SimToolWizard = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizard";
        public const string XbrlWizard = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlWizard";
        public const string BerichteWizard = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizard";

        public const string AnseBeschreibung = "Torderel.Raltevan.ApplicationComponents.Anse.AnseBeschreibung";
        public const string BeschreibungDocAtEnd = "Torderel.Raltevan.ApplicationComponents.Anse.BeschreibungDocAtEnd";

        public const string ExcelAufrufForBert = "Torderel.Raltevan.ApplicationComponents.Anse.ExcelAufrufForBert";

        public const string ReadWriteDataImportErrorMsgInDb = "Torderel.Raltevan.ApplicationComponents.Anse.ReadWriteDataImportErrorMsgInDb";

        public const string BrancheLinkClick = "Torderel.Raltevan.ApplicationComponents.Anse.BrancheLinkClick";

        /// <summary>
        /// Extra spaces before the equals sign are for alignment only and do not change the key.
        /// </summary>
        public const string RatRepProduktTextBtnClick   = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepProduktTextBtnClick";
        public const string XbrlInformationTextBtnClick = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInformationTextBtnClick";

        public const string FremddatenImportFromDotNet = "Torderel.Raltevan.ApplicationComponents.Anse.FremddatenImportFromDotNet";

        /// <summary>
        /// Shares its name with the OfficeConverterErrorMsg method on ZipHelperBaseWorkItem;
        /// positive codes, -1 and -2 each lead to a different message there.
        /// </summary>
        public const string OfficeConverterErrorMsg = "Torderel.Raltevan.ApplicationComponents.Anse.OfficeConverterErrorMsg";

        /// <summary>
        /// The two CloseAll keys differ only in the view type they name, so use the exact one the
        /// handler subscribes to.
        /// </summary>
        public const string CloseAllListerViews                = "Torderel.Raltevan.ApplicationComponents.Anse.CloseAllListerViews";
        public const string CloseAllListerErfolgZeitvglViews   = "Torderel.Raltevan.ApplicationComponents.Anse.CloseAllListerErfolgZeitvglViews";

        public const string RatRepBrancheVorhanden     = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepBrancheVorhanden";

        public const string ZgvProduktBtnClick = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvProduktBtnClick";
    }
}
