using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using System;
using System.Collections.Generic;
using System.Data;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    ///<summary>
    /// IrwActualDlgWorkItem -> IRW Actualisierung ohne laufendem RalteVanClient (fall auf)
    ///</summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwActualDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class IrwActualDlgWorkItem : IrwDataBaseWorkItem
    {
        /// <summary>
        /// Set once the SDI workspace exists; OkAction closes the dialog smart part through it, so
        /// it stays non-null for as long as the dialog can raise actions.
        /// </summary>
        private IWorkspace workspace = null;
        private ISmartPart irwActualDlgSmartPart = null;
        private IAllPeriodReadService allPeriodDataService = null;

        /// <summary>
        /// Shared by ActualWithoutDlg, OkAction and KillProgressAction, so whichever path runs last
        /// closes the dialog and clears this field.
        /// </summary>
        private IRaltevanWaitDlgInOwnThread waitdlg = null;

        #region Constructor mit Injection
        /// <summary>
        /// Constructor. Hole ServiceObjects vom ObjectBuilder.
        /// </summary>
        /// <param name="servicePeriodData"> Data-Service for Irw-data</param>
        [InjectionConstructor]
        public IrwActualDlgWorkItem([ServiceDependency] IAllPeriodReadService servicePeriodData)
        {
            this.allPeriodDataService = servicePeriodData;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Boolean value indicating whether the method has been called directly or indirectly by a user's code.
        /// Managed and unmanaged resources can be disposed when pararmeter disposing is set to true;
        /// only unmanaged resources can be disposed when parameter disposing is set to false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Runs only once and only for explicit disposal; closing the wait dialog first makes
            // sure no progress window outlives this work item.
            if (disposing && !base.IsDisposed)
            {
                this.KillProgressAction();

                irwActualDlgSmartPart = null;
                allPeriodDataService = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Overrides -->
        /// <summary>
        /// Rewritten method for custom initialization.
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            // Everything runs inside the run start: the work item either terminates or leaves the
            // dialog open and waits for the OK or link actions.
            RunIrwActualDlg();
        }

        /// <summary>
        /// Rewritten method for custom termination.
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "IrwActualDlgWorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// aktualisiert die Anzeige in der GUI
        /// </summary>
        /// <param name="listTimestamps">aktualisierte Timstamps</param>
        protected override void UpdateUiDatas(IList<string> listTimestamps)
        {
            //Daten müssen angeglichen werden...
            if (listTimestamps != null && listTimestamps.Count > 0 && this.Irwdatasource != null)
            {
                // Only the first entry is read; it is expected to hold ';'-separated
                // "yyyymmdd,act,count[,text]" groups, like the part after '@' in the settings.
                string[] parts = listTimestamps[0].Split(';');

                Dictionary<int, int> dictActuality = new Dictionary<int, int>();
                ParseTimestampText(parts, dictActuality);

                foreach (DataRow row in this.Irwdatasource.Tables[0].Rows)
                {
                    // Column 0 is the fiscal-year start date; DateAsIntvalue gives 0 for years
                    // before 1900, so such rows never match a dictionary key.
                    int intVal = DateAsIntvalue((DateTime)row[0]);
                    if (dictActuality.ContainsKey(intVal))
                    {
                        int value = dictActuality[intVal];
                        // A positive value marks the year as current and zero marks it as
                        // outdated. Negative values leave the existing text untouched.
                        if (value > 0)
                        {
                            row[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }
                        else if (value == 0)
                        {
                            row[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }
                    }
                }
            }
        }
        #endregion
        private void RunIrwActualDlg()
        {
            Tracer.Information(TraceCategories.Default, "IrwActualDlgWorkItem: RunIrwActualDlg");
            //Workspace holen
            workspace = this.CreateSdiWorkspace();
            if (workspace == null)
            {
                return;
            }
            bool containsData = false;
            DataSet allData = null;
            DataTable yearTable = null;
            int referenceYear = 0;
            int stopProgress = 0;
            // Defaults to 2, which means the dialog is shown. Any other value refreshes silently
            // without a dialog.
            int actualizeCase = 2;
            bool addAdditionalProgressVals = false;
            Dictionary<int, int> dictActuality = new Dictionary<int, int>();

            // Expected form: "refYear;stopProgress;case[;mode]@yyyymmdd,act,count[,text];...".
            // Without an '@' after the first character, nothing is parsed and the work item
            // terminates.
            string settings = base.State["Torderel.Raltevan.ApplicationComponents.Anse.ActualizeDlgSettings"] as string;
            if (!string.IsNullOrEmpty(settings))
            {
                int trennerIndex = settings.IndexOf('@');
                if (trennerIndex > 0)
                {
                    string[] parts = settings.Substring(0, trennerIndex).Split(';');
                    // With fewer than three fields, all three defaults stay in place. A fourth
                    // field turns on extra rows for years the source does not list.
                    if (parts.GetLength(0) >= 3)
                    {
                        int parsedVal;
                        //Zeitraum Startjahr
                        if (int.TryParse(parts[0], out parsedVal))
                        {
                            referenceYear = parsedVal;
                        }
                        //StopProgressbar-Steuerparam
                        if (int.TryParse(parts[1], out parsedVal))
                        {
                            stopProgress = parsedVal;
                        }
                        //Actualize-Case
                        if (int.TryParse(parts[2], out parsedVal))
                        {
                            actualizeCase = parsedVal;
                        }
                    }
                    //Prüfen ob DlgCreationMode Keyword vorhanden ist.
                    if (parts.GetLength(0) == 4)
                    {
                        addAdditionalProgressVals = true;
                    }

                    // The part after '@' holds the per-year freshness markers. A year that appears
                    // twice keeps the later value.
                    parts = settings.Substring(trennerIndex + 1).Split(';');

                    // Cleared before parsing so that timestamp texts from an earlier run cannot be
                    // written into this request's XML.
                    DictTimestampValues.Clear();
                    //checking from LSG only ! TID 11808
                    ParseTimestampText(parts, dictActuality);

                    if (allPeriodDataService != null)
                    {
                        // The arguments -1, -1 are passed unchanged to the service, which is
                        // expected to return every fiscal year.
                        RaltevanServiceResultValueBase<DataSet> actResult = allPeriodDataService.GetAllIrwYears(-1, -1);
                        if (actResult != null && actResult.Value != null)
                        {
                            allData = actResult.Value;
                        }
                    }

                    if (allData != null && allData.Tables.Count > 0)
                    {
                        yearTable = allData.Tables[0];
                        // At least seven columns are needed because DATEFROM and DATETO are read
                        // by enum index. An empty table is still accepted in mode 4, where the
                        // marker years alone fill the list.
                        if (yearTable != null && yearTable.Columns.Count >= 7 &&
                            yearTable.Rows != null && (yearTable.Rows.Count > 0 || addAdditionalProgressVals))
                        {
                            containsData = true;
                        }
                    }
                }
            }
            if (!containsData)
            {
                this.Terminate();
                return;
            }
            // Reset here so that it later reflects only whether the browse table ended up with any
            // rows.
            containsData = false;
            //es existieren Daten. Vorhandene zuerst anzeigen und sortieren
            bool allChecked = true;
            bool allActual = true;

            // The using block disposes the DataSet at the end, but the reference stays in
            // Irwdatasource and is still read later by ActualWithoutDlg, OkAction and
            // PerformLinkLabelAction.
            using (this.Irwdatasource = new DataSet())
            {
                if (this.Irwdatasource != null)
                {
                    DataTable browseTable = this.InitBrowsingDataSet();

                    foreach (DataRow resultRow in yearTable.Rows)
                    {
                        bool unique = true;
                        DateTime currentWjbeginn = GetDateFromString(resultRow[(int)AiCIrw_TableLfdYearAll_Col.CTIRWF_DATEFROM] as string);

                        // Same yyyymmdd key as in the markers; for example, 1 April 2023 becomes
                        // 20230401.
                        int intVal = currentWjbeginn.Year * 10000 + currentWjbeginn.Month * 100 + currentWjbeginn.Day;

                        //31.03.  -  31.12. (IniMo-Fall)
                        // Doppelte Eintragungen vermeiden
                        if (browseTable.Rows != null && browseTable.Rows.Count > 0)
                        {
                            DataRow lastRow = browseTable.Rows[browseTable.Rows.Count - 1];
                            // Only the previous row is compared, so duplicate start dates are
                            // dropped only when the source returns them next to each other.
                            if (lastRow != null && (DateTime)lastRow[(int)EnumIrwBrowse.Rel_DateFrom] == currentWjbeginn)
                            {
                                unique = false;
                            }
                        }
                        if (unique)
                        {
                            DataRow newRow = browseTable.NewRow();
                            newRow[(int)EnumIrwBrowse.Rel_DateFrom] = currentWjbeginn;
                            newRow[(int)EnumIrwBrowse.Rel_DateTo] = GetDateFromString(resultRow[(int)AiCIrw_TableLfdYearAll_Col.CTIRWF_DATETO] as string);

                            newRow[(int)EnumIrwBrowse.Rel_MahnModule] = 0;
                            // Column 4 is the include flag; every year starts out included.
                            // CreateCheckedWjList takes the years whose radio value (column 3) is 1.
                            newRow[(int)EnumIrwBrowse.Rel_Included] = 1;

                            if (dictActuality.ContainsKey(intVal))
                            {
                                int value = dictActuality[intVal];
                                if (value > 0)
                                {
                                    newRow[(int)EnumIrwBrowse.Rel_Info] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                }
                                else if (value == 0)
                                {
                                    newRow[(int)EnumIrwBrowse.Rel_Info] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                    // An outdated year gets the "with data" radio value (1) only
                                    // if it begins in or before the reference year. With no
                                    // reference year (0), every outdated year gets it.
                                    if (referenceYear > 0)
                                    {
                                        //Status für alle Jahre bis zum Wertungsjahr setzen
                                        if (intVal / 10000 <= referenceYear)
                                        {
                                            newRow[(int)EnumIrwBrowse.Rel_MahnModule] = 1;
                                        }
                                    }
                                    else
                                    {
                                        newRow[(int)EnumIrwBrowse.Rel_MahnModule] = 1;
                                    }
                                    allActual = false;
                                }
                                else
                                {
                                    newRow[(int)EnumIrwBrowse.Rel_Info] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                    allChecked = false;
                                }
                                if (addAdditionalProgressVals)
                                {
                                    // In mode 4, matched years are removed so that the later loop
                                    // adds only marker years the source did not return.
                                    dictActuality.Remove(intVal);
                                }
                            }
                            else
                            {
                                newRow[(int)EnumIrwBrowse.Rel_Info] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                allChecked = false;
                            }
                            browseTable.Rows.Add(newRow);
                        }
                    }
                    if (addAdditionalProgressVals && dictActuality.Count > 0)
                    {
                        foreach (KeyValuePair<int, int> pair in dictActuality)
                        {
                            DataRow newRow = browseTable.NewRow();
                            // The key is split back into its date parts; for example, 20230401
                            // gives 2023, 4, 1. A key that is not a valid date throws here.
                            DateTime wjbeginn = new DateTime(pair.Key / 10000, (pair.Key / 100) % 100, pair.Key % 100);
                            newRow[(int)EnumIrwBrowse.Rel_DateFrom] = wjbeginn;
                            // No end date is known for these years, so the start date is used in
                            // its place.
                            newRow[(int)EnumIrwBrowse.Rel_DateTo] = wjbeginn;

                            newRow[(int)EnumIrwBrowse.Rel_Info] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                            newRow[(int)EnumIrwBrowse.Rel_MahnModule] = 1;
                            newRow[(int)EnumIrwBrowse.Rel_Included] = 1;
                            browseTable.Rows.Add(newRow);
                            allActual = false;
                        }
                    }
                    if (browseTable.Rows != null && browseTable.Rows.Count > 0)
                    {
                        containsData = true;
                    }
                }
            }

            //wenn actualizeCase 2 und alle WJ aktuell --> keinen Dlg anzeigen
            if (!containsData || (actualizeCase == 2 && allActual))
            {
                Terminate();
                return;
            }
            // Any positive stopProgress closes the caller's progress bar before the dialog or
            // silent refresh begins.
            if (stopProgress > 0)
            {
                IAction killProgress = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.CloseProgressBarAtFallOpen");
                if (killProgress != null)
                {
                    killProgress.Execute();
                }
            }
            //wenn actualizeCase == 2 --> Dlg anzeigen
            if (actualizeCase == 2)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ActualDatenInformations"] = Irwdatasource;
                // The "check all" link is shown only while at least one year has not yet been
                // checked.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ActualDlgLinkVisible"] = !allChecked;
                //neuer SmartPart wird erzeugt und der Workarea zugewiesen.
                irwActualDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwActualDlgSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwActualDlgSmartPart", this);
                // Registered before Show so that closing the workspace or smart part also ends
                // this work item.
                RegisterTerminatingResponsibleItems(workspace, irwActualDlgSmartPart);
                workspace.Show(irwActualDlgSmartPart);

                // The caller's progress bar is restarted for a nonzero stopProgress only when a
                // reference year was given.
                if (stopProgress != 0 && referenceYear > 0)
                {
                    IAction restartProgress = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.RestartProgressBarAtFallOpen");
                    if (restartProgress != null)
                    {
                        restartProgress.Execute();
                    }
                }
            }
            else
            {
                ActualWithoutDlg(stopProgress);
                // The silent path ends right away; unlike dialog mode, there is no later OK
                // action.
                this.Terminate();
            }
        }

        /// <summary>
        /// Expects a yyyymmdd integer string, for example "20231231". Unparsable or null input
        /// gives DateTime.MinValue, which later date checks treat as invalid.
        /// </summary>
        private static DateTime GetDateFromString(string dateText)
        {
            int value;
            if (int.TryParse(dateText, out value))
            {
                return new DateTime(value / 10000, (value / 100) % 100, value % 100);
            }
            return new DateTime();
        }

        private void ParseTimestampText(IEnumerable<string> parts, Dictionary<int, int> dictActuality)
        {
            foreach (string part in parts)
            {
                string[] values = part.Split(',');
                // Groups with any other number of fields are ignored. The count field must parse
                // but is not stored.
                if (values.GetLength(0) == 3 || values.GetLength(0) == 4)
                {
                    int year, actValue, countValue;
                    if (int.TryParse(values[0], out year) &&
                        int.TryParse(values[1], out actValue) &&
                        int.TryParse(values[2], out countValue)
                        )
                    {
                        // The indexer overwrites, so a repeated year keeps the last value it was
                        // given.
                        dictActuality[year] = actValue;
                        // A timestamp text is kept only for groups with a fourth field whose act
                        // value is not -1; CreateInnerXml later writes it into IrwTimestamp.
                        if (actValue != -1 && values.GetLength(0) == 4)
                        {
                            this.DictTimestampValues[year] = values[3];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one fiscal year in an IndexLfd element. The counter gives the 0-based position of
        /// the year in the request.
        /// </summary>
        private string CreatXmlForAnseDll(int counter, IIrwPeriodData irwData)
        {
            string result =
                "<IndexLfd Counter=\"" + counter + "\">\n" +
                CreateInnerXml(irwData) +
                "</IndexLfd>\n";
            return result;
        }

        private void ActualWithoutDlg(int stopprogress)
        {
            string destRtfFile = "";
            if (Irwdatasource != null && Irwdatasource.Tables.Count > 0)
            {
                DataTable resultTable = this.Irwdatasource.Tables[0];
                if (resultTable != null && resultTable.Rows != null && resultTable.Rows.Count > 0)
                {
                    IList<int> checkWjList = IrwDataBaseWorkItem.CreateCheckedWjList(resultTable);

                    if (checkWjList.Count > 0)
                    {
                        this.waitdlg = null;
                        try
                        {
                            // A value of -1 means no caller progress bar exists, so this method
                            // opens its own wait dialog. Any other value updates the text of the
                            // caller's bar.
                            if (stopprogress == -1)
                            {
                                this.waitdlg = StartProgressbar();
                            }
                            else
                            {
                                IAction updateProgress = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.UpdateTextProgressBarAtFallOpen");
                                if (updateProgress != null)
                                {
                                    ActionParameter actionParameter = null;
                                    try
                                    {
                                        actionParameter = this.ActionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.UpdateTextProgressBarAtFallOpen", null, null,
                                            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwDatenimport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
                                        updateProgress.Execute();
                                    }
                                    finally
                                    {
                                        // Removed in finally so the parameter is not left
                                        // registered if Execute throws.
                                        this.ActionManager.RemoveActionParameter(actionParameter);
                                    }
                                }
                            }

                            string resultWrite = XmlStartText;

                            IIrwPeriodDataService serv = Services.Get<IIrwPeriodDataService>(true);
                            if (serv != null)
                            {
                                RaltevanServiceResultValueBase<IList<IIrwPeriodData>> resultData = serv.GetDatasWithLimits(checkWjList);

                                if (resultData != null)
                                {
                                    IList<IIrwPeriodData> irwPeriodDatas = resultData.Value;
                                    if (irwPeriodDatas != null && irwPeriodDatas.Count > 0)
                                    {
                                        int counter = 0;
                                        //hier neuen Zähler einrichten
                                        foreach (IIrwPeriodData irwData in irwPeriodDatas)
                                        {
                                            resultWrite += CreatXmlForAnseDll(counter, irwData);
                                            counter++;
                                        }

                                        // Closes the IRWCONTENT and ANSEUBWAProvider elements that
                                        // XmlStartText opened. It is appended only when at least
                                        // one year was written.
                                        resultWrite += "</IRWCONTENT>\n</ANSEUBWAProvider>\n";

                                        // The service converts the XML and returns the result file
                                        // location; the arguments 5, 0, 0 are passed unchanged.
                                        destRtfFile = serv.ResultsToWin(resultWrite, 5, 0, 0);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (this.waitdlg != null)
                            {
                                this.waitdlg.Close();
                                this.waitdlg = null;
                            }
                        }
                    }
                }
            }
            // The report is shown only when the conversion returned a location. The caller's
            // progress bar is closed first so that it does not cover the report.
            if (!string.IsNullOrEmpty(destRtfFile))
            {
                IAction killProgress = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.CloseProgressBarAtFallOpen");
                if (killProgress != null)
                {
                    killProgress.Execute();
                }
                ShowHtmlMsg(destRtfFile);
            }
        }
        private IRaltevanWaitDlgInOwnThread StartProgressbar()
        {
            IRaltevanWaitDialogManager dlgMgm = this.Services.Get<IRaltevanWaitDialogManager>();
            if (dlgMgm != null)
            {
                // A marquee wait dialog that runs on its own thread, so it keeps animating while
                // the data request blocks this thread.
                this.waitdlg = dlgMgm.CreateWaitDialogInOwnThread(this, RaltevanProgressStyle.Marquee, false, false, false);
                if (this.waitdlg != null)
                {
                    this.waitdlg.StatusText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwDatenimport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                    this.waitdlg.Show();
                }
            }
            return this.waitdlg;
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ActualDlgOnOk")]
        public void OkAction()
        {
            string destRtfFile = "";
            if (this.Irwdatasource != null && this.Irwdatasource.Tables.Count > 0)
            {
                DataTable resultTable = this.Irwdatasource.Tables[0];
                if (resultTable != null && resultTable.Rows != null && resultTable.Rows.Count > 0)
                {
                    // The years are in ascending start-date order and include only ticked rows
                    // from 1900 onward.
                    IList<int> checkWjList = IrwDataBaseWorkItem.CreateCheckedWjList(resultTable);

                    if (checkWjList.Count > 0)
                    {
                        string resultWrite = XmlStartText;

                        IIrwPeriodDataService serv = Services.Get<IIrwPeriodDataService>(true);
                        if (serv != null)
                        {
                            this.waitdlg = null;
                            try
                            {
                                //alle checked Wjs zusammensuchen
                                this.waitdlg = StartProgressbar();

                                RaltevanServiceResultValueBase<IList<IIrwPeriodData>> resultData =
                                    serv.GetDatasWithLimits(checkWjList);

                                if (resultData != null)
                                {
                                    IList<IIrwPeriodData> irwPeriodDatas = resultData.Value;
                                    if (irwPeriodDatas != null && irwPeriodDatas.Count > 0)
                                    {
                                        int counter = 0;
                                        //hier neuen Zähler einrichten
                                        foreach (IIrwPeriodData irwData in irwPeriodDatas)
                                        {
                                            resultWrite += CreatXmlForAnseDll(counter, irwData);
                                            counter++;
                                        }

                                        resultWrite += "</IRWCONTENT>\n</ANSEUBWAProvider>\n";

                                        destRtfFile = serv.ResultsToWin(resultWrite, 5, 0, 0);
                                    }
                                }
                            }
                            finally
                            {
                                if (this.waitdlg != null)
                                {
                                    this.waitdlg.Close();
                                    this.waitdlg = null;
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(destRtfFile))
            {
                ShowHtmlMsg(destRtfFile);
            }
            // The dialog is closed whether or not a report was produced.
            this.workspace.Close(irwActualDlgSmartPart);
        }

        /// <summary>
        /// prüft die Zeitstempel aller noch nicht geprüften Wirtschaftsjahre.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ActualDlgLinkCheckAll")]
        public void LinkLabelAction()
        {
            this.PerformLinkLabelAction();
        }

        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.KillProgressFallNeu")]
        public void KillProgressAction()
        {
            // Guarded by the null check and the field is reset afterwards, so repeated calls and
            // the call made from Dispose are harmless.
            if (this.waitdlg != null)
            {
                this.waitdlg.Close();
                this.waitdlg = null;
            }
        }
    }
}
