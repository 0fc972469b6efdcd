using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    using Torderel.Framework.WorkItemModel;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.PresentationModel.Workspaces;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.Messages;
    using Torderel.Framework.ServiceModel;
    using Torderel.Raltevan.Interface;
    using Torderel.Framework.EventModel;

    /// <summary>
    /// WorkItemBCClass "IndivHtmlWorkItem"
    /// </summary>
    [WorkItemAttribute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivHtmlWorkItem")]
    [ActionContextAttribute("WorkItem")]
    public partial class IndivHtmlWorkItem : AnseBaseWorkItem 
    {
        #region Member

        ///<summary> Attribute for a dlg leave action </summary>
        private int dlgleave = -1;

        private Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace = null;

        private Torderel.Framework.PresentationModel.SmartParts.ISmartPart indivHtmlSmartPart = null;

        private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IIndivHtmlService indivHtmlService = null;

        private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IIndivSettings indivSettings = null;

        private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService allPeriodReadService = null;

        private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IIndivSettings temporaryExportSettings = null;

        private string vorlageNewName = null;

        private IList<int> listDlgResult = null;
        #endregion Member

        #region Constructors

        /// <summary>Constructor for this class with service injection</summary>
        /// <param name="indivService">injected service interface</param>
        [InjectionConstructor]
		public IndivHtmlWorkItem([ServiceDependency] Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IIndivHtmlService indivService)
        {
            indivHtmlService = indivService;
		}
        #endregion Constructors

        #region Eventhandler

		/// <summary>Disposes allocated resources</summary>
		/// <param name="disposing">true = unmanaged and managed resources are free'd, false = only unmanaged resources are free'd</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
                indivHtmlSmartPart = null;
                indivHtmlService = null;
                allPeriodReadService = null;
                indivSettings = null;
                temporaryExportSettings = null;
			}
			
			base.Dispose(disposing);
		}
        #endregion Eventhandler

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunIndivHtml();
        }

		protected override void OnTerminated()
        {
			Tracer.Information(TraceCategories.Default, "IndivHtmlWorkItem: OnTerminated");

			base.OnTerminated();
		}
        
        #region TerminatingResponsibility

		protected override void OnTerminatingResponsibleSmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            bool closeok = true;
            // -2 is set only after the settings were loaded; OkAction sets 0 so that a close after
            // OK does not ask again.
            if (-2 == dlgleave)
            {
                if (this.CheckDatasOnCancel())
                {
                    if (-1 == SpeicherAbfrage())
                    {
                        closeok = false;
                    }
                }
            }
            if (!closeok && null != e)
            {
                e.Cancel = true;
            }

            base.OnTerminatingResponsibleSmartPartClosing(sender, e); 
        }
        #endregion TerminatingResponsibility

        #region TargetItem
        #endregion TargetItem

        #region Subscribers

        #endregion Subscribers

        #region Event Publications
        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivFileSaveDlgCall", Torderel.Framework.EventModel.PublicationScope.Descendants)]
        public event EventHandler<DataEventArgs<string>> IndivFileSaveDialogCall;
        #endregion Event Publications

        #region Service Call
        #endregion Service Call

        #region Action Call
        #endregion Action Call

        #region publish-subscribe Call
        #endregion publish-subscribe Call

        #region Event Handling

        #endregion Event Handling

        #region Methods
        /// <summary>
        /// Create the start dlg
        /// </summary>
        private void RunIndivHtml()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "IndivHtmlWorkItem: RunIndivHtml");

            
            workspace = this.CreateSdiWorkspace();
            if (null == workspace)
            {
                return;
            }


            listDlgResult = base.State["Torderel.Raltevan.ApplicationComponents.Anse.DlgResultIndivSettingsView"] as IList<int>;

            var result = indivHtmlService.GetDbEinstellungen();
            if (null != result && null != result.Value)
            {
                indivSettings = result.Value;
                base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] = indivSettings;     
           
                // From here on a close by the window button also asks whether to save.
                dlgleave = -2;  // auch bei close dialog, speicher ggf. abfragen
            }

            indivHtmlSmartPart = base.SmartPartManager.AddNewSmartPart(@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivHtmlSmartPart", @"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivHtmlSmartPart", this);

            base.RegisterTerminatingResponsibleItems(workspace, this.indivHtmlSmartPart);
            workspace.Show(indivHtmlSmartPart);
        }

        /// <summary>
        /// Opens the vorlagen open dlg
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageOpenDlg")]
        public void VorlageOpen()
        {
            if (null != indivHtmlService)
            {
                System.Data.DataTable alldatatable = indivHtmlService.GetAllVorlagenNames();
                IndivVorlOpenWorkItem workitem = base.WorkItems.Get<IndivVorlOpenWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlOpenWorkItem") ?? base.WorkItems.AddNew<IndivVorlOpenWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlOpenWorkItem");
                if (null != workitem)
                {
                    workitem.VorlagenDataTable = alldatatable;
                    workitem.Run();
                }
            }
        }

        /// <summary>
        /// Saves the vorlage based on existing data
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageSaveDlg")]
        public void VorlageSave()
        {
            if (null == indivSettings)
            {
                return;
            } 

            int op = -1;

            // With no changes op is 0 and the validity check is skipped; with changes the dialog
            // opens only if all values are valid.
            if (!indivSettings.HasChanged())     // keine Änderung vorhanden, evtl. schon vorhanden?
            {
                op = 0;
            }
            if (0 != op)
            {
                if (this.AllValuesOk())
                {
                    op = 1;
                }
            }
            else if(null != indivSettings.Spaltensettings && 1 == indivSettings.Spaltensettings.Count && 0 == indivSettings.Spaltensettings[0].Vergleichsart)
            {
                op = -1;
                base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00031");
            }
                
            if (-1 < op)
            {
                IndivVorlSaveWorkItem vorlagesaveworkitem = base.WorkItems.Get<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem") ?? base.WorkItems.AddNew<IndivVorlSaveWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlSaveWorkItem");
                if (null != vorlagesaveworkitem)
                {
                    vorlagesaveworkitem.Run();
                }
            }
        }

        /// <summary>
        /// Opens the pflegen vorlagen dlg
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVerwaltDlg")]
        public void VorlageVerwalt()
        {
            if (null != indivHtmlService)
            {
                System.Data.DataTable alldatatable = indivHtmlService.GetAllVorlagenNames();
                IndivVorlVerwaltWorkItem workitem = base.WorkItems.Get<IndivVorlVerwaltWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlVerwaltWorkItem") ?? base.WorkItems.AddNew<IndivVorlVerwaltWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlVerwaltWorkItem");
                if (null != workitem)
                {
                    workitem.VorlagenDataTable = alldatatable;
                    workitem.Run();
                }
            }
        }
        
        /// <summary>
        /// Für das Caption und die Aktion im Contextmenü zur Spalte
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForIndivZrAuswahl")]
        public void PeriodChooseDlg()
        {
            ActionParameter actionparameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForIndivZrAuswahl");
            if (null != actionparameter && null != actionparameter.Data)
            {
                    ISpaltenSettings spaltensettings = actionparameter.Data as ISpaltenSettings;

                    IndivZeitraumAuswahlWorkItem indivzrauswahlworkitem = base.WorkItems.Get<IndivZeitraumAuswahlWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivZeitraumAuswahlWorkItem");
                    if (null == indivzrauswahlworkitem)
                    {
                        indivzrauswahlworkitem = base.WorkItems.AddNew<IndivZeitraumAuswahlWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivZeitraumAuswahlWorkItem");
                    }
                    if(null != indivzrauswahlworkitem && null != spaltensettings)
                    {
                        indivzrauswahlworkitem.SpaltenSettings  = spaltensettings;
                        indivzrauswahlworkitem.Run();
                    }
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForProzentbasisAuswahl")]
        public void ProzentbasisAuswahlDlg()
        {
            ActionParameter actionparameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForProzentbasisAuswahl");
            if (null != actionparameter && null != actionparameter.Data)
            {
                ISpaltenSettings spaltensettings = actionparameter.Data as ISpaltenSettings;
                if (null != spaltensettings)
                {
                    string nummer = spaltensettings.Spaltennummer + ";";
                    if (0 < spaltensettings.ProzentVariable)
                    {
                        nummer += spaltensettings.ProzentVariable + ";" + spaltensettings.ProzentVariableText;
                    }

                    string resultstring = indivHtmlService.GetProzentBasisValue(nummer);

                    int value;
                    // Result layout: eight-digit value, one separator, then an 18-character text,
                    // so it needs at least 27 characters.
                    if (!string.IsNullOrEmpty(resultstring) && 27 <= resultstring.Length && int.TryParse(resultstring.Substring(0, 8), out value))
                    {

                        string helptext = resultstring.Substring(9, 18);
                        helptext = helptext.TrimEnd(' ');
                        spaltensettings.ProzentVariableText = helptext;

                        spaltensettings.ProzentVariable = value;
                    }
                }
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForMandantenAuswahl")]
        public void MandantenAuswahlDlg()
        {
            ActionParameter actionparameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ParamsForMandantenAuswahl");
            if (null != actionparameter && null != actionparameter.Data)
            {
                ISpaltenSettings spaltensettings = actionparameter.Data as ISpaltenSettings;
                if (null != spaltensettings)
                {
                    string nummer = spaltensettings.MandantenTransferInfo;
                    
                    string resultstring = indivHtmlService.GetMandantValue(nummer);

                    int value;
                    // Result layout: ZmsdId, Berater and Mandant as eight-digit fields at 0, 9 and
                    // 18, the name as 30 characters at 27, and an optional type from 58 on.
                    if (!string.IsNullOrEmpty(resultstring) && 57 <= resultstring.Length && int.TryParse(resultstring.Substring(0, 8), out value))
                    {
                        // The column is reset only when another client was picked; picking the
                        // same one keeps its periods.
                        if (spaltensettings.ZmsdId != value)
                        {
                            spaltensettings.ZmsdId = value;

                            if (int.TryParse(resultstring.Substring(9, 8), out value))
                            {
                                spaltensettings.Berater = value;                                

                                if (int.TryParse(resultstring.Substring(18, 8), out value))
                                {
                                    spaltensettings.Mandant = value;
                                                                    
                                    string helptext = resultstring.Substring(27, 30);
                                    helptext = helptext.TrimEnd(' ');
                                    spaltensettings.MandantName = helptext;

                                    if (resultstring.Length >= 59)
                                    {
                                        spaltensettings.MandantTyp = resultstring.Substring(58);
                                    }

                                    spaltensettings.BmId = indivHtmlService.GetBmIdFromBeraterMandant(spaltensettings.Berater, spaltensettings.Mandant);

                                    // Daten löschen
                                    spaltensettings.DatumVonActual = 0;
                                    spaltensettings.DatumBisActual = 0;
                                    spaltensettings.DatumVonVergleich = 0;
                                    spaltensettings.DatumBisVergleich = 0;
                                    spaltensettings.Vergleichsart = 0;
                                    spaltensettings.HiLoKeyActual = 0;
                                    spaltensettings.HiLoKeyVergleich = 0;
                                    spaltensettings.PeriodChooseInfo = 0;

                                    spaltensettings.ProzentVariable = 0;
                                    spaltensettings.ProzentVariableText = "";

                                    // -1 marks that there is no stored trend record any more.
                                    spaltensettings.TrendDurchId = -1;
                                    if (null != spaltensettings.TrendDurchsettings)
                                    {
                                        spaltensettings.TrendDurchsettings.Clear();
                                    }

                                    // The flags are reset only when all four are set together.
                                    if ((spaltensettings.PropertyGreen & (IndivPropertyGreen.WithZeile | IndivPropertyGreen.OneZeileETBasis | IndivPropertyGreen.OneZeileBWVergleich | IndivPropertyGreen.WithCopyZahl)) == (IndivPropertyGreen.WithZeile | IndivPropertyGreen.OneZeileETBasis | IndivPropertyGreen.OneZeileBWVergleich | IndivPropertyGreen.WithCopyZahl))
                                    {
                                        spaltensettings.PropertyGreen = 0;
                                    }

                                    spaltensettings.MandantenTransferInfo = "";
                                }
                            }
                        }
                    }
                }
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivSettingNoFirstColDel")]
        public void NoFirstColDel()
        {
            base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00026");
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivSettingNoFirstColInsert")]
        public void NoFirstColInsert()
        {
            base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00025");
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivSettingNoNewColPossible")]
        public void NoNewColPossible()
        {
            base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00024");  
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivSettingOk")]
        public void OkAction()
        {
            int op = -1;

            if (null != indivSettings)
            {
                if(!indivSettings.HasChanged())     // keine Änderung keine Speicherung
                {
                    op = 0;
                }
            }
            // op 0 (nothing changed) closes without saving; -1 (invalid) keeps the dialog open.
            if (0 != op) // brauchen nicht zu speichern
            {
                if (this.AllValuesOk())
                {
                    op = 1;
                }
            }

            if (-1 < op)
            {
                if (1 == op)
                {
                    // Speicherung tätigen
                    this.SaveIndivSettings();                   
                }

                dlgleave = 0;

                if (null != listDlgResult && 0 < listDlgResult.Count)
                {
                    // The first slot reports OK back to whoever placed the list in State.
                    listDlgResult[0] = 1;
                }

                workspace.Close(indivHtmlSmartPart);
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswSpecialKeyHack")]
        public void DelRefSys()
        {
            if (Torderel.Framework.Messages.MessageResult.Yes == base.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00029"))
            {
                if (null != indivHtmlService)
                {
                    indivHtmlService.RefSysDelete();
                    indivSettings = indivHtmlService.GetDbEinstellungen().Value;
                    base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] = indivSettings;
                }
            }
        }

        #region Hilfsmethoden Static
        /// <summary>
        /// Interpretet die Datei
        /// </summary>
        /// <param name="filename">Dateiname</param>
        /// <param name="version">Gibt Fileversion an</param>
        /// <returns>Import String</returns>
        private static string InterpretDatei(string filename, out int version)
        {
            // -1 tells the caller that the file is not a usable template.
            version = -1;  // keine gültige Einsgabedatei
            string importstring = "";
            string singleElement = "";
            int actvglart = 0;
            var lines = System.IO.File.ReadAllLines(filename);
            string acttrenddurchGesamt = "";
            foreach (string line in lines)
            {
                // Version
                if (line.Length > 8)
                {
                    var compversion = string.CompareOrdinal(line.Substring(0, 7), "Version");
                    if (0 == compversion)
                    {
                        int dummy;
                        // Only a single digit after "Version=" is read, so "4.0" yields 4; version
                        // stays -1 if the file has no Version line.
                        if(int.TryParse(line.Substring(8, 1), out dummy))
                        {
                            version = dummy;
                        }
                        continue;
                    }
                }
                // Year
                if (line.Length > 9)
                {
                    var compyear = string.CompareOrdinal(line.Substring(0, 7), "T0_Year");
                    if (0 == compyear)
                    {
                        // The template name is taken from the file name, not from the file
                        // content; the "|;;;|" marker divides the header from the column data, as
                        // in SaveIndivSettings.
                        importstring += line.Substring(8) + "," + System.IO.Path.GetFileNameWithoutExtension(filename) + "|;;;|";
                        continue;
                    }
                }
                // Berater Mandantennr.
                if (line.Length > 9)
                {
                    var compberatermandant = string.CompareOrdinal(line.Substring(0, 7), "ZMSDNR_");
                    if (0 == compberatermandant)
                    {
                        int pos = line.IndexOf('=');
                        if (-1 != pos)
                        {
                            int dummy;
                            if (int.TryParse(line.Substring(7, pos - 7), out dummy))
                            {
                                if (0 < dummy)
                                {
                                    // A ZMSDNR_ line with a column index above 0 starts a new
                                    // column, so the previous column is closed first; index 0 is
                                    // the first column and has nothing to close.
                                    importstring += AddRestResults(actvglart, acttrenddurchGesamt, singleElement);
                                    actvglart = 0;
                                    acttrenddurchGesamt = "";
                                }
                                // "Berater|Mandant" becomes "Berater,Mandant," to match the comma
                                // layout of the save string.
                                singleElement = line.Substring(pos + 1).Replace('|', ',') + ",";
                            }
                        }
                        continue;
                    }
                }

                // Vglart
                if (line.Length > 9)
                {
                    var compvglart = string.CompareOrdinal(line.Substring(0, 7), "VglArt_");
                    if (0 == compvglart)
                    {
                        int pos = line.IndexOf('=');
                        if (-1 != pos)
                        {
                            singleElement += line.Substring(pos + 1) + ",";
                            int dummy;
                            if (int.TryParse(line.Substring(pos + 1), out dummy))
                            {
                                actvglart = dummy;
                            }
                        }
                        continue;
                    }
                }
                // Zeiträume
                if (line.Length > 9)
                {
                    var compjahbis = string.CompareOrdinal(line.Substring(0, 6), "ANAZR_");
                    if (0 == compjahbis)
                    {
                        int pos = line.IndexOf('=');
                        if (-1 != pos)
                        {
                            // The comparison type read from the preceding VglArt_ line decides
                            // whether a period goes into the trend list or directly into the
                            // column element, so VglArt_ has to come before ANAZR_ in the file.
                            if (3 == actvglart || 4 == actvglart)
                            {
                                acttrenddurchGesamt += InterpretZeitraumLine(line.Substring(pos + 1), (4 <= version), true);
                            }
                            else
                            {
                                singleElement += InterpretZeitraumLine(line.Substring(pos + 1), (4 <= version), false);
                            }
                        }
                        continue;
                    }
                }

                // VglZeiträume
                if (line.Length > 9)
                {
                    var compvgljahbis = string.CompareOrdinal(line.Substring(0, 6), "VGLZR_");
                    if (0 == compvgljahbis)
                    {
                        singleElement += AddVglPeriod(line, version);
                        continue;
                    }
                }

                // Prozentbasis
                if (line.Length > 9)
                {
                    var compproz = string.CompareOrdinal(line.Substring(0, 7), "PROZBA_");
                    if (0 == compproz)
                    {
                        singleElement += AddProzentbasis(line, actvglart);
                    }
                }
            }
            // The last column is only closed here, because no further ZMSDNR_ line follows it.
            importstring += AddRestResults(actvglart, acttrenddurchGesamt, singleElement);

            return importstring;
        }

        /// <summary>
        /// Wertet die Zeitraumzeile aus
        /// </summary>
        /// <param name="s">Zeile</param>
        /// <param name="version">Version</param>
        /// <returns>Reststring/Teilstring</returns>
        private static string AddVglPeriod(string s,  int version)
        {
            string result = "";
            int pos = s.IndexOf('=');
            if (-1 != pos)
            {
                result += InterpretZeitraumLine(s.Substring(pos + 1), (4 <= version), false);
            }
            return result;
        }

        /// <summary>
        /// Wertet die Prozentbasiszeile aus
        /// </summary>
        /// <param name="s">Zeile</param>
        /// <param name="actvglart">Vglart</param>
        /// <returns>Reststring/Teilstring</returns>
        private static string AddProzentbasis(string s, int actvglart)
        {
            string result = "";
            int pos = s.IndexOf('=');
            if (-1 != pos)
            {
                // For every type but 20 the empty comparison fields are filled with zeros before
                // the percentage base, so the field counts match the save layout.
                if (actvglart != 20)
                {
                    result += "0,0,0,";
                }
                result += s.Substring(pos + 1) + ",";
            }
            return result;
        }

        /// <summary>
        /// Restbearbeitung, normal, trenddurchschnitt
        /// </summary>
        /// <param name="actvglart">Vglart</param>
        /// <param name="acttrenddurchGesamt">Trenddursch</param>
        /// <param name="singleElement">element</param>
        /// <returns>teilstring</returns>
        private static string AddRestResults(int actvglart, string acttrenddurchGesamt, string singleElement)
        {
            // Trend columns (comparison types 3 and 4) get the first period's dates, then the last
            // period's, a zero percentage base, then the full '@' list, and end with ';'.
            if (!string.IsNullOrEmpty(acttrenddurchGesamt) && (3 == actvglart || 4 == actvglart))
            {
                // The first entry is appended before the last one, so the element carries the
                // first and then the last trend period in the actual/comparison slots.
                singleElement += GetTrendDurchDateTo(acttrenddurchGesamt);
                singleElement += GetTrendDurchDateFrom(acttrenddurchGesamt);
                singleElement += "0,";
                singleElement += acttrenddurchGesamt;
                singleElement += ";";
            }
            else
            {
                // Types 20 and 13 get no padding, because AddProzentbasis already wrote it or the
                // column has none; e.g. type 1 with no comparison period gets "0,0,0,0,-1;".
                if (20 != actvglart && 13 != actvglart)
                {
                    // Types 5, 9, 17 and 19 skip the three zero comparison fields, so the element
                    // is padded only with the percentage base 0.
                    if (5 != actvglart && 9 != actvglart && 17 != actvglart && 19 != actvglart)
                    {
                        singleElement += "0,0,0,";
                    }
                    singleElement += "0,";
                }
                // -1 in the trend slot marks a column without trend periods, matching what
                // SaveIndivSettings writes.
                singleElement += "-1;";
            }
            return singleElement;
        }

        /// <summary>
        /// Interpretiert die neue oder alte zeile
        /// </summary>
        /// <param name="line">zeile</param>
        /// <param name="newversion">ist neue Version</param>
        /// <param name="istrenddurch">ist Trenldurch eingabe</param>
        /// <returns>Interpretierter String</returns>
        private static string InterpretZeitraumLine(string line, bool newversion, bool istrenddurch)
        {
            if (newversion)
            {
                // From version 4 on the line holds two eight-digit dates and the numeric key
                // already, separated by single characters at offsets 8 and 17.
                if (line.Length > 19)
                {
                    // Trend/average entries use '|' between fields and '@' as terminator so that
                    // several of them can be chained inside one comma-separated column element.
                    if (istrenddurch)
                    {
                        return (line.Substring(0, 8) + "|" + line.Substring(9, 8) + "|" + line.Substring(18)) + "@";
                    }
                    return (line.Substring(0, 8) + "," + line.Substring(9, 8) + "," + line.Substring(18)) + ",";
                }
            }
            else
            {
                // Files before version 4 hold dates as dd.mm.yyyy at fixed offsets 0 and 12 and a
                // text key from offset 24, so the line must be longer than 33 characters.
                if (line.Length > 33)
                {
                    if (istrenddurch)
                    {
                        return (GetDate(line.Substring(0, 10)) + "|" + GetDate(line.Substring(12, 10)) + "|" + GetHiLoKey(line.Substring(24))) + "@";
                    }
                    return (GetDate(line.Substring(0, 10)) + "," + GetDate(line.Substring(12, 10)) + "," + GetHiLoKey(line.Substring(24))) + ",";
                }
            }

            return "";
        }

        /// <summary>
        /// Liefert aus dd.mm.yyyy den String yyyymmdd
        /// </summary>
        /// <param name="date">datestring</param>
        /// <returns>teilstring</returns>
        private static string GetDate(string date)
        {
            int dummy;
            if (int.TryParse(date.Substring(0, 2), out dummy))
            {
                int tag = dummy;
                if (int.TryParse(date.Substring(3, 2), out dummy))
                {
                    int monat = dummy * 100;
                    if (int.TryParse(date.Substring(6, 4), out dummy))
                    {
                        // Turns dd.mm.yyyy into yyyymmdd; e.g. "31.12.2023" gives 2023*10000 +
                        // 12*100 + 31 = 20231231. Any part that fails to parse yields an empty
                        // string.
                        return (dummy * 10000 + monat + tag).ToString("D", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Liefert eine hilolevelnr
        /// </summary>
        /// <param name="keyinfos">keyting</param>
        /// <returns>Nr</returns>
        private static string GetHiLoKey(string keyinfos)
        {
            int hilolevel = 0;
            // Only the first character selects the level; an unknown letter leaves level 0, the
            // same as 'u'. An empty string throws here.
            switch (keyinfos[0])
            {
                case 'u':
                    hilolevel = 0;
                    break;
                case 'I':
                    hilolevel = 1;
                    break;
                case 'h':
                    hilolevel = 11;
                    break;
                case 's':
                    hilolevel = 21;
                    break;
                case 'P':
                    hilolevel = 2;
                    break;
                case 'F':
                    hilolevel = 3;
                    break;
                case 'H':
                    hilolevel = 4;
                    break;
                default:
                    break;
            }

            int jahr = 0;
            int periodset = 0;
            int dummy;
            // The period set is read from the last two characters of the key and the year from
            // positions 7–8; either part stays 0 if it does not parse.
            if (int.TryParse(keyinfos.Substring(keyinfos.Length - 2, 2), out dummy))
            {
                periodset = dummy;
            }
            if (int.TryParse(keyinfos.Substring(7, 2), out dummy))
            {
                jahr = dummy;
            }
            // Packs the period set into the high 16 bits and level*100 plus the two-digit year
            // into the low part; e.g. periodset 3, 'h' (11), year 24 gives 3*65536 + 1100 + 24 =
            // 197732.
            return ((periodset << 16) + hilolevel * 100 + jahr).ToString("D", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Liefert letztes Datum von
        /// </summary>
        /// <param name="alltrenddurch">all</param>
        /// <returns>date</returns>
        private static string GetTrendDurchDateFrom(string alltrenddurch)
        {
            char[] splitter = { '@' };
            string[] alltrendarr = alltrenddurch.Split(splitter, System.StringSplitOptions.RemoveEmptyEntries);
            if (0 < alltrendarr.GetLength(0))
            {
                string last = alltrendarr[alltrendarr.GetLength(0) - 1];
                if (!string.IsNullOrEmpty(last))
                {
                    return last.Replace('|', ',') + ",";
                }
            }

            return "";
        }

        /// <summary>
        /// Liefert erstes Datum bis
        /// </summary>
        /// <param name="alltrenddurch">all</param>
        /// <returns>date</returns>
        private static string GetTrendDurchDateTo(string alltrenddurch)
        {
            // ersten Datensatz auswerten, Datum von bis
            int pos = alltrenddurch.IndexOf('@');
            if (-1 != pos)
            {
                return alltrenddurch.Substring(0, pos).Replace('|', ',') + ",";
            }

            return "";
        }
        #endregion
        #endregion Methods

        #region Helper
        #region Hilfsmethoden Öffentlich
        /// <summary>
        /// Sucht in der Datatable nach einem Eintrag
        /// </summary>
        /// <param name="fallid">Zutreffende Fall ID</param>
        /// <returns>gefundene Zeile</returns>
        private System.Data.DataRow FindRowInTable(string fallid)
        {
            short id;
            IndivVorlVerwaltWorkItem loadworkitem = base.WorkItems.Get<IndivVorlVerwaltWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlVerwaltWorkItem");
            if (null != loadworkitem && short.TryParse(fallid, out id))
            {
                foreach (System.Data.DataRow dr in loadworkitem.VorlagenDataTable.Rows)
                {
                    // Column 0 of the template table holds the id as a short; an id that does not
                    // parse as a short never matches.
                    if ((short)dr[0] == id)
                    {
                        return dr;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sucht in der Datatable nach einem Eintrag
        /// </summary>
        /// <param name="dataTable">Datatable</param>
        /// <param name="vorlagenOnlyFilename">zutreffende vorlagennamen</param>
        /// <returns>existiert schon?</returns>
        private System.Boolean ExistsVorlage(System.Data.DataTable dataTable, string vorlagenOnlyFilename)
        {
            if (null == dataTable || string.IsNullOrEmpty(vorlagenOnlyFilename))
            {
                return false;
            }

            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                string vorlagenname = dr[1] as string;
                if (!string.IsNullOrEmpty(vorlagenname))
                {
                    // Names are compared case-insensitively, so "Plan" and "plan" count as
                    // duplicates.
                    if (0 == string.Compare(vorlagenname, vorlagenOnlyFilename, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Prüft das Existieren von Vorlagen
        /// </summary>
        /// <param name="listvorlagenname">vorlagendata</param>
        /// <param name="isrenamemode">renamemode</param>
        /// <returns>return value</returns>
        private bool CheckVorlagenname(Torderel.Framework.EventModel.DataEventArgs<System.Collections.Generic.IList<string>> listvorlagenname, bool isrenamemode)
        {
            if (null == indivSettings || null == listvorlagenname || null == listvorlagenname.Data || 0 == listvorlagenname.Data.Count)
            {
                return false;
            }

            if (!this.CheckVorlagennameSub(listvorlagenname.Data[0], isrenamemode))
            {
                // Clearing the entry tells the publisher that the name was rejected.
                listvorlagenname.Data[0] = "";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft das Existieren von Vorlagen, Sub
        /// </summary>
        /// <param name="vorlage">vorlagen</param>
        /// <param name="isrenamemode">renamemode</param>
        /// <returns>return value</returns>
        private bool CheckVorlagennameSub(string vorlage, bool isrenamemode)
        {
            if (isrenamemode)
            {
                // In rename mode the data is "id;newname", so only the part after ';' is checked
                // for a duplicate.
                int pos = vorlage.IndexOf(';');
                if (-1 != pos)
                {
                    vorlage = vorlage.Substring(pos + 1);
                }
            }

            System.Data.DataTable alldatatable = indivHtmlService.GetAllVorlagenNames();
            if (this.ExistsVorlage(alldatatable, vorlage))
            {
                // Abbruch und Meldung
                base.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00030");
                return false;
            }
            return true;
        }

        private bool CheckDatasOnCancel()
        {
            if (null != indivSettings)
            {
                if (indivSettings.HasChanged())     // Änderung? abfragen ob vor Cancel gesichert werden soll?
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Fragt nach save?
        /// </summary>
        /// <returns>returncode</returns>
        private int SpeicherAbfrage()
        {
            // Yes saves only if every value is valid and returns -1 otherwise, so the close is
            // blocked. Cancel also blocks, and No returns 0 so the close goes ahead without
            // saving.
            Torderel.Framework.Messages.MessageResult result = base.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00027");
            if (Torderel.Framework.Messages.MessageResult.Yes == result)
            {
                if (this.AllValuesOk())
                {
                    this.SaveIndivSettings();
                    return 1;
                }
                return -1;
            }
            else if (Torderel.Framework.Messages.MessageResult.Cancel == result)
            {
                return -1;
            }

            return 0;
        }
        #endregion

        #region Hilfsmethoden Privat
        /// <summary>
        /// Prüft das Einhalten der INI Werte im Dlg
        /// </summary>
        /// <returns>returnvalue</returns>
        private bool AllValuesOk()
        {
            if (null != indivSettings && null != base.MessageManager && null != indivSettings.Spaltensettings && 0 < indivSettings.Spaltensettings.Count)
            {
                Torderel.Framework.Messages.IMessageCollection allmessages = base.MessageManager.CreateMessageCollection();
                int settingnr = 0;
                foreach (ISpaltenSettings spaltensetting in indivSettings.Spaltensettings)
                {
                    bool noAdded = false;
                    // A single first column with no comparison type is treated as an unset default
                    // and is not checked.
                    if (0 == settingnr && 0 >= spaltensetting.Vergleichsart && 1 == indivSettings.Spaltensettings.Count)
                    {
                        noAdded = true;
                    }
                    ++settingnr;

                    if (!noAdded)
                    {
                        string incompl = spaltensetting.SpalteOk();
                        string fromatadd = "";
                        // Periods are checked against existing data only when the column has at
                        // least one period set.
                        if ((0 < spaltensetting.DatumVonActual) || (0 < spaltensetting.DatumVonVergleich) || (spaltensetting.TrendDurchsettings != null && 0 < spaltensetting.TrendDurchsettings.Count))
                        {
                            fromatadd = this.AllPeriodsExist(spaltensetting);
                        }

                        if (string.IsNullOrEmpty(incompl) && string.IsNullOrEmpty(fromatadd))     // Inhalt io
                        {
                            continue;
                        }

                        // meldung
                        Torderel.Framework.Messages.IMessageObject miswsettings = base.MessageManager.GetMessageObject("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00028");
                        if (null != miswsettings)
                        {
                            string settingmessage = miswsettings.Text;
                            string test;
                            if (!string.IsNullOrEmpty(incompl))
                            {
                                test = GetResourceText(incompl, "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                if (!string.IsNullOrEmpty(fromatadd))
                                {
                                    test += " " + GetResourceText(fromatadd, "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                }
                            }
                            else
                            {
                                test = GetResourceText(fromatadd, "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                            }

                            // Each faulty column gets its own message, with {0} replaced by the
                            // column number, and all of them are shown together in one list.
                            miswsettings.Text = GetMsgWithSpalte(settingmessage, spaltensetting.Spaltennummer) + "\n" + test;

                            allmessages.Add(miswsettings);
                        }
                    }
                }
                
                if (0 < allmessages.Count)
                {
                    // meldung
                    base.MessageManager.Show(this, allmessages, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Prüft das Vorhandensein aller einzugebenden Zeiträume
        /// </summary>
        /// <param name="spaltensetting">aktuell abzufragende spalte</param>
        /// <returns>leer oder eine return info wo es mosert</returns>
        private string AllPeriodsExist(Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting)
        {
            if (null == allPeriodReadService)
            {
                // Loaded lazily on first use and kept until Dispose.
                allPeriodReadService = base.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>(true);
            }
            if (null != allPeriodReadService)
            {
                string periods = GetPeriodsForTest(spaltensetting);
                RaltevanServiceResultValueBase<string> existresult = allPeriodReadService.ExistPeriods(spaltensetting.ZmsdId, periods);
                // An empty result is handled like a failed lookup, and the message key is chosen
                // only from which periods are set.
                if (null != existresult && !string.IsNullOrEmpty(existresult.Value))
                {
                    // "1" means all periods exist; anything else is a comma list of per-period
                    // flags.
                    if (existresult.Value != "1")
                    {
                        return CheckForFehler(existresult.Value, spaltensetting);
                    }
                }
                else
                {
                    if (spaltensetting.DatumVonActual > 0 && spaltensetting.DatumVonVergleich <= 0)
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromAnyMore";
                    }
                    else if (spaltensetting.DatumVonActual > 0 && spaltensetting.DatumVonVergleich > 0)
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromToAnyMore";
                    }
                    else if (spaltensetting.DatumVonActual <= 0 && spaltensetting.DatumVonVergleich > 0)
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateToAnyMore";
                    }
                    else if (spaltensetting.TrendDurchsettings != null && spaltensetting.TrendDurchsettings.Count > 0)
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDatesFromAnyMore";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Liefert den Zeitrauminformationsstring
        /// </summary>
        /// <param name="spaltensetting">spalteninformation</param>
        /// <returns>information</returns>
        private static string GetPeriodsForTest(Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting)
        {
            string periods = "";
            if (null != spaltensetting.TrendDurchsettings && 0 < spaltensetting.TrendDurchsettings.Count)
            {
                // Trend periods take the place of the actual and comparison periods in the check
                // string; each entry is "from,to,key;".
                periods = spaltensetting.TrendDurchsettings.Aggregate(periods, (current, trendDurchsetting) => current + (trendDurchsetting.DateFrom + "," + trendDurchsetting.DateTo + "," + trendDurchsetting.HiLoKey + ";"));
            }
            else
            {
                if (spaltensetting.DatumVonActual > 0)
                {
                    periods = spaltensetting.DatumVonActual + "," + spaltensetting.DatumBisActual + "," + spaltensetting.HiLoKeyActual + ";";
                }

                if (spaltensetting.DatumVonVergleich > 0)
                {
                    periods += spaltensetting.DatumVonVergleich + "," + spaltensetting.DatumBisVergleich + "," + spaltensetting.HiLoKeyVergleich + ";";
                }
            }
            return periods;
        }

        /// <summary>
        /// Fehler überprüfen auslesen
        /// </summary>
        /// <param name="periodexist">result</param>
        /// <param name="spaltensetting">setting</param>
        /// <returns>id zur Fehlermeldung</returns>
        private static string CheckForFehler(string periodexist, Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting)
        {
            char[] splitter = { ',' };
            string[] allresults = periodexist.Split(splitter);

            if (0 < allresults.GetLength(0))
            {
                if (null != spaltensetting.TrendDurchsettings && 0 < spaltensetting.TrendDurchsettings.Count)
                {
                    return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDatesFromAnyMore";
                }
                
                // With both an actual and a comparison period the two flags say which one is
                // missing; e.g. "1,0" means only the comparison period is gone.
                if(0 < spaltensetting.DatumVonActual && 0 < spaltensetting.DatumVonVergleich && 2 == allresults.GetLength(0))
                {
                    if("0" == allresults[0] && "0" == allresults[1])
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromToAnyMore";
                    }
                    else if ("1" == allresults[0] && "0" == allresults[1])
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateToAnyMore";
                    }
                    else if ("0" == allresults[0] && "1" == allresults[1])
                    {
                        return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromAnyMore";
                    }
                }

                // Any other pattern falls back to blaming the actual period first, then the
                // comparison period.
                if (0 < spaltensetting.DatumVonActual)
                {
                    return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromAnyMore";
                }

                if (0 < spaltensetting.DatumVonVergleich)
                {
                    return "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateToAnyMore";
                }
            }

            return "";
        }

        /// <summary>
        /// FehlerText erstellen
        /// </summary>
        /// <param name="msgtext">Grundlage</param>
        /// <param name="spaltennr">Fehlerbasis</param>
        /// <returns>message</returns>
        private static string GetMsgWithSpalte(string msgtext, int spaltennr)
        {
            // Column numbers of 0 or less are shown as "X".
            return msgtext.Replace(@"{0}", spaltennr > 0 ? spaltennr.ToString("D", System.Globalization.CultureInfo.CurrentCulture) : "X");
        }

        /// <summary>
        /// Speichern der Einstellungen
        /// </summary>
        private void SaveIndivSettings()
        {
            // Nothing is saved when there are no columns.
            if (null != indivSettings && null != indivSettings.Spaltensettings && 0 < indivSettings.Spaltensettings.Count)
            {
                // Contruct InfoString
                string savestring = indivSettings.T0Jahr + "," + (string.IsNullOrEmpty(indivSettings.Vorlagenname) ? " " : indivSettings.Vorlagenname) + "|;;;|";
                foreach (Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ISpaltenSettings spaltensetting in indivSettings.Spaltensettings)
                {
                    // Ten fixed fields per column, followed by either the '@'-chained trend
                    // periods or -1; InterpretDatei produces the same layout when importing.
                    string singleelement = spaltensetting.Berater + "," + spaltensetting.Mandant + "," + spaltensetting.Vergleichsart + "," + spaltensetting.DatumVonActual + "," + spaltensetting.DatumBisActual + "," + spaltensetting.HiLoKeyActual + "," + spaltensetting.DatumVonVergleich + "," + spaltensetting.DatumBisVergleich + "," + spaltensetting.HiLoKeyVergleich + "," + spaltensetting.ProzentVariable + ",";

                    if (null != spaltensetting.TrendDurchsettings && 0 < spaltensetting.TrendDurchsettings.Count)
                    {
                        singleelement = spaltensetting.TrendDurchsettings.Aggregate(singleelement, (current, trendDurchsetting) => current + (trendDurchsetting.DateFrom + "|" + trendDurchsetting.DateTo + "|" + trendDurchsetting.HiLoKey + "@"));
                        singleelement += ";";
                    }
                    else
                    {
                        singleelement += "-1;";
                    }
                                        
                    savestring += singleelement;
                }

                this.indivHtmlService.SaveSettings(savestring);
            }
        }

        #endregion
        #endregion Helper
    }
}
