using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Workflow step that lists the fiscal periods from IIrwPeriodDataService in a dialog, marks
    /// each as current, outdated or unchecked, and on OK passes the selected periods to
    /// ResultsToWin as XML.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwDataGetDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class IrwDataGetDlgWorkItem : IrwDataBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart irwDataGetDlgSmartPart;

        private IIrwPeriodDataService irwDataService;
        private IList<IIrwPeriodData> listIrwDatas;
        private IList<string> listTimestampsparams;
        /// <summary>
        /// Index 0 is the dialog mode, 1 shows the refresh option, 2 is the upper DateFrom limit as
        /// yyyymmdd, 3 is the profit-transfer flag. Only 0, 2 and 3 are taken from the parameter
        /// string, and index 1 is set from the check results.
        /// </summary>
        private List<int> listDlgAppearance = new List<int> { 1, 1, 0, 0 };   // Präsentation, Neuanzeige, Einschränkungszeitraum Bis, Gewinnübergabe

        /// <summary>
        /// Taken from the fourth appearance parameter. It is passed to the wait dialog so the
        /// progress bar can stay on top.
        /// </summary>
        private bool progressbarTopMost;

        #region Constructors

        [InjectionConstructor]
        public IrwDataGetDlgWorkItem([ServiceDependency] IIrwPeriodDataService serviceIrwData)
        {
            irwDataService = serviceIrwData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // Optional: Freigabe von Ressourcen (zum Beispiel Subscriptions)
                irwDataGetDlgSmartPart = null;
                if (listIrwDatas != null)
                {
                    listIrwDatas.Clear();
                    listIrwDatas = null;
                }
                irwDataService = null;
                // The same list object is stored in State under IrwDlgDesignParams, so clearing it
                // here also empties what the smart part was given.
                listDlgAppearance.Clear();
                listDlgAppearance = null;
            }

            base.Dispose(disposing);
        }

        #endregion Constructors

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunIrwDataGetDlg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "IrwDataGetDlgWorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Called with a refreshed status string that has no appearance prefix. It only updates the
        /// status column and Actuality of periods that are already listed.
        /// </summary>
        protected override void UpdateUiDatas(IList<string> listTimestamps)
        {
            // listIrwDatas is not null-checked. It is safe here only because Irwdatasource is set
            // after listIrwDatas has been loaded.
            if (listTimestamps != null && listTimestamps.Count > 0 && Irwdatasource != null)
            {
                // komma separiert stehen die Wirtschaftsjahre als Stichtag und der dazugehörige Status selber
                string[] splitString = listTimestamps[0].Split(';');
                Dictionary<int, int> dictActuality = new Dictionary<int, int>();
                ParseTimestampText(splitString, dictActuality);

                // If every reported period is matched to a row with status 0 or 1, the refresh
                // option is hidden by setting index 1 to 0.
                bool nothingDoneRepairable = true;
                foreach (IIrwPeriodData irwData in listIrwDatas)
                {
                    if (dictActuality.ContainsKey(irwData.DateFrom))
                    {
                        DataTable dataTableBrowsing = Irwdatasource.Tables[0];
                        DataRow dataRow = null;
                        // There is no break, so when several rows match, the last one wins.
                        foreach (DataRow tableRow in dataTableBrowsing.Rows)
                        {
                            if (tableRow != null && dataTableBrowsing.Columns.Count > 0 && DateEqualCompare((DateTime)tableRow[0], irwData.DateFrom))
                            {
                                dataRow = tableRow;
                            }
                        }

                        if (dataRow != null)
                        {
                            int actValue = dictActuality[irwData.DateFrom];
                            // Same mapping as the first build: a value above 0 is current
                            // (Actuality 0), 0 is outdated (Actuality -1), and anything below 0
                            // keeps the refresh option.
                            if (actValue > 0)
                            {
                                dataRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                irwData.Actuality = 0;
                            }
                            else if (actValue == 0)
                            {
                                dataRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                irwData.Actuality = -1;
                            }
                            else
                            {
                                nothingDoneRepairable = false;
                            }
                        }
                        else
                        {
                            nothingDoneRepairable = false;
                        }
                    }
                }
                if (nothingDoneRepairable)
                {
                    listDlgAppearance[1] = 0;
                }
            }
        }

        #region Private Methods

        private void RunIrwDataGetDlg()
        {
            Tracer.Information(TraceCategories.Default, "IrwDataGetDlgWorkItem: RunIrwDataGetDlg");
            workspace = CreateSdiWorkspace();

            if (workspace == null)
            {
                return;
            }

            #region first time

            // Reset so a failed service call leaves no earlier list and the dialog opens without
            // period rows.
            listIrwDatas = null;
            RaltevanServiceResultValueBase<IList<IIrwPeriodData>> dataResult = irwDataService?.GetDatas();

            if (dataResult?.Value != null)
            {
                listIrwDatas = dataResult.Value;
            }
            if (listIrwDatas != null)
            {
                Dictionary<int, int> dictActuality = new Dictionary<int, int>();
                listTimestampsparams = State["Torderel.Raltevan.ApplicationComponents.Anse.TimeStampsForIrwDlg"] as IList<string>;

                if (listTimestampsparams != null && listTimestampsparams.Count > 0 && !String.IsNullOrEmpty(listTimestampsparams[0]))
                {
                    // The expected format is "a;b;c;d@entries". The index must be above 0, so a
                    // string that starts with '@' or has no '@' is ignored and every period stays
                    // unchecked.
                    int startTimestampData = listTimestampsparams[0].IndexOf('@');

                    if (startTimestampData > 0)
                    {
                        string[] Appearance = listTimestampsparams[0].Substring(0, startTimestampData).Split(';');
                        // komma separiert stehen die Einstellungsparameter für die Darstellung voran
                        if (Appearance.GetLength(0) == 4 &&
                            Int32.TryParse(Appearance[0], out int iet_dialog) &&
                            Int32.TryParse(Appearance[1], out int iet_start) &&
                            Int32.TryParse(Appearance[2], out int iet_end) &&
                            Int32.TryParse(Appearance[3], out int iet_prgbar))
                        {
                            listDlgAppearance[0] = iet_dialog;
                            listDlgAppearance[2] = iet_start;
                            listDlgAppearance[3] = iet_end;
                            progressbarTopMost = iet_prgbar == 1;
                        }

                        string[] splitString = listTimestampsparams[0].Substring(startTimestampData + 1).Split(';');
                        // Clears status texts from an earlier run before they are parsed in again.
                        DictTimestampValues.Clear();
                        ParseTimestampText(splitString, dictActuality);
                    }
                }

                bool everyFromDateFound = true;
                bool everyRecordChecked = true;

                // Irwdatasource is assigned inside the using statement, so the DataSet is disposed
                // at the end of the block even though it is then stored in State and used by
                // OkAction.
                using (DataSet browsingDataSet = Irwdatasource = new DataSet())
                {
                    DataTable initTable = InitBrowsingDataSet();
                    // Walks backwards so the rows appear in reverse service order.
                    for (int i = listIrwDatas.Count - 1; i >= 0; i--)
                    {
                        IIrwPeriodData irwData = listIrwDatas[i];
                        // The non-short-circuit | evaluates both sides. This is harmless here
                        // because both are plain comparisons.
                        if (listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart |
                            listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart)
                        {
                            // In the Hbabel modes, periods that start after the limit in index 2
                            // are left out. Example: a limit of 20221231 skips a period with
                            // DateFrom 20230101.
                            if (irwData.DateFrom > listDlgAppearance[2])
                            {
                                continue;
                            }
                        }

                        DataRow mappingRow = initTable.NewRow();
                        // DateFrom is yyyymmdd. Example: 20230101 gives 1 Jan 2023. A value that
                        // is not a valid date throws ArgumentOutOfRangeException.
                        mappingRow[0] = new DateTime(irwData.DateFrom / 10000, irwData.DateFrom / 100 % 100, irwData.DateFrom % 100);
                        mappingRow[1] = GetHighestGebuchtBis(irwData);
                        // Column 3 is the profit-transfer mark and column 4 holds Enabled as 0 or
                        // 1. Column 3 is set to 1 only below.
                        mappingRow[3] = 0;
                        mappingRow[4] = irwData.Enabled ? 1 : 0;
                        if (dictActuality.ContainsKey(irwData.DateFrom))
                        {
                            int actValue = dictActuality[irwData.DateFrom];
                            if (actValue > 0)
                            {
                                mappingRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                irwData.Actuality = 0;
                            }
                            else if (actValue == 0)
                            {
                                mappingRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                irwData.Actuality = -1;
                                everyFromDateFound = false;
                                // mappingRow[3] -> Gewinnübertrag wird auf 1 nur gesetzt wenn es immer noch nicht aktuell und Jahrestiefe ist
                                // IrwDataGenutzteEinstellungenEnumeration.IrwDatenArbeitspapier  -> eh nicht aktuell
                                // IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart +  IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart -> Jahr muss sein
                                if ((listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenArbeitspapier ||
                                    (listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart |
                                     listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart) &&
                                     irwData.DateFrom <= listDlgAppearance[2]) && irwData.Enabled)
                                {
                                    mappingRow[3] = 1;
                                }
                            }
                            else
                            {
                                mappingRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                listDlgAppearance[1] = 1;
                                irwData.Actuality = -2;
                                everyRecordChecked = false;
                            }
                        }
                        else
                        {
                            mappingRow[2] = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                            listDlgAppearance[1] = 1;
                            irwData.Actuality = -2;
                            everyRecordChecked = false;
                        }
                        initTable.Rows.Add(mappingRow);
                    }
                }

                // In the Hbabel modes with the transfer flag set, if no listed period is outdated
                // the data is handed over with empty XML and the dialog never opens.
                if ((listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart |
                     listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart) &
                    everyFromDateFound && listDlgAppearance[3] == 1)
                {
                    // Aktuelle Daten sind alle in SF vorhanden -> Übergabe automatisch
                    irwDataService?.ResultsToWin(string.Empty, listDlgAppearance[0], listDlgAppearance[2], listDlgAppearance[3]);
                    Terminate();
                    return;
                }

                // Hides the refresh option when every listed period had a status.
                if (everyRecordChecked)
                {
                    listDlgAppearance[1] = 0;
                }
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDatenInformations"] = Irwdatasource;
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDlgDesignParams"] = listDlgAppearance;
            }

            #endregion first time

            // Created even when the period list is null. The smart part then finds no data in
            // State.
            irwDataGetDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDataGetDlgSmartPart",
                                                                      "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDataGetDlgSmartPart",
                                                                      this);
            RegisterTerminatingResponsibleItems(workspace, irwDataGetDlgSmartPart);

            workspace.Show(irwDataGetDlgSmartPart);
        }

        /// <summary>
        /// Den gebuchten Zeitraum LaufzeitBis oder gleich wenn nichts gebucht  als DateTime zurück geben
        /// </summary>
        /// <param name="irwdata"></param>
        /// <returns></returns>
        private static DateTime GetHighestGebuchtBis(IIrwPeriodData irwdata)
        {
            if (irwdata != null)
            {
                int maxDateTo = 0;
                if (irwdata.ListBereichsDaten != null && irwdata.ListBereichsDaten.Count > 0)
                {
                    foreach (IIrwPeriodDataImBereich dataImBereich in irwdata.ListBereichsDaten)
                    {
                        maxDateTo = Math.Max(maxDateTo, dataImBereich.BereichMaxDate);
                    }
                }
                int dateTo = (maxDateTo == 0) ? irwdata.DateTo : maxDateTo;
                return new DateTime(dateTo / 10000, dateTo / 100 % 100, dateTo % 100);
            }
            return new DateTime(1, 1, 1);
        }


        /// <summary>
        /// Zeitstempeldaten ins Verzeichnis übernehmen und WJ ist aktuell gleich 1 - die normalen WJ
        /// Wenn eingebrachte Timestamp = 1 ist dann ist das ein alt ANSE und es gibt keine native MultiJob 
        /// WJ werden aktualisiert
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="dictActuality"></param>
        private void ParseTimestampText(IEnumerable<string> parts, Dictionary<int, int> dictActuality)
        {
            foreach (string value in parts)
            {
                string[] items = value.Split(',');
                if (items.GetLength(0) == 3 || items.GetLength(0) == 4)
                {
                    if (int.TryParse(items[0], out int key) &&
                        int.TryParse(items[1], out int actuality) &&
                        int.TryParse(items[2], out int vSysState))
                    {
                        dictActuality[key] = actuality;
                        // A "current" value is downgraded to outdated when the state is neither 2
                        // nor 12 and the period has more than one area.
                        if (actuality == 1 & vSysState != 2 & vSysState != 12)
                        {
                            // Requires listIrwDatas to be loaded, otherwise this throws.
                            if (listIrwDatas.Where(irwData => irwData.DateFrom == key).Any(irwData => irwData.AnzahlBereiche > 1))
                            {
                                dictActuality[key] = 0;
                            }
                        }
                        // Status text is stored only for checked entries that carry a fourth
                        // field.
                        if (actuality != -1 && items.GetLength(0) == 4)
                        {
                            DictTimestampValues[key] = items[3];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for a zero or negative int, so unset dates never match.
        /// </summary>
        private static bool DateEqualCompare(DateTime date1, int date2)
        {
            if (date2 > 0 && DateAsIntvalue(date1) == date2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the first period whose DateFrom equals wjbegin. If none matches, the element is
        /// empty but counter still advances.
        /// </summary>
        private string CreatXmlForAnseDll(int counter, int wjbegin)
        {
            string xmlTempString = "<IndexLfd Counter=\"" + counter + "\">\n";
            foreach (IIrwPeriodData irwData in listIrwDatas)
            {
                if (irwData.DateFrom == wjbegin)
                {
                    xmlTempString += CreateInnerXml(irwData);
                    break;
                }
            }
            xmlTempString += "</IndexLfd>\n";
            return xmlTempString;
        }
        #endregion Private Methods

        #region Actions
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwDatenHolenOnOk")]
        public void OkAction()
        {
            string resultText = "";

            if (Irwdatasource != null && Irwdatasource.Tables.Count > 0)
            {
                DataTable dataTable = Irwdatasource.Tables[0];
                if (dataTable?.Rows != null && dataTable.Rows.Count > 0)
                {
                    IList<int> WjList = CreateCheckedWjList(dataTable);

                    string xmlOutputString = XmlStartText;
                    int counter = 0;
                    foreach (int wjbegin in WjList)
                    {
                        xmlOutputString += CreatXmlForAnseDll(counter, wjbegin);
                        counter++;
                    }

                    // Hbabel modes send even with no selection, and the XML then has only the
                    // start and end markup.
                    if (counter > 0 || listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart ||
                        listDlgAppearance[0] == (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart)
                    {
                        IRaltevanWaitDlgInOwnThread waitDlg = null;
                        try
                        {
                            // The wait dialog is shown only when periods were selected. It is
                            // closed in finally even if ResultsToWin throws.
                            if (counter > 0)
                            {
                                IRaltevanWaitDialogManager waitDlgManager = Services.Get<IRaltevanWaitDialogManager>();
                                if (waitDlgManager != null)
                                {
                                    waitDlg = waitDlgManager.CreateWaitDialogInOwnThread((UIWorkItem)this, RaltevanProgressStyle.Marquee, false, progressbarTopMost, false);
                                    if (waitDlg != null)
                                    {
                                        waitDlg.StatusText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwDatenimport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                        waitDlg.Show();
                                    }
                                }
                            }
                            xmlOutputString += "</IRWCONTENT>\n" + "</ANSEUBWAProvider>\n";

                            resultText = irwDataService.ResultsToWin(xmlOutputString, listDlgAppearance[0], listDlgAppearance[2], listDlgAppearance[3]);
                        }
                        finally
                        {
                            waitDlg?.Close();
                        }
                    }
                }
            }

            if (!String.IsNullOrEmpty(resultText))
            {
                ShowHtmlMsg(resultText);
            }
            if (listTimestampsparams != null && listTimestampsparams.Count > 0)
            {
                // Writes "1" back into the shared parameter list, replacing the timestamp string
                // for whoever reads it next.
                listTimestampsparams[0] = "1";
            }

            workspace.Close(irwDataGetDlgSmartPart);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DatenHolenLinkCheckAll")]
        public void LinkLabelAction()
        {
            PerformLinkLabelAction();
        }
        #endregion
    }
}
