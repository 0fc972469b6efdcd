using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using Torderel.Raltevan.SystemComponents.Report.Interface.Exceptions;
    using Torderel.Unternehmensanalyse.FileConcatenate;
    using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BaseImpl;
    using Torderel.Raltevan.SystemComponents.Report.Interface;
    using Torderel.Raltevan.Windows.Forms.Exceptions;

    /// <summary>
    /// Fragenkatalog-Arbeitsmappe.
    /// </summary>
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// Erstellen einer Tabelle
        /// </summary>
        /// <param name="tableInfo">Eine Instanz von <see cref="ITabsTableInfos"/> mit den TableTab Informationen <paramref name="tableInfo"/>.</param>
        /// <param name="theItem">Eine Instanz von <see cref="IFragenIdHierarchie"/> mit den FrageIdHierarchie Informationen <paramref name="theItem"/>.</param>
        /// <param name="actqualitativsichtweise">Ein Text <paramref name="actqualitativsichtweise"/> der die aktuelle Sichtweise wiedergibt.</param>
        /// <returns>Der Wordprocessing Table. <see cref="Table"/></returns>
        [SuppressMessage("Torderel.CodingGuidelineChecks.Rules.CodingGuideline", "WIN020:AlwaysSpecifyFormatProvider", Justification = "GridColumn & RunProperties")]
        private DocumentFormat.OpenXml.Wordprocessing.Table CreateQualitativTabe(ITabsTableInfos tableInfo, IFragenIdHierarchie theItem, short actqualitativsichtweise)
        {
            // Builds one two-column table per question: the label column comes first and the value
            // column second, and there are fifteen rows in fixed order. Each row pairs a localized
            // label from the resource set with the value for this question.
            DocumentFormat.OpenXml.Wordprocessing.Table table = new DocumentFormat.OpenXml.Wordprocessing.Table();

            TableProperties tableProperties = new TableProperties();
            // The TableLook flags turn off first-row, last-row and column emphasis. They keep
            // horizontal banding and turn off vertical banding, so a table style applied later
            // formats all rows alike.
            tableProperties.Append(new TableLook()
            {
                Val = "04A0",
                FirstRow = false,
                LastRow = false,
                FirstColumn = false,
                LastColumn = false,
                NoHorizontalBand = false,
                NoVerticalBand = true
            });

            // Table properties must be appended before the grid and the rows, because Word expects
            // tblPr, then tblGrid, then tr inside a table element.
            table.Append(tableProperties);

            TableGrid tableGrid = new TableGrid();
            // Grid column widths are written as integer strings in twentieths of a point. The same
            // width constants are passed to every cell below, so the grid and the cells agree.
            tableGrid.Append(new GridColumn() { Width = WidthColumnQualitaticFirst.ToString(System.Globalization.CultureInfo.CurrentCulture) });
            tableGrid.Append(new GridColumn() { Width = WidthColumnQualitaticSecond.ToString(System.Globalization.CultureInfo.CurrentCulture) });
            table.Append(tableGrid);

            // Every row carries the same revision identifiers. They are plain eight-digit hex
            // values that Word uses only for merge tracking, so they do not affect layout.
            TableRow tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string sichtweiseRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeSichtweise", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            // Some labels get a trailing colon and others, such as dimension, area, risk,
            // indicator and question, do not. Keep this as it is unless the report layout changes
            // too.
            TableCell sichtweiseRow = CreateTableCellBodyQualitativ(sichtweiseRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(sichtweiseRow);
            // The perspective arrives as a short code and is turned into display text here.
            sichtweiseRow = CreateTableCellBodyQualitativ(GetSichtweiseText(actqualitativsichtweise), WidthColumnQualitaticSecond);
            tableRow.Append(sichtweiseRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string nummerRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragennumberText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell nummerRow = CreateTableCellBodyQualitativ(nummerRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(nummerRow);
            // The question number is printed exactly as stored in the hierarchy item.
            nummerRow = CreateTableCellBodyQualitativ(theItem.FragenId, WidthColumnQualitaticSecond);
            tableRow.Append(nummerRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string statusRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersStatus", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell statusRow = CreateTableCellBodyQualitativ(statusRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(statusRow);
            var okStatus = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErledigtText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            var offenStatus = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightOffenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            // The status depends only on whether a grade has been given. A null Note shows the
            // open text, and any value, including zero, shows the done text.
            statusRow = CreateTableCellBodyQualitativ(!theItem.Note.HasValue ? offenStatus : okStatus, WidthColumnQualitaticSecond);
            tableRow.Append(statusRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string dimensionRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightDimensionText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell dimensionRow = CreateTableCellBodyQualitativ(dimensionRowName, WidthColumnQualitaticFirst);
            tableRow.Append(dimensionRow);
            // The dimension, area, risk, indicator, question, hypothesis, grading and reference
            // rows all read from tableInfo.QualitativInfos. That object must not be null when this
            // method is called.
            dimensionRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.DimensionText, WidthColumnQualitaticSecond);
            tableRow.Append(dimensionRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string bereichRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseBereich", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell bereichRow = CreateTableCellBodyQualitativ(bereichRowName, WidthColumnQualitaticFirst);
            tableRow.Append(bereichRow);
            bereichRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.BereichText, WidthColumnQualitaticSecond);
            tableRow.Append(bereichRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string riskRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightArtRisikoText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell riskRow = CreateTableCellBodyQualitativ(riskRowName, WidthColumnQualitaticFirst);
            tableRow.Append(riskRow);
            riskRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.RisikoText, WidthColumnQualitaticSecond);
            tableRow.Append(riskRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string indikatorRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightIndikatorText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell indikatorRow = CreateTableCellBodyQualitativ(indikatorRowName, WidthColumnQualitaticFirst);
            tableRow.Append(indikatorRow);
            indikatorRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.IndikatorText, WidthColumnQualitaticSecond);
            tableRow.Append(indikatorRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string frageRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFrageText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell frageRow = CreateTableCellBodyQualitativ(frageRowName, WidthColumnQualitaticFirst);
            tableRow.Append(frageRow);
            frageRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.FrageText, WidthColumnQualitaticSecond);
            tableRow.Append(frageRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string hypotheseRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightHypotheseText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell hypotheseRow = CreateTableCellBodyQualitativ(hypotheseRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(hypotheseRow);
            hypotheseRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.Hypothese, WidthColumnQualitaticSecond);
            tableRow.Append(hypotheseRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string abstufungenRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAbstufungenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell abstufungenRow = CreateTableCellBodyQualitativ(abstufungenRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(abstufungenRow);
            // Abstufungen is formatted with the "D" specifier, which prints plain digits with no
            // separators. For example, 5 becomes "5". This works for integer or enum types and
            // throws FormatException for non-integral numbers.
            abstufungenRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.Abstufungen.ToString("D"), WidthColumnQualitaticSecond);
            tableRow.Append(abstufungenRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string bezugRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBezugText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell bezugRow = CreateTableCellBodyQualitativ(bezugRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(bezugRow);
            bezugRow = CreateTableCellBodyQualitativ(tableInfo.QualitativInfos.Bezug, WidthColumnQualitaticSecond);
            tableRow.Append(bezugRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string antwortRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAntwortText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell antwortRow = CreateTableCellBodyQualitativ(antwortRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(antwortRow);
            // The answer long text is looked up from the grade together with the table info. A
            // null grade is passed on unchanged, so the lookup has to handle it.
            antwortRow = CreateTableCellBodyQualitativ(GetNoteLangtext(theItem.Note, tableInfo), WidthColumnQualitaticSecond);
            tableRow.Append(antwortRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string noteRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNoteNotenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell noteRow = CreateTableCellBodyQualitativ(noteRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(noteRow);
            // The grade cell reads "(value)  short text", with two spaces after the closing
            // parenthesis. For example, a grade of 3 in a German culture gives "(3)  " followed by
            // the short text. With no grade the cell starts with "()  ". "N0" rounds to a whole
            // number and adds group separators for the current culture, so 1234 becomes "1.234" in
            // German.
            noteRow = CreateTableCellBodyQualitativ(
                "(" + (!theItem.Note.HasValue ? string.Empty : theItem.Note.Value.ToString("N0", System.Globalization.CultureInfo.CurrentCulture)) +
                ")  " + GetNoteKurztext(theItem.Note, tableInfo),
                WidthColumnQualitaticSecond);
            tableRow.Append(noteRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string erklaerungRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErläuterungText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell erklaerungRow = CreateTableCellBodyQualitativ(erklaerungRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(erklaerungRow);
            // The explanation, reasoning and measures rows come from the hierarchy item rather
            // than from tableInfo. They are the answer-specific free texts.
            erklaerungRow = CreateTableCellBodyQualitativ(theItem.ErlaeuterungsText, WidthColumnQualitaticSecond);
            tableRow.Append(erklaerungRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string begruendungRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBegruendungText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell begruendungRow = CreateTableCellBodyQualitativ(begruendungRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(begruendungRow);
            begruendungRow = CreateTableCellBodyQualitativ(theItem.BegruendungText, WidthColumnQualitaticSecond);
            tableRow.Append(begruendungRow);
            table.Append(tableRow);

            tableRow = new TableRow() { RsidTableRowAddition = "00701C7B", RsidTableRowProperties = "00045C53" };
            string massnahmeRowName = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightMassnahmenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            TableCell massnahmeRow = CreateTableCellBodyQualitativ(massnahmeRowName + ":", WidthColumnQualitaticFirst);
            tableRow.Append(massnahmeRow);
            massnahmeRow = CreateTableCellBodyQualitativ(theItem.MassnahmeText, WidthColumnQualitaticSecond);
            tableRow.Append(massnahmeRow);
            table.Append(tableRow);

            // The table is returned detached. The caller inserts it into the document body, for
            // example with a paragraph between consecutive tables.
            return table;
        }
    }
}
