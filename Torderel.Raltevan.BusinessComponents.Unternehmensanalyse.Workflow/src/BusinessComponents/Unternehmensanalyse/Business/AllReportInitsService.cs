using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.SystemComponents.Report.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The evaluations the office documents can hold: the chapters of the analysis' reports
    /// (<see cref="AnseReportWriter.Chapters"/>; report id = evaluation number = the chapter's position, from 1) in the
    /// folder "Unternehmensanalyse" of the tree, each with its charts ("title" over the periods; a chart of the
    /// development needs two years). None of them is a macro, so the macro options and filters leave all in; without
    /// the charts' infos (WithoutChartFxInfos) the evaluations still name their charts, the preview settings are made
    /// by <see cref="IChartFxVorschauService"/>.
    /// </summary>
    [Service(typeof(IAllReportInitsService))]
    public class AllReportInitsService : IAllReportInitsService
    {
        /// <summary>The charts of each evaluation: title and the years it needs at least.</summary>
        internal static readonly Dictionary<string, Tuple<string, int>[]> Charts = new Dictionary<string, Tuple<string, int>[]>
        {
            { AnseReportWriter.ChapterErtragslage, new[] { Tuple.Create("Umsatzerlöse", 1), Tuple.Create("Aufwandsstruktur", 1), Tuple.Create("Entwicklung des Betriebsergebnisses", 2) } },
            { AnseReportWriter.ChapterKennzahlen, new[] { Tuple.Create("Rohertragsquote", 1), Tuple.Create("Entwicklung der Umsatzrendite", 2) } },
            { AnseReportWriter.ChapterZeitraeume, new Tuple<string, int>[0] },
        };

        public RaltevanServiceResultValueBase<IAuswSteInfo> GetFileInfos(AuswFilesReadOptions readOptions, AuswertungenFileFilter fileFilter)
        {
            var info = new AuswSteInfo { AuswerteTreeParent = new HierarchicalCollection(), DictAuswGrafikInfos = new Dictionary<int, IAuswGrafikInfos>() };
            var folder = new HierarchicalCollectionItem(info.AuswerteTreeParent) { IsFolder = true, Data = "Unternehmensanalyse" };
            info.AuswerteTreeParent.Add(folder);
            for (int i = 0; i < AnseReportWriter.Chapters.Length; i++)
            {
                string chapter = AnseReportWriter.Chapters[i];
                folder.Children.Add(new HierarchicalCollectionItem(folder.Children) { Data = new AuswData { ReportId = i + 1, Title = chapter } });
                info.DictAuswGrafikInfos[i + 1] = new AuswGrafikInfos { Grafiken = Charts[chapter].Select(chart => chart.Item1).ToList() };
            }
            info.AuswSteContentVerwaltung = info;
            info.AuswertungsHelper = info;
            return new RaltevanServiceResultValueBase<IAuswSteInfo>(info);
        }

        public sealed class AuswData : IAuswData
        {
            public int ReportId { get; set; }
            public string Title { get; set; }
            public override string ToString() => Title;
        }

        public sealed class AuswGrafikInfos : IAuswGrafikInfos
        {
            public IList<string> Grafiken { get; set; }
        }

        public sealed class AuswSteInfo : IAuswSteInfo, IAuswSteContentVerwaltung, IAuswertungsHelper
        {
            public IAuswSteContentVerwaltung AuswSteContentVerwaltung { get; set; }
            public IDictionary<int, IAuswGrafikInfos> DictAuswGrafikInfos { get; set; }
            public IAuswertungsHelper AuswertungsHelper { get; set; }
            public HierarchicalCollection AuswerteTreeParent { get; set; }

            public int FindAuswerteNummer(int reportId)
            {
                return DictAuswGrafikInfos != null && DictAuswGrafikInfos.ContainsKey(reportId) ? reportId : -1;
            }

            /// <summary>The evaluations show the stored periods, at most four years.</summary>
            public int MatchKategorieToCountOfYears(int reportId)
            {
                return Math.Min(4, XbrlExportService.StoredPeriods().Count());
            }
        }
    }

    /// <summary>
    /// The charts an evaluation offers: those of its charts the number of years allows (a development needs two), by
    /// their index; in the chart choice tree an evaluation's entry has its charts below it, checked again when they
    /// were checked before the tree was built anew.
    /// </summary>
    [Service(typeof(IChartFxVorschauService))]
    public class ChartFxVorschauService : IChartFxVorschauService
    {
        public RaltevanServiceResultValueBase<Dictionary<int, IChartFxSettings>> GetChartsForAuswertung(IAuswGrafikInfos grafikInfos, int countOfYears)
        {
            var charts = new Dictionary<int, IChartFxSettings>();
            var all = AllReportInitsService.Charts.Values.SelectMany(chart => chart).ToList();
            for (int index = 0; index < (grafikInfos?.Grafiken?.Count ?? 0); index++)
            {
                string title = grafikInfos.Grafiken[index];
                int minYears = all.FirstOrDefault(chart => chart.Item1 == title)?.Item2 ?? 1;
                if (countOfYears >= minYears)
                {
                    charts[index] = new ChartFxSettings { Title = title };
                }
            }
            return new RaltevanServiceResultValueBase<Dictionary<int, IChartFxSettings>>(charts);
        }

        public void CreateNewGrafikTreeEntry(HierarchicalCollection parent, HierarchicalCollection checkedBefore, IAuswData auswData, Dictionary<int, IChartFxSettings> charts)
        {
            if (parent == null || auswData == null || charts == null)
            {
                return;
            }

            HierarchicalCollectionItem before = checkedBefore?.FirstOrDefault(item => (item.Data as ITreeChartData)?.AuswerteNummer == auswData.ReportId);
            var entry = new HierarchicalCollectionItem(parent) { Data = new TreeChartData { AuswerteNummer = auswData.ReportId, GrafikIndex = -1, Text = auswData.Title } };
            parent.Add(entry);
            foreach (KeyValuePair<int, IChartFxSettings> chart in charts.OrderBy(pair => pair.Key))
            {
                bool wasChecked = before?.Children.Any(child => (child.Data as ITreeChartData)?.GrafikIndex == chart.Key && child.CheckedState == HierarchicalCollectionItem.CheckState.Checked) == true;
                entry.Children.Add(new HierarchicalCollectionItem(entry.Children)
                {
                    Data = new TreeChartData { AuswerteNummer = auswData.ReportId, GrafikIndex = chart.Key, Text = chart.Value?.Title },
                    CheckedState = wasChecked ? HierarchicalCollectionItem.CheckState.Checked : HierarchicalCollectionItem.CheckState.Unchecked,
                });
            }
        }

        public sealed class ChartFxSettings : IChartFxSettings
        {
            public string Title { get; set; }
        }

        public sealed class TreeChartData : ITreeChartData
        {
            public int AuswerteNummer { get; set; }
            public int GrafikIndex { get; set; }
            public string Text { get; set; }
            public override string ToString() => Text;
        }
    }
}
