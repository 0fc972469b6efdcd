using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.IrwBasis.Kernel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Dialog work item that loads the standard reports for one evaluation type and output format
    /// and passes the user's selection to the report service.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.StdReportDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class StdReportDlgWorkItem : RaltevanWorkItemBase
    {
        private IWorkspace workspace;
        private ISmartPart stdReportDlgSmartPart;
        private IStdReportService stdReportService;
        private DataSet reportdatasource;
        private int reportId;
        private int excelinfo;              // Excelkennung

        #region Konstruktor/Destructor

        [InjectionConstructor]
        public StdReportDlgWorkItem([ServiceDependency]IStdReportService reportservice)
        {
            stdReportService = reportservice;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                if (reportdatasource != null)
                {
                    reportdatasource.Clear();
                    reportdatasource = null;
                }
                stdReportService = null;
                stdReportDlgSmartPart = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunStdReportDlg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "StdReportDlgWorkItem: OnTerminated");
            base.OnTerminated();
        }


        /// <summary>
        /// Terminates without showing anything when the settings string is missing, cannot be
        /// parsed, or the service returns no tables.
        /// </summary>
        private void RunStdReportDlg()
        {
            Tracer.Information(TraceCategories.Default, "StdReportDlgWorkItem: RunStdReportDlg");
            workspace = CreateSdiWorkspace();
            if (workspace != null)
            {
                // Expected format "reportnumber;excelflag", produced by the choose dialog.
                string xxx = State["Torderel.Raltevan.ApplicationComponents.Anse.ReportChooseDlgSettings"] as string;
                if (String.IsNullOrEmpty(xxx))
                {
                    Terminate();
                    return;
                }
                KeyValuePair<int, int> excelinfoObject = GetAuswArtAndExcelKennung(xxx);
                if (excelinfoObject.Key == -1)
                {
                    Terminate();
                    return;
                }
                // Reset first so a failed call leaves null and the work item terminates instead of
                // showing stale data.
                reportdatasource = null;
                RaltevanServiceResultValueBase<DataSet> result = stdReportService.GetAllReports(excelinfoObject.Key, excelinfoObject.Value);
                if (result != null && result.Value != null && result.Value.Tables.Count > 0)
                    reportdatasource = result.Value;

                if (reportdatasource == null)
                {
                    Terminate();
                }
                else
                {
                    reportId = excelinfoObject.Key;
                    excelinfo = excelinfoObject.Value;
                    // The smart part reads its report list from this state key, so it must be set
                    // before the smart part is created.
                    State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ReportDlgInformations"] = reportdatasource;
                    stdReportDlgSmartPart = SmartPartManager.AddNewSmartPart(
                        "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.StdReportDlgSmartPart",
                        "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.StdReportDlgSmartPart",
                        this);

                    // Closing the workspace or the smart part terminates this work item.
                    RegisterTerminatingResponsibleItems(workspace, stdReportDlgSmartPart);
                    workspace.Show(stdReportDlgSmartPart);
                }
            }
        }


        /// <summary>
        /// Builds "manual;excel;reportId*" followed by "number|name@" for each selected report,
        /// e.g. "1;0;2*17|Bilanz@".
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ReportChooseDlgOnOk")]
        public void OkAction()
        {
            // Manuel Dokument hinzufügen ja/nein  "0","0" nein / "1","0" ja  
            string manuellesDokIstGesetzt = "0";
            // Table 1 is optional; without it the manual document flag stays "0".
            if (reportdatasource != null && reportdatasource.Tables.Count > 1 &&
                reportdatasource.Tables[1].Rows != null && reportdatasource.Tables[1].Rows.Count > 0)
            {
                DataRow row = reportdatasource.Tables[1].Rows[0];
                if (row != null) manuellesDokIstGesetzt = ((bool)row[0]) ? "1" : "0";
            }
            StringBuilder resultstr = new StringBuilder(manuellesDokIstGesetzt + ";" + excelinfo + ";" + reportId + "*");
            DataTable allReports = reportdatasource == null ? null : reportdatasource.Tables[0];
            // Table 0 columns: 0 = name, 1 = selected flag (1 = selected), 2 = report number.
            if (allReports != null && allReports.Rows != null && allReports.Rows.Count > 0 && allReports.Columns.Count >= 3)
            {
                foreach (DataRow row in allReports.Rows)
                {
                    if ((int)row[1] == 1)
                        resultstr.Append((int)row[2] + "|" + (string)row[0] + "@");
                }
            }
            // The header alone is at least six characters, so this check always passes, even with
            // nothing selected.
            if (resultstr.Length > 3)
            {
                bool onlyExport = false;
                RaltevanWorkItemBase docFileVerwaltWorkItem = null;

                try
                {
                    // Exceldatei öffnen, falls der User Excel ausgesucht hat
                    if (excelinfo == 1)
                    {
                        docFileVerwaltWorkItem = WorkItemManager.GetWorkItem(this, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocFileVerwaltWorkItem") as RaltevanWorkItemBase;
                        if (docFileVerwaltWorkItem == null) onlyExport = true;
                        else
                        {
                            docFileVerwaltWorkItem.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = @"122| ";
                            (docFileVerwaltWorkItem as WorkItem).Run();
                        }
                    }

                    if (!onlyExport)
                        stdReportService.ResultsToWin(resultstr.ToString());

                    if (docFileVerwaltWorkItem != null)
                    {
                        docFileVerwaltWorkItem.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = @"123| ";
                        (docFileVerwaltWorkItem as WorkItem).Run();
                        (docFileVerwaltWorkItem as WorkItem).Terminate();
                    }
                }
                catch (Exception ex)
                {
                    Tracer.Information(TraceCategories.Default, "StdReportDlgWorkItem: OkAction failed: " + ex);
                    MessageBox.Show(ex.Message);
                }
                (docFileVerwaltWorkItem as WorkItem)?.Terminate();
            }

            if (stdReportDlgSmartPart != null)
                workspace.Close(stdReportDlgSmartPart);
        }

        // Die Report-Nummer gibt im System die Art der Auswertung des Berichtes an.
        // Methode holt diese und die Excel-Kenntung aus Excel-Check-Dialog!
        private static KeyValuePair<int, int> GetAuswArtAndExcelKennung(string reportmsknummerexclinfo)
        {
            string[] arrStr = reportmsknummerexclinfo.Split(';');
            int i;
            if (arrStr.GetLength(0) == 2 && Int32.TryParse(arrStr[0], out i))
            {
                int ausw = -1;
                if (i >= 6000 && i <= 6003) ausw = i % 10;
                if (i >= 6006 && i <= 6008) ausw = i - 6002;
                if (ausw != -1 && Int32.TryParse(arrStr[1], out i))
                    return new KeyValuePair<int, int>(ausw, i == 1 ? 1 : 0);
            }
            return new KeyValuePair<int, int>(-1, -1);
        }
    }
}
