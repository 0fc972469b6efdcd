using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Collections;
using Torderel.Framework.PresentationModel.Commands;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Security;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.SystemComponents.Report.Interface;
using Torderel.Raltevan.Windows.Forms;
using Torderel.Framework.Diagnostics;
using System.IO;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Work item that shows one comparison result tab and routes it to print, Word, PDF or document
    /// management; the output actions are enabled only for tab numbers 1300 and 1600 and only when
    /// the user lacks the role checked in NukoAusgebenCheck.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ErfolgZeitTabWorkItem")]
    [ActionContext("WorkItem")]
    public class ErfolgZeitTabWorkItem : AnseBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart extendedTabSmartPart;

        public IErfolgZeitvergleichData ResultData { get; set; }
        public IErfolgZeitvergleichGrid GridInfos { get; set; }
        public IErfolgZeitvergleichTab TabenInfos { get; set; }

        public int? TabenNummer { get; set; }
        public string InstanceKey { get; set; }
        public bool IsIndividuell { get; set; }

        /// <summary>
        /// True when output is blocked for the current user; set once per run by NukoAusgebenCheck
        /// and read by every action status handler.
        /// </summary>
        private bool nukoausgebenactiv;
        private readonly ISecurityManager securityManager;

        public bool IsOpen { get; set; }


        [InjectionConstructor]
        public ErfolgZeitTabWorkItem([ServiceDependency] ISecurityManager secureman)
        {
            securityManager = secureman;
        }

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichTabWorkItemClose")]
        public event EventHandler<DataEventArgs<string>> OnWorkItemTerminate;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!IsDisposed)
                {
                    ResultData = null;
                    GridInfos = null;
                    TabenInfos = null;
                    workspace = null;
                    extendedTabSmartPart = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunExtendedTabSmartPart();
        }

        protected override void OnTerminatingResponsibleSmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            // Only the closing of this work item's own tab smart part publishes the close event
            // with InstanceKey and terminates; closings of other smart parts in the workspace are
            // ignored.
            if (extendedTabSmartPart?.PlatformObject == e?.SmartPart)
            {
                OnWorkItemTerminate?.Invoke(this, new DataEventArgs<string>(InstanceKey));
                base.OnTerminatingResponsibleSmartPartClosing(sender, e);
            }
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ErfolgZeitTabWorkItem: OnTerminated");

            base.OnTerminated();
        }

        #region ist in Anse seit DevAdr.Raltevan.AnalyseD2021.2022.R1XS

        private void RunExtendedTabSmartPart()
        {
            // Evaluated before the IsOpen branch, so a re-show also refreshes the output right.
            nukoausgebenactiv = NukoAusgebenCheck();

            Tracer.Information(TraceCategories.Default, "ErfolgZeitTabWorkItem: Run");

            // First run fills State and creates the smart part; later runs only bring the existing
            // smart part to front, which relies on workspace and extendedTabSmartPart set by an
            // earlier run.
            if (IsOpen == false)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichAktuelleTabenNummer"] = TabenNummer;
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichData"] = ResultData;
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichGridDesignData"] = GridInfos;
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichTabenDesignData"] = TabenInfos;
                // Tabs 1300 and 1600 carry a chart: grafic settings are loaded from
                // ResultData.GrafikInfoFilename when the file exists, and listSettings is set so
                // the output uses the tab's selected sub-tab.
                if (TabenNummer == 1300 || TabenNummer == 1600)
                {
                    var chartFxReadService = Services.Get<IChartFxReadService>();
                    // ResultData must be non-null here, or reading GrafikInfoFilename throws.
                    if (chartFxReadService != null && File.Exists(ResultData.GrafikInfoFilename))
                    {
                        var chartFxSettings = chartFxReadService.GetXmlFileSettings(ResultData.GrafikInfoFilename);
                        if (chartFxSettings != null)
                        {
                            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvergleichGrafikSettings"] = chartFxSettings;
                        }
                    }

                    // A first element of 1 makes WordPdfPrintDokorg look up the selected sub-tab
                    // number; for all other tabs listSettings stays null and the sub-tab number
                    // sent is 0.
                    listSettings = new List<int> { 1 };
                }

                workspace = Workspaces.Get(DefaultWorkspaceKey);
                if (workspace == null)
                {
                    throw new KeyNotFoundException("DefaultWorkspaceKeyNotExists");
                }

                extendedTabSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitTabSmartPart",
                    "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitTabSmartPart",
                    this);

                // Registered before Show so that closing this smart part routes through
                // OnTerminatingResponsibleSmartPartClosing.
                RegisterTerminatingResponsibleItems(workspace, extendedTabSmartPart);
                workspace.Show(extendedTabSmartPart);

                if (TabenNummer == 1300 || TabenNummer == 1600)
                {
                    var helpExplorerWorkItem = WorkItemManager.GetWorkItem<IHelpExplorerWorkItem>(this);
                    helpExplorerWorkItem?.CreateToolWindow(extendedTabSmartPart);

                    var propExplorerWorkItem = WorkItemManager.GetWorkItem<IPropertyExplorerWorkItem>(this);
                    if (propExplorerWorkItem != null)
                    {
                        State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvglPropertySettings"] = listSettings;
                        propExplorerWorkItem.CreateToolWindow(extendedTabSmartPart, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitvglPropSmartPart");
                    }
                }
            }
            else
            {
                workspace.Show(extendedTabSmartPart);
            }
        }

        /// <summary>
        /// Returns true when output must be blocked: the principal is extended with the W0000002
        /// authorization entries, then blocking applies when the role W0000002#0201 is missing.
        /// Without a security manager or a NukoPrincipal output stays allowed.
        /// </summary>
        private bool NukoAusgebenCheck()
        {
            if (securityManager != null)
            {
                securityManager.ExtendPrincipal("W0000002", "1.0", "1.0", AuthorizationEntryScope.All);

                if (Thread.CurrentPrincipal is NukoPrincipal principal)
                {
                    return !principal.IsInRole("W0000002#0201");
                }
            }

            return false;
        }


        private IList<int> listSettings;

        [ActionTarget("Torderel.Raltevan.Common.Drucken")]
        public void PrintTheTabs()
        {
            WordPdfPrintDokorg(1);
        }

        [ActionTarget("Torderel.Raltevan.Common.Weitergeben")]
        public void TabsToWord()
        {
            WordPdfPrintDokorg(2);
        }

        [ActionTarget("Torderel.Raltevan.Common.Exportieren")]
        public void TabsToPdf()
        {
            // A cancelled file dialog ends the export before any output is started.
            var pdf = GetPdfNameFromFileDialog(out var cancel);

            if (cancel)
            {
                return;
            }

            WordPdfPrintDokorg(3, pdf);
        }
        
        [ActionTarget("Torderel.Raltevan.Common.Dokumentenverwaltung")]
        public void TabsToDokOrgPdf()
        {
            WordPdfPrintDokorg(4);
        }

        /// <summary>
        /// Guards against re-entry while an output run is active, for example a second click during
        /// a long Word or PDF export.
        /// </summary>
        private bool isWordPdfDruckDmsInAction;

        private void SetStatusForWordPrintPdfDokorg(CommandStatusQueryResult status)
        {
            if (status == null)
            {
                return;
            }

            // Commands stay visible but are executable only for tabs 1300 or 1600 when output is
            // not blocked.
            status.Executable = nukoausgebenactiv == false && (TabenNummer == 1300 || TabenNummer == 1600);
            status.Visible = true;
        }

        /// <summary>
        /// forwhat selects the target: 1 print, 2 Word, 3 PDF to pdffilenname, 4 document
        /// management. Without a TabenNummer or the business data service nothing is sent.
        /// </summary>
        private void WordPdfPrintDokorg(int forwhat, string pdffilenname = "")
        {
            if (isWordPdfDruckDmsInAction)
            {
                return;
            }

            isWordPdfDruckDmsInAction = true;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var svcBusinessData = Services.Get<IErfolgZeitvergleichBusinessDataService>();

                if (svcBusinessData != null)
                {
                    if (TabenNummer.HasValue)
                    {
                        int aktive = 0;
                        // Example: listSettings {1} and TabenNummer 1300 send the
                        // SelectedTabNummer of the tab whose Nummer is 1300; if no tab matches, 0
                        // is sent.
                        if (listSettings != null && listSettings.Count > 0 && listSettings[0] == 1)
                        {
                            foreach (var tab in TabenInfos.Tabs)
                            {
                                if (tab.Nummer == TabenNummer.Value)
                                {
                                    aktive = tab.SelectedTabNummer;
                                    break;
                                }
                            }
                        }

                        svcBusinessData.ToWordPdfPrintDokorg(forwhat, aktive, TabenNummer.Value, pdffilenname, IsIndividuell);
                    }
                }
            }
            catch (Exception)
            {
                isWordPdfDruckDmsInAction = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            isWordPdfDruckDmsInAction = false;
        }

        [ActionStatus("Torderel.Raltevan.Common.Drucken")]
        public void PrintTheTabsStatus(CommandStatusQueryResult status)
        {
            SetStatusForWordPrintPdfDokorg(status);
        }

        [ActionStatus("Torderel.Raltevan.Common.Weitergeben")]
        public void TabsToWordStatus(CommandStatusQueryResult status)
        {
            SetStatusForWordPrintPdfDokorg(status);
        }

        [ActionStatus("Torderel.Raltevan.Common.Exportieren")]
        public void TabsToPdfStatus(CommandStatusQueryResult status)
        {
            SetStatusForWordPrintPdfDokorg(status);
        }

        [ActionStatus("Torderel.Raltevan.Common.Dokumentenverwaltung")]
        public void TabsToDokOrgPdfStatus(CommandStatusQueryResult status)
        {
            SetStatusForWordPrintPdfDokorg(status);
        }

        [EventSubscription("Torderel.Raltevan.ApplicationComponents.Anse.CloseErfolgZeitvergleichViews")]
        public void CloseAllTabViews(object sender, EventArgs e)
        {
            if (extendedTabSmartPart != null)
            {
                workspace?.Close(extendedTabSmartPart);
            }
        }

        #endregion 
    }
}
