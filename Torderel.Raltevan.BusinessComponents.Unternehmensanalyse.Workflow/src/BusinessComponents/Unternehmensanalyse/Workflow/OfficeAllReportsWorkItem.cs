using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroParts.ItemSelector;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateManagement;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.SystemComponents.Report.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Work item behind the office export dialog: the user picks up to MaxAnzAusw reports in an
    /// item selector and, when the caller is the report list, which charts of each report go into
    /// the document.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OfficeAllReportsWorkItem"), ActionContext("WorkItem")]
    public class OfficeAllReportsWorkItem : AnseBaseWorkItem
    {
        #region members

        /// <summary>
        /// Upper bound on chosen reports; it caps the item selector's target list and is checked
        /// again before the result is handed back.
        /// </summary>
        private const int MaxAnzAusw = 90;

        private IWorkspace workspace = null;
        private ISmartPart officeAllReportsSmartPart = null;

        /// <summary>
        /// Caller code read from the dialog settings; -1 until RunOfficeAllReports has read them,
        /// which matches no caller and so leaves the target-list handlers unregistered.
        /// </summary>
        private int aufrufer = -1;

        private IItemSelectorWorkItem itemSelectorWorkItem = null;

        private IAllReportInitsService allReportInitsService = null;
        private IOfficeDlgTempService officeDlgTempService = null;
        private IChartFxVorschauService chartFxVorschauService = null;

        private IAuswSteInfo auswSteInfo = null;

        #endregion

        #region constructor

        [InjectionConstructor]
        public OfficeAllReportsWorkItem([ServiceDependency] IAllReportInitsService allReportInits,
            [ServiceDependency] IOfficeDlgTempService officeDlgTemp,
            [ServiceDependency] IChartFxVorschauService chartFxVorschau)
        {
            this.allReportInitsService = allReportInits;
            this.officeDlgTempService = officeDlgTemp;
            this.chartFxVorschauService = chartFxVorschau;
            // The fields are assigned before the guards run, so a failed guard still throws from
            // the constructor and the instance is never used.
            Guard.ArgumentNotNull(this.allReportInitsService, "allReportInits");
            Guard.ArgumentNotNull(this.officeDlgTempService, "officeDlgTemp");
            Guard.ArgumentNotNull(this.chartFxVorschauService, "chartFxVorschau");
        }

        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if( disposing && !this.IsDisposed )
            {
                this.officeAllReportsSmartPart = null;
                this.allReportInitsService = null;
                this.officeDlgTempService = null;
                this.chartFxVorschauService = null;
                // Both collections are readonly and only emptied here; the chart tree was also
                // handed to State as the same instance.
                this.collectionParent.Clear();
                this.collectionTempGrafikChecks.Clear();

                this.officeAllReportsSmartPart = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region workflow

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunOfficeAllReports();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "OfficeAllReportsWorkItem: OnTerminated");

            // Only a selector that is a WorkItem is terminated; the handlers are detached before
            // termination so no later collection event reaches this disposed work item.
            WorkItem workItem = this.itemSelectorWorkItem as WorkItem;
            if (workItem != null)
            {
                // Handlers were attached only for the report-list caller, so they are detached
                // under the matching condition; AufrufAuswertungen is compared here as the literal
                // 0.
                if (this.aufrufer == 0)
                {
                    this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemAdded -= new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemAdded);
                    this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemMoved -= new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemMoved);
                    this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemRemoved -= new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemRemoved);
                    this.itemSelectorWorkItem.DataItem.TargetChange -= new EventHandler<ItemSelectorCollectionChangeEventArgs>(DataItemTargetChange);
                }

                workItem.Terminate();
            }

            base.OnTerminated();
        }

        private void RunOfficeAllReports()
        {
            Tracer.Information(TraceCategories.Default, "OfficeAllReportsWorkItem: RunOfficeAllReports");

            // Without a workspace nothing is built and the selector is never created, so
            // OnTerminated finds no selector to clean up.
            this.workspace = this.CreateSdiWorkspace();
            if( this.workspace == null )
            {
                return;
            }

            string targetHeadline = "Gewählte Auswertungen";

            string text = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ChoosedAuswHeadline_Text", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            if( !String.IsNullOrEmpty(text) )
            {
                targetHeadline = text;
            }

            if( this.officeDlgTempService != null )
            {
                var temp = this.officeDlgTempService.GetOfficeDlgEinstellungen();
                if( temp != null && temp.Value != null )
                {
                    // Must be set before InitItemSelectorWorkItem, which chooses read options,
                    // file filter and handler registration from it.
                    this.aufrufer = temp.Value.AufrufBertExcel;

                    // Headline priority: a non-empty value from the dialog settings beats the
                    // resource text, which beats the built-in default.
                    if( !string.IsNullOrEmpty(temp.Value.TargetHeadline) )
                    {
                        targetHeadline = temp.Value.TargetHeadline;
                    }

                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeDlgAppearence"] = temp.Value;
                }
            }

            this.InitItemSelectorWorkItem(targetHeadline);

            // create smart part
            officeAllReportsSmartPart = this.SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeAllReports2SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeAllReports2SmartPart",
                this);

            // register smart part to workspace
            this.RegisterTerminatingResponsibleItems( this.workspace, officeAllReportsSmartPart );

             // The selector is run only after the smart part exists, so its workspace is present
             // when the selector shows in it.
             if( this.itemSelectorWorkItem != null )
            {
                this.itemSelectorWorkItem.Run(this.Workspaces.Get("Torderel_Raltevan_Anse_ItemSelectorWorkspace"),
                                              ItemSelectorOptions.DisableMicroview | ItemSelectorOptions.DisableMenu | ItemSelectorOptions.DisableColumnHeaders | ItemSelectorOptions.DisableToolbar,
                                              "Torderel.Framework.MicroParts.ItemSelector.ItemSelectorHorizontalTreeSmartPart");
            }

            this.workspace.Show(this.officeAllReportsSmartPart);
        }

        private void InitItemSelectorWorkItem(string targetHeadline)
        {
            this.auswSteInfo = null;

            IWorkItemManager workItemManager = this.Services.Get<IWorkItemManager>();
            this.itemSelectorWorkItem = (workItemManager != null ? workItemManager.GetWorkItem(this, typeof(IItemSelectorWorkItem)) : null) as IItemSelectorWorkItem;

            if( this.itemSelectorWorkItem != null && this.allReportInitsService != null )
            {
                // The report-list caller reads files without chart info; all other callers also
                // keep chart info but exclude macros in the file read.
                AuswFilesReadOptions readOptions = this.aufrufer == (int)OfficeDlgAppearenceOptions.AufrufAuswertungen
                                                 ? AuswFilesReadOptions.WithoutChartFxInfos | AuswFilesReadOptions.WithoutMakros
                                                 : AuswFilesReadOptions.WithoutMakros;

                AuswertungenFileFilter fileTypeFilter = this.aufrufer == (int)OfficeDlgAppearenceOptions.AufrufAuswertungen
                                                      ? AuswertungenFileFilter.WithoutMakros
                                                      : AuswertungenFileFilter.WithMakros;

                var auswInfos = this.allReportInitsService.GetFileInfos(readOptions, fileTypeFilter);
                if( auswInfos != null && auswInfos.Value != null )
                {
                    this.auswSteInfo = auswInfos.Value;

                    this.itemSelectorWorkItem.DataItem.SearchText = "";
                    // The selector enforces the 90-item limit while picking;
                    // OnChoosedOfficeReports checks the count again.
                    this.itemSelectorWorkItem.DataItem.MaximumNumberOfTargetItems = MaxAnzAusw;
                    this.itemSelectorWorkItem.DataItem.RatioOfPanels = 0.5;

                    // Chart selection is offered only for the report-list caller, so only then
                    // does the tree follow changes to the target list.
                    if ( this.aufrufer == (int)OfficeDlgAppearenceOptions.AufrufAuswertungen )
                    {
                        this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemAdded += new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemAdded);
                        this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemMoved += new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemMoved);
                        this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.ItemRemoved += new EventHandler<CollectionItemChangedEventArgs>(TargetItemsItemRemoved);
                        this.itemSelectorWorkItem.DataItem.TargetChange += new EventHandler<ItemSelectorCollectionChangeEventArgs>(DataItemTargetChange);
                    }

                    this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.AddColumn(null, "Presentation.Text", targetHeadline, false);

                    HierarchicalCollection sourceItems = this.itemSelectorWorkItem.DataItem.DataProvider.SourceItems;
                    foreach( HierarchicalCollectionItem item in this.auswSteInfo.AuswerteTreeParent )
                    {
                        sourceItems.Add(item);
                    }

                    // The chart tree is published by reference; later Clear and rebuild calls
                    // change what the smart part sees without setting State again.
                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeDlgGrafiken"] = this.collectionParent;
                }
            }
        }

        /// <summary>
        /// Vetoes adding a report whose ReportId is already in the target list, so each report
        /// appears at most once. Other change types, null items and non-IAuswData items pass
        /// through.
        /// </summary>
        private void DataItemTargetChange(object sender, ItemSelectorCollectionChangeEventArgs e)
        {
            if( e == null || e.ChangeType != ItemSelectorTargetChangeType.Add || e.Item == null )
            {
                return;
            }

            IAuswData dataObj = e.Item.Data as IAuswData;
            if( dataObj != null )
            {
                if( this.ExistsAuswertungInTarget(dataObj.ReportId) )
                {
                    e.Veto = true;
                }
            }
        }

        private void TargetItemsItemAdded(object sender, CollectionItemChangedEventArgs e)
        {
            this.UpDateGrafikDatas();
        }

        private void TargetItemsItemMoved(object sender, CollectionItemChangedEventArgs e)
        {
            this.UpDateGrafikDatas();
        }

        private void TargetItemsItemRemoved(object sender, CollectionItemChangedEventArgs e)
        {
            this.UpDateGrafikDatas();
        }
 
        #endregion

        #region ctrl methods

        /// <summary>
        /// Builds one "ReportId;chart mask;Title" entry per chosen report, in target order, and
        /// returns them to the caller. With an empty target list message 00003 is shown; with
        /// missing settings or more than MaxAnzAusw entries, 00001.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChoosedOfficeReports")]
        public void OnChoosedOfficeReports()
        {
            string hinWeis = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00003";
            if( this.itemSelectorWorkItem.ControlData.TargetHasItems )
            {
                IOfficeDlgTempParams tempParams = this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeDlgAppearence"] as IOfficeDlgTempParams;
                if( tempParams != null )
                {
                    // The list is reused when present so the caller's existing reference sees the
                    // new entries.
                    if( tempParams.ListAuswertungen != null )
                    {
                        tempParams.ListAuswertungen.Clear();
                    }
                    else
                    {
                        tempParams.ListAuswertungen = new List<string>();
                    }

                    foreach( string strEntry in this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.Select(item => item.Data).OfType<IAuswData>().Select(dataObj => dataObj.ReportId + ";" +
                                                                                                                                                              this.GetGrafikAnHakString(dataObj.ReportId) + ";" +
                                                                                                                                                              dataObj.Title) )
                    {
                        tempParams.ListAuswertungen.Add(strEntry);
                    }

                    if(tempParams.ListAuswertungen.Count <= MaxAnzAusw)
                    {
                        this.officeDlgTempService.ResultsToWin(tempParams);
                        this.workspace.Close(this.officeAllReportsSmartPart);
                        return;
                    }

                    hinWeis = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00001";
                }
            }

            this.EasyMessageShow(hinWeis, null, "");
        }

        /// <summary>
        /// Packs the checked charts of one report into a bit mask, zero-padded to three digits.
        /// Example: charts 0 and 2 checked gives 1|4 = 5, written "005"; all four give 15, "015".
        /// Indexes above 3 are ignored; a report without a chart tree entry gives "000".
        /// </summary>
        private string GetGrafikAnHakString(int auswertenummer)
        {
            foreach( HierarchicalCollectionItem item in this.collectionParent )
            {
                ITreeChartData dataObj = item.Data as ITreeChartData;
                if( dataObj != null && item.Children != null && dataObj.AuswerteNummer == auswertenummer )
                {
                    int ergByte = 0;
                    foreach( HierarchicalCollectionItem child in item.Children.Where(child => child != null && child.CheckedState == HierarchicalCollectionItem.CheckState.Checked) )
                    {
                        dataObj = child.Data as ITreeChartData;
                        if( dataObj != null )
                        {
                            switch( dataObj.GrafikIndex )
                            {
                                case 0:
                                    ergByte |= 0x00001;
                                    break;
                                case 1:
                                    ergByte |= 0x00002;
                                    break;
                                case 2:
                                    ergByte |= 0x00004;
                                    break;
                                case 3:
                                    ergByte |= 0x00008;
                                    break;
                            }
                        }
                    }
                    // Only the first tree entry with a matching report number is used.
                    return ergByte.ToString("D3", System.Globalization.CultureInfo.CurrentCulture);
                }
            }

            return "000";
        }

        /// <summary>
        /// Rebuilds the chart tree from the current target list on every add, move or remove.
        /// Checked entries are saved first so CreateNewGrafikTreeEntry can restore ticks for
        /// reports still chosen, and the saved copy is dropped afterwards.
        /// </summary>
        private void UpDateGrafikDatas()
        {
            if( this.aufrufer == (int)OfficeDlgAppearenceOptions.AufrufAuswertungen )
            {
                if( this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems.Count > 0 )
                {
                    // Must run before Clear, since it reads the old tree.
                    this.CopyOnlyCheckedTreeItems();
                    this.collectionParent.Clear();

                    foreach( HierarchicalCollectionItem item in this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems )
                    {
                        IAuswData auswData = item.Data as IAuswData;
                        if( auswData != null && this.auswSteInfo != null && this.auswSteInfo.DictAuswGrafikInfos != null && this.auswSteInfo.DictAuswGrafikInfos.ContainsKey(auswData.ReportId) )
                        {
                            IAuswGrafikInfos grafikInfos = this.auswSteInfo.DictAuswGrafikInfos[auswData.ReportId];
                            if( grafikInfos != null && grafikInfos.Grafiken.Count > 0 && this.chartFxVorschauService != null )
                            {
                                // The number of years per report category decides which charts the
                                // preview service offers.
                                int cntYears = this.auswSteInfo.AuswertungsHelper.MatchKategorieToCountOfYears(auswData.ReportId);

                                var chartProps = this.chartFxVorschauService.GetChartsForAuswertung(grafikInfos, cntYears);
                                if( chartProps != null && chartProps.Value != null )
                                {
                                    this.chartFxVorschauService.CreateNewGrafikTreeEntry(this.collectionParent, this.collectionTempGrafikChecks, auswData, chartProps.Value);
                                }
                            }
                        }
                    }

                    this.collectionTempGrafikChecks.Clear();
                    this.SelectFirstItem();
                }
                else
                {
                    this.collectionParent.Clear();
                }
            }
        }

        /// <summary>
        /// Keeps only report nodes with at least one checked child chart; reports with nothing
        /// checked lose no state worth carrying over.
        /// </summary>
        private void CopyOnlyCheckedTreeItems()
        {
            this.collectionTempGrafikChecks.Clear();

            var selectedItems = from item in this.collectionParent
                                let data = item.Data as ITreeChartData
                                where (data != null) && item.Children != null
                                where item.Children.Any( child => child != null && child.CheckedState == HierarchicalCollectionItem.CheckState.Checked)
                                select item;

            foreach( HierarchicalCollectionItem selectedItem in selectedItems )
            {
                this.collectionTempGrafikChecks.Add(selectedItem);
            }
        }

        /// <summary>
        /// Selects the first report so the chart panel shows content after a rebuild; an empty tree
        /// is left as is.
        /// </summary>
        private void SelectFirstItem()
        {
            if( !this.collectionParent.Any() )
            {
                return;
            }

            HierarchicalCollectionItem firstItem = this.collectionParent[0];
            if( firstItem != null )
            {
                firstItem.Selected = true;
            }
        }

        private bool ExistsAuswertungInTarget(int auswNr)
        {
            var allAuswertungs = from t in this.itemSelectorWorkItem.DataItem.DataProvider.TargetItems
                                 let item = t.Data as IAuswData
                                 where item != null && item.ReportId == auswNr
                                 select item;

            return allAuswertungs.Any();
        }

        #endregion

        private readonly HierarchicalCollection collectionParent = new HierarchicalCollection();
        private readonly HierarchicalCollection collectionTempGrafikChecks = new HierarchicalCollection();
    }
}
