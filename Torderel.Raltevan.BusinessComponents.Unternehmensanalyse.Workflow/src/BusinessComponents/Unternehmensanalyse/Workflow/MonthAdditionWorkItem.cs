using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using System;
using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;

[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MonthAdditionWorkItem")]
[ActionContext("WorkItem")]
public class MonthAdditionWorkItem : AnseBaseWorkItem
{
    private Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace;
    private Torderel.Framework.PresentationModel.SmartParts.ISmartPart monthadditionDlgSmartPart;
    private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService allperiodService;
    private System.Data.DataSet monthadditiondatasource;

    [InjectionConstructor]
    public MonthAdditionWorkItem([ServiceDependency] Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService periodservice)
    {
        this.allperiodService = periodservice;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !base.IsDisposed)
        {
            if (this.monthadditiondatasource != null)
            {
                this.monthadditiondatasource.Clear();
                this.monthadditiondatasource.Dispose();
                this.monthadditiondatasource = null;
            }
            this.allperiodService = null;
            this.monthadditionDlgSmartPart = null;
        }
        base.Dispose(disposing);
    }

    protected override void OnRunStarted()
    {
        base.OnRunStarted();
        this.RunMonthAdditionDlg();
    }

    protected override void OnTerminated()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "MonthAdditionDlgWorkItem: OnTerminated", Array.Empty<object>());
        base.OnTerminated();
    }

    private void RunMonthAdditionDlg()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "MonthAdditionDlgWorkItem: RunCopyDlg", Array.Empty<object>());
        workspace = base.CreateSdiWorkspace();
        if (workspace is null || allperiodService is null)
        {
            return;
        }
        // The returned DataSet is handed to the dialog through State and checked for at least two
        // tables on OK.
        monthadditiondatasource = allperiodService.GetMonthAdditionDataSet();
        base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MonthAdditionInits"] = monthadditiondatasource;
        monthadditionDlgSmartPart = base.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MonthAdditionTabSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MonthAdditionTabSmartPart", this);
        base.RegisterTerminatingResponsibleItems(workspace, monthadditionDlgSmartPart);
        workspace.Show(monthadditionDlgSmartPart);
    }

    /// <summary>
    /// Reads the dialog input from the action's Data and reports back through the int list in
    /// Target. An empty list means success. An entry of 0 means a generic failure, 1 means the name
    /// is missing, 2 means the user cancelled the overwrite, and other entries are service error
    /// numbers.
    /// </summary>
    [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MonthAdditionDlgOnOk")]
    public void OkAction()
    {
        Torderel.Framework.ActionModel.ActionParameter returnaction = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MonthAdditionDlgOnOk");
        var rueckgabewert = returnaction?.Data as System.Collections.Generic.IList<string>;
        System.Collections.Generic.IList<int> targeterrorlist = returnaction?.Target as System.Collections.Generic.IList<int>;
        // At least mode and name must be present. The automatic mode also reads indices 3 to 5,
        // and the individual mode reads only 0 and 1.
        if (monthadditiondatasource is null || monthadditiondatasource.Tables.Count < 2 || allperiodService is null || returnaction is null || rueckgabewert is null || rueckgabewert.Count <= 1 || targeterrorlist is null) // Sicherheitsbremse
        {
            ShowError(451);
            if (targeterrorlist is not null)
            {
                targeterrorlist.Clear();
                targeterrorlist.Add(0);
            }
            return;
        }
        targeterrorlist.Clear();
        // Mode 0 builds the period automatically from a date range and month count. Any other
        // value uses the user's manual selection.
        int selectedMode = 0;
        if (int.TryParse(rueckgabewert[0], out int result))
        {
            selectedMode = result;
        }
        if (string.IsNullOrEmpty(rueckgabewert[1]))
        {
            ShowError(446); // Bitte beachten Sie die Pflichteingabe von Bezeichnung
            targeterrorlist.Add(1);
            return;
        }
        // Stays at -1 whenever the data could not be parsed or had the wrong shape, which ends in
        // the generic message 451 below.
        int doresult = -1;
        if (selectedMode == 0)
        {
            int datefrom = -1;
            if (int.TryParse(rueckgabewert[3], out result))
            {
                datefrom = result;
            }
            int dateto = -1;
            if (int.TryParse(rueckgabewert[4], out result))
            {
                dateto = result;
            }
            int monthnumber = -1;
            if (int.TryParse(rueckgabewert[5], out result))
            {
                monthnumber = result;
            }
            // Any field that fails to parse stays at -1 and skips the addition.
            if (datefrom >= 0 && dateto >= 0 && monthnumber >= 0)
            {
                string dataAsString = allperiodService.GetMonthAddtionAutomaticDatasForAddition(monthadditiondatasource, datefrom, dateto, monthnumber);
                if (!string.IsNullOrEmpty(dataAsString) && dataAsString.Length > 2)
                {
                    // The service string must split into exactly three parts on '@'. Part 1 is the
                    // target period info, and part 2 is "from|to|version".
                    string[] linedatas = dataAsString.Split(new[] { '@' });
                    if (linedatas.GetLength(0) == 3)
                    {
                        string[] yearDatas = linedatas[2].Split(new[] { '|' });
                        if (yearDatas.GetLength(0) == 3 && int.TryParse(yearDatas[2], out int versionnr))
                        {
                            // Asked before writing. Cancel stops with code 2, and nothing is
                            // changed.
                            int overwrite = CheckOverwrite(dataAsString, linedatas[1]);
                            if (overwrite == -1)
                            {
                                targeterrorlist.Add(2);
                                return;
                            }
                            // Index 2 equal to "1" is passed as a flag, and the overwrite answer
                            // is passed as well.
                            doresult = allperiodService.DoMonthAddtionAutomatic(linedatas[1], yearDatas[0], yearDatas[1], versionnr, rueckgabewert[1], string.CompareOrdinal(rueckgabewert[2], "1") == 0, overwrite == 1);
                            if (doresult != 0)
                            {
                                ShowError(doresult);
                                targeterrorlist.Add(doresult);
                                // Reset so the generic 451 message is not shown a second time
                                // after the specific one.
                                doresult = 0;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            int individualresult = 0;
            // A non-zero result from the selection check aborts before any overwrite question.
            string dataAsString = allperiodService.GetMonthAddtionindividualDatasForAddition(monthadditiondatasource, ref individualresult);
            if (individualresult != 0)
            {
                ShowError(individualresult);
                targeterrorlist.Add(individualresult);
                return;
            }
            if (!string.IsNullOrEmpty(dataAsString) && dataAsString.Length > 2)
            {
                string[] linedatas = dataAsString.Split(new[] { '@' });
                if (linedatas.GetLength(0) == 3)
                {
                    int overwrite = CheckOverwrite(dataAsString, linedatas[1]);
                    if (overwrite == -1)
                    {
                        targeterrorlist.Add(2);
                        return;
                    }
                    doresult = allperiodService.DoMonthAddtionIndividual(linedatas[1], linedatas[2], rueckgabewert[1], overwrite == 1);
                    if (doresult != 0)
                    {
                        // Every failure of the individual addition shows message 451, but the
                        // actual code is still reported to the caller.
                        EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451");
                        targeterrorlist.Add(doresult);
                        doresult = 0;
                    }
                }
            }
        }
        if (doresult == -1)
        {
            ShowError(451);
            targeterrorlist.Add(0);
        }
    }

    /// <summary>
    /// Returns -1 for Cancel, 1 for Yes (overwrite) and 0 otherwise. The question is asked only
    /// when the combined string starts with '2'.
    /// </summary>
    private int CheckOverwrite(String choosedPeriods, String yearInfo)
    {
        int nextAction = 0;
        if (choosedPeriods[0] == '2')
        {
            string allYears = "";
            var yearinfodetails = yearInfo.Split(new[] { ';' });
            // With fewer than four ';' fields the question is still asked, but without the period
            // details.
            if (yearinfodetails.GetLength(0) > 3)
            {
                allYears = "  " + allperiodService.GetDateAsString(yearinfodetails[0]) + "  " + allperiodService.GetDateAsString(yearinfodetails[1]);
                allYears = allYears + "  " + allperiodService.GetAnseStatusTextFromStatus(yearinfodetails[2]) + "  " + yearinfodetails[3] + "  ";
            }
            object[] dialogNames = new object[] { allYears };
            var result = ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00473", dialogNames);
            if (result == MessageResult.Cancel)
            {
                return -1;
            }
            if (result == MessageResult.Yes)
            {
                nextAction = 1;
            }
        }
        return nextAction;
    }

    private void ShowError(int errornumber)
    {
        string messageText = PeriodHelper.GetMsgId(errornumber);
        EasyMessageShow(messageText);
    }
}
