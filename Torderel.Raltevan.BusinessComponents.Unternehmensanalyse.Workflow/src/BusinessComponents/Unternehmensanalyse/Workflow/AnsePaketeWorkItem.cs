using System; 
using System.Collections.Generic;
using System.Windows.Forms; 
using Torderel.CC.Interfaces;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.Windows.Forms;

using Torderel.Framework.Windows.Controls;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics; 
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Menus;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WindowsUI;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.SystemComponents.Report.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Supplies preview charts to the package manager through the ChartPreparation event.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnsePaketeWorkItem")]
    [ActionContext("WorkItem")]
    public class AnsePaketeWorkItem : RaltevanWorkItemBase
    {
        private IChartFxVorschauService chartFxVorschauService = null;

        private IAllReportInitsService allReportInitsService = null;

        private IAuswSteInfo auswSteInfo = null;

        [InjectionConstructor]
        public AnsePaketeWorkItem([ServiceDependency] IAllReportInitsService allReportInits,
                                  [ServiceDependency] IChartFxVorschauService chartFxVorschau)
        {
            chartFxVorschauService = chartFxVorschau;
            allReportInitsService = allReportInits;
            // The guards run after the assignments but test the stored fields, so a null service
            // still throws during construction.
            Guard.ArgumentNotNull(this.allReportInitsService, "allReportInitsService");
            Guard.ArgumentNotNull(this.chartFxVorschauService, "chartFxVorschauService");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                this.chartFxVorschauService = null;
                this.allReportInitsService = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunAnsePakete();
        }


        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AnsePaketeWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private static void RunAnsePakete()
        {
            Tracer.Information(TraceCategories.Default, "AnsePaketeWorkItem: RunAnsePakete");
        }

        [EventSubscription("Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.ChartPreparation")]
        public void ChartPreparation(object sender, EventArgs e)
        {
            ChartEventArgs myE = e as ChartEventArgs;

            if (myE == null)
            {
                return;
            }

            // Without charts or a report item there is nothing to fill. These cases leave Charts
            // as they were.
            if (myE.Charts == null || myE.ReportItem == null)
            {
                return;
            }

            // From here on, Charts is cleared before any service lookup. A failed lookup therefore
            // leaves an empty dictionary, not stale charts from an earlier report.
            myE.Charts.Clear();

            if (this.chartFxVorschauService == null || this.allReportInitsService == null)
            {
                return;
            }


            // The file infos are loaded once and cached. A null result is not cached, so the load
            // is tried again on the next event.
            if (this.auswSteInfo == null)
            {
                RaltevanServiceResultValueBase<IAuswSteInfo> auswSteInfoResult = this.allReportInitsService.GetFileInfos(AuswFilesReadOptions.All, AuswertungenFileFilter.NoFilter);
                if (auswSteInfoResult != null)
                {
                    if (auswSteInfoResult.Value != null)
                    {
                        this.auswSteInfo = auswSteInfoResult.Value;
                    }
                }
            }

            if (this.auswSteInfo != null)
            {

                string auswSteId = myE.ReportItem.ReportId; // im paketmanager wird als id die auswsteNr-vakatsnummer weiter gegeben, nur für anzeige in paketmanager !!!

                int auswertungsId;
                // ReportId holds a numeric id only when it parses as int. Any other id produces no
                // charts.
                if (int.TryParse(auswSteId, out auswertungsId) && auswSteInfo.AuswSteContentVerwaltung!=null)
                {
                    int myAuswSteNummer = auswSteInfo.AuswSteContentVerwaltung.FindAuswerteNummer(auswertungsId);

                    if(auswSteInfo.DictAuswGrafikInfos.ContainsKey(myAuswSteNummer))
                    {
                        IAuswGrafikInfos myAuswertungsGrafikInfo = auswSteInfo.DictAuswGrafikInfos[myAuswSteNummer];
                        if (myAuswertungsGrafikInfo != null)
                        {
                            // The number of years comes from the category of the evaluation and is
                            // passed on to the chart service.
                            int countOfYears = auswSteInfo.AuswertungsHelper.MatchKategorieToCountOfYears(myAuswSteNummer);
                            RaltevanServiceResultValueBase<Dictionary<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings>> myChartsResult = this.chartFxVorschauService.GetChartsForAuswertung(myAuswertungsGrafikInfo, countOfYears);

                            if (myChartsResult != null)
                            {
                                if (myChartsResult.Value != null)
                                {
                                    foreach (KeyValuePair<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings> pair in myChartsResult.Value)
                                    {
                                        myE.Charts.Add(pair.Key, pair.Value);
                                    }
                                }
                            }
                        }    
                    }
                }
            }
        }
    }
}
