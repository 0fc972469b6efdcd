using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;

namespace Torderel.Raltevan.SystemComponents.CockPit
{
    /// <summary>
    /// The cockpit itself, run by the analysis' cockpit work item: it shows the KPIs of its data sources (State
    /// "...RefSysValuesStateConstant") in the workspace it is given (State "...CockpitCallerWorkSpaceKeyStateConstant")
    /// and writes them as a Word document when the analysis asks for it (topic "...AnseCockPitToWord.Event": mode "2",
    /// template index, target file).
    /// </summary>
    [WorkItem("Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitWorkItem")]
    public class AnseCockPitWorkItem : RaltevanWorkItemBase
    {
        private const string WorkspaceState = "Torderel.Raltevan.SystemComponents.CockPit.CockpitCallerWorkSpaceKeyStateConstant";
        private const string RefSysValuesState = "Torderel.Raltevan.SystemComponents.CockPit.RefSysValuesStateConstant";
        private const string StartUpSettingState = "Torderel.Raltevan.SystemComponents.CockPit.CockpitStartUpSettingStateConstant";

        private CockpitDataSources sources;
        private CockpitView view;

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            var workspace = State[WorkspaceState] as IWorkspace;
            this.sources = State[RefSysValuesState] as CockpitDataSources;
            if (workspace == null || this.sources == null)
            {
                Terminate();
                return;
            }

            this.view = new CockpitView();
            this.view.ShowValues(this.sources);
            workspace.Show(this.view);
        }

        /// <summary>Writes the cockpit's KPIs into the Word document named in the transfer data.</summary>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitToWord.Event")]
        public void CockpitNachWord(object sender, DataEventArgs<IList<string>> transfer)
        {
            if (this.sources == null || transfer?.Data == null || transfer.Data.Count < 3 || transfer.Data[0] != "2" || string.IsNullOrEmpty(transfer.Data[2]))
            {
                return;
            }

            List<CockpitWJData> years = this.sources.DictOfWJData.Values.ToList();
            using (WordprocessingDocument document = WordprocessingDocument.Create(transfer.Data[2], WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = document.AddMainDocumentPart();
                var body = new Body();
                body.Append(Paragraph("Analysecockpit", true));
                var table = new Table(new TableProperties(new TableBorders(
                    new TopBorder { Val = BorderValues.Single, Size = 4 },
                    new BottomBorder { Val = BorderValues.Single, Size = 4 },
                    new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 },
                    new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 })));
                table.Append(Row(new[] { "Kennzahl" }.Concat(years.Select(CockpitView.Heading))));
                foreach (string name in years.SelectMany(year => year.Kennzahlen.Select(pair => pair.Key)).Distinct())
                {
                    table.Append(Row(new[] { name }.Concat(years.Select(year => CockpitView.Format(year.Kennzahlen.FirstOrDefault(pair => pair.Key == name).Value)))));
                }

                body.Append(table);
                main.Document = new Document(body);
                main.Document.Save();
            }
        }

        private static Paragraph Paragraph(string text, bool bold)
        {
            var run = new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
            if (bold)
            {
                run.PrependChild(new RunProperties(new Bold()));
            }

            return new Paragraph(run);
        }

        private static TableRow Row(IEnumerable<string> cells)
        {
            return new TableRow(cells.Select(cell => new TableCell(Paragraph(cell, false))));
        }
    }

    /// <summary>The cockpit's table: one row a KPI, one column a fiscal year.</summary>
    [SmartPart("Torderel.Raltevan.SystemComponents.CockPit.CockpitView")]
    public class CockpitView : UserControl
    {
        private static readonly CultureInfo ValueCulture = CultureInfo.GetCultureInfo("de-DE");
        private readonly DataGridView gridKennzahlen;

        public CockpitView()
        {
            Name = "CockpitView";
            gridKennzahlen = new DataGridView { Name = "gridKennzahlen", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            Controls.Add(gridKennzahlen);
        }

        public static string Heading(CockpitWJData year)
        {
            return string.IsNullOrEmpty(year.Bezeichnung) ? year.DateFrom + " - " + year.DateTo : year.Bezeichnung;
        }

        public static string Format(decimal? value)
        {
            return value.HasValue ? value.Value.ToString("N2", ValueCulture) : "-";
        }

        public void ShowValues(CockpitDataSources sources)
        {
            List<CockpitWJData> years = sources.DictOfWJData.Values.ToList();
            gridKennzahlen.Columns.Clear();
            gridKennzahlen.Columns.Add("Kennzahl", "Kennzahl");
            foreach (CockpitWJData year in years)
            {
                gridKennzahlen.Columns.Add("WJ" + year.DateFrom, Heading(year));
            }

            foreach (string name in years.SelectMany(year => year.Kennzahlen.Select(pair => pair.Key)).Distinct())
            {
                gridKennzahlen.Rows.Add(new object[] { name }.Concat(years.Select(year => (object)Format(year.Kennzahlen.FirstOrDefault(pair => pair.Key == name).Value))).ToArray());
            }
        }
    }
}
