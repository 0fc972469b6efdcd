using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using System;
using System.Data;
using System.Text;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;

[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OwnAnalysesExcelDlgWorkItem")]
[ActionContext("WorkItem")]
public class OwnAnalysesExcelDlgWorkItem : AnseBaseWorkItem
{
    /// <summary>
    /// Only set once a workspace was created, so OkAction reaches Close only after the dialog was
    /// shown.
    /// </summary>
    private Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace;
    private Torderel.Framework.PresentationModel.SmartParts.ISmartPart ownAnalysesDlgSmartPart;
    /// <summary>
    /// Shared with the caller through State. On entry it holds the start parameter, and on a
    /// successful OK it receives the single encoded result line.
    /// </summary>
    private System.Collections.Generic.IList<string> listDlgResult;
    private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IOwnAnalysesExcelService excelService;
    private System.Data.DataSet excelperiodsdatasource;

    [InjectionConstructor]
    public OwnAnalysesExcelDlgWorkItem([ServiceDependency] Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IOwnAnalysesExcelService exclservice)
    {
        this.excelService = exclservice;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !base.IsDisposed)
        {
            if (this.excelperiodsdatasource != null)
            {
                this.excelperiodsdatasource.Clear();
                this.excelperiodsdatasource = null;
            }
            this.excelService = null;
            this.ownAnalysesDlgSmartPart = null;
            this.listDlgResult = null;
        }
        base.Dispose(disposing);
    }

    protected override void OnRunStarted()
    {
        base.OnRunStarted();
        this.RunExcelDlg();
    }

    protected override void OnTerminated()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "OwnAnalysesExcelDlgWorkItem: OnTerminated", Array.Empty<object>());
        base.OnTerminated();
    }

    private void RunExcelDlg()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "OwnAnalysesExcelDlgWorkItem: RunExcelDlg", Array.Empty<object>());
        workspace = base.CreateSdiWorkspace();
        if (workspace is null)
        {
            return;
        }
        // The caller provides this list. It is both input and output, so it is cleared before the
        // dialog opens.
        listDlgResult = base.State["Torderel.Raltevan.ApplicationComponents.Anse.OwnAnalysesExcelDlgSettings"] as System.Collections.Generic.IList<string>;
        if (listDlgResult is null) // Sicherheitsbremse
        {
            base.Terminate();
            return;
        }
        excelperiodsdatasource = null;
        // Only the first entry is passed on. An empty list asks the service for periods with an
        // empty argument.
        Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> responses = excelService.GetAllExcelPeriodsAtStartup((listDlgResult.Count > 0) ? listDlgResult[0] : "");
        if (responses?.Value != null && responses.Value.Tables.Count > 0)
        {
            excelperiodsdatasource = responses.Value;
        }
        // The dialog needs exactly two tables. Any other shape ends the work item without showing
        // anything.
        if (excelperiodsdatasource is null || excelperiodsdatasource.Tables.Count != 2)
        {
            base.Terminate();
            return;
        }
        // Clear the list so the caller can tell that the dialog ran but was cancelled, rather than
        // getting the start parameter back.
        listDlgResult.Clear();
        base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OwnAnalysesExcelInits"] = excelperiodsdatasource;
        ownAnalysesDlgSmartPart = base.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OwnExcelAnalysesSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OwnExcelAnalysesSmartPart", this);
        base.RegisterTerminatingResponsibleItems(workspace, ownAnalysesDlgSmartPart);
        workspace.Show(ownAnalysesDlgSmartPart);
    }

    /// <summary>
    /// Checks the chosen periods and encodes them. On any error the dialog stays open and the list
    /// stays empty.
    /// </summary>
    [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OwnAnalysesExcelDlgOnOk")]
    public void OkAction()
    {
        int errorid = 0;
        // Column 8 (version) is the highest index read below, so at least 9 columns are required.
        if (excelperiodsdatasource is null || excelperiodsdatasource.Tables.Count < 2
            || excelperiodsdatasource.Tables[0]?.Rows is null || excelperiodsdatasource.Tables[0].Rows.Count == 0 || excelperiodsdatasource.Tables[0].Columns.Count < 9)
        {
            errorid = -1;
        }
        if (errorid == 0) // Sicherheitsbremse
        {
            System.Text.StringBuilder oneline = new(50);
            System.Data.DataTable newtable = excelperiodsdatasource?.Tables[0];
            if (newtable is not null)
            {
                int lastyearfrom = 0;
                int counter = 0;
                foreach (System.Data.DataRow onerow in newtable.Rows)
                {
                    // Column 5 marks a chosen row, columns 6 and 7 hold from and to as yyyymmdd
                    // numbers, and column 8 holds the version.
                    int choosed = (int)onerow[5];
                    if (choosed == 1)
                    {
                        counter++;
                        int yearfrom = (int)onerow[6];
                        int yearto = (int)onerow[7];
                        // The chosen rows must run newest first. Each period must end in an
                        // earlier month than the previous one starts, and must start in a
                        // different year. Example: previous from 20230101 and this to 20221231
                        // gives 202301 > 202212, which passes.
                        if (lastyearfrom > 0)
                        {
                            if (lastyearfrom / 100 <= (yearto / 100))
                            {
                                errorid = 3;
                                break;
                            }
                            if (lastyearfrom / 10000 == (yearfrom / 10000))
                            {
                                errorid = 3;
                                break;
                            }
                        }
                        lastyearfrom = (int)onerow[6];
                        // Tested after the order check, so the 21st chosen row reports error 2
                        // only if its order is valid.
                        if (counter > 20)
                        {
                            errorid = 2;
                            break;
                        }
                        int versionnr = (int)onerow[8];
                        // Each period adds "from|to|version@". For example, 20230101, 20231231, 2
                        // becomes "20230101|20231231|2@".
                        oneline.Append(yearfrom + "|" + yearto + "|" + versionnr + "@");
                    }
                }
                if (counter == 0)
                {
                    errorid = 1;
                }
                if (errorid == 0)
                {
                    listDlgResult.Add(oneline.ToString());
                }
                else
                {
                    string messageid = "";
                    switch (errorid)
                    {
                        case 1: messageid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00437"; break; // Es wurde kein Zeitraum ausgewählt.
                        case 2: messageid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00436"; break; // Es wurden mehr als 20 Zeiträume selektiert
                        case 3: messageid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00435"; break; // Bitte überprüfen Sie Ihre Reihenfolge der Zeiträume
                    }
                    if (!string.IsNullOrEmpty(messageid))
                    {
                        EasyMessageShow(messageid);
                    }
                }
            }
        }
        // The dialog closes only on success, so the user can correct the selection.
        if (errorid == 0 && ownAnalysesDlgSmartPart is not null)
        {
            workspace.Close(ownAnalysesDlgSmartPart);
        }
    }

    /// <summary>
    /// Refreshes the browsing table in place after data was fetched, so the open dialog shows
    /// current values.
    /// </summary>
    [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UpdateBrowsingExcelAfterDatenholen")]
    public void UpdateTheView(object sender, System.EventArgs e)
    {
        if (excelperiodsdatasource is not null && excelperiodsdatasource.Tables.Count > 0)
        {
            excelService.UpdateBrowsingDataTable(excelperiodsdatasource.Tables[0]);
        }
    }
}
