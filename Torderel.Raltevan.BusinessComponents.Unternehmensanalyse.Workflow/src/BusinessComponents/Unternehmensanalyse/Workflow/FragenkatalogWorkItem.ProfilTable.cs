namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    using System;
    using System.Collections.Generic;

    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// Builds a table with five grid columns (question number, question text, three ratings).
        /// The two header rows come before the body rows, so they stay the first rows of the table.
        /// </summary>
        private DocumentFormat.OpenXml.Wordprocessing.Table CreateProfilTable(SortedList<string, ProfilGrafikTableElements> sortedListResults)
        {
            // Create an empty table.
            DocumentFormat.OpenXml.Wordprocessing.Table table = new DocumentFormat.OpenXml.Wordprocessing.Table();

            // Create a TableProperties for the table.
            DocumentFormat.OpenXml.Wordprocessing.TableProperties tblProp = new DocumentFormat.OpenXml.Wordprocessing.TableProperties(
                 new DocumentFormat.OpenXml.Wordprocessing.TableLook()
                 {
                     Val = "04A0",
                     FirstRow = true,
                     LastRow = false,
                     FirstColumn = true,
                     LastColumn = false,
                     NoHorizontalBand = false,
                     NoVerticalBand = true,
                 });
            tblProp.Append(
                new DocumentFormat.OpenXml.Wordprocessing.TableStyle { Val = "ReportTable" });

            table.Append(tblProp);

            // Create a TableGrid for the table.
            DocumentFormat.OpenXml.Wordprocessing.TableGrid tableGrid1 = new DocumentFormat.OpenXml.Wordprocessing.TableGrid();
            tableGrid1.Append(
                new DocumentFormat.OpenXml.Wordprocessing.GridColumn() { Width = WidthColumnFragenId.ToString(System.Globalization.CultureInfo.CurrentCulture) });

            tableGrid1.Append(new DocumentFormat.OpenXml.Wordprocessing.GridColumn() { Width = WidthColumnDescription.ToString(System.Globalization.CultureInfo.CurrentCulture) });

            // 3 columns are for the table content
            for (int i = 0; i < 3; i++)
            {
                // Each of the three rating columns gets the same width, so the caption cell in the
                // first header row, which spans them, is three times this width.
                tableGrid1.Append(new DocumentFormat.OpenXml.Wordprocessing.GridColumn() { Width = WidthColumnEigenBeraterFremd.ToString(System.Globalization.CultureInfo.CurrentCulture) });
            }

            table.Append(tableGrid1);

            // Create a row: first row is for header info: two empty cells and the caption above the rating columns
            DocumentFormat.OpenXml.Wordprocessing.TableRow tr = new DocumentFormat.OpenXml.Wordprocessing.TableRow
            {
                // Specify some of the attributes of the table row.
                RsidTableRowAddition = "00701C7B",
                RsidTableRowProperties = "00045C53"
            };

            // TableHeader marks this row to repeat at the top of every page the table breaks onto;
            // the second header row gets the same mark so both captions repeat together.
            DocumentFormat.OpenXml.Wordprocessing.TableRowProperties trProp = new DocumentFormat.OpenXml.Wordprocessing.TableRowProperties(
                new DocumentFormat.OpenXml.Wordprocessing.TableHeader());
            tr.Append(trProp);

            // The row is added to the table before its cells; it is the same object, so the cells
            // appended afterwards still show up in the document.
            table.Append(tr);

            // two empty header cells
            DocumentFormat.OpenXml.Wordprocessing.TableCell c = CreateTableCellHeader("", WidthColumnFragenId, 1);
            tr.Append(c);
            c = CreateTableCellHeader("", WidthColumnDescription, 1);
            tr.Append(c);
            // This caption cell spans the three rating columns (gridSpan 3), so the first header
            // row has three cells but still covers all five grid columns.
            c = CreateTableCellHeader(GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBeurteilungenText", @"Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WidthColumnEigenBeraterFremd, 3);
            tr.Append(c);


            // Create a row: second row is for header info: QuestionId, empty, one column per point of view
            tr = new DocumentFormat.OpenXml.Wordprocessing.TableRow
            {
                // Specify some of the attributes of the table row.
                RsidTableRowAddition = "00701C7B",
                RsidTableRowProperties = "00045C53"
            };

            trProp = new DocumentFormat.OpenXml.Wordprocessing.TableRowProperties(
                new DocumentFormat.OpenXml.Wordprocessing.TableHeader());
            tr.Append(trProp);

            c = CreateTableCellHeader(GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragenNummerText", @"Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WidthColumnFragenId, 1);
            tr.Append(c);
            c = CreateTableCellHeader("", WidthColumnDescription, 1);
            tr.Append(c);

            // The index is passed as a short because GetSichtweiseText takes one; 0, 1 and 2 must
            // match the order NoteEigen, NoteBerater, NoteFremd used in the body rows.
            for (short i = 0; i < 3; i++)
            {
                c = CreateTableCellHeader(GetSichtweiseText(i), WidthColumnEigenBeraterFremd, 1);
                tr.Append(c);
            }

            table.Append(tr);

            // The rows follow the SortedList key order, which is ordinal string order, not
            // numeric: a key of "10" sorts before "2".
            foreach (var kvp in sortedListResults)
            {
                var TheQuestionData = kvp.Value;
                // A null entry is skipped, so no row is written for it and the row count can be
                // smaller than the list count.
                if (TheQuestionData != null)
                {
                    tr = new DocumentFormat.OpenXml.Wordprocessing.TableRow
                    {
                        // Specify some of the attributes of the table row.
                        RsidTableRowAddition = "00701C7B",
                        RsidTableRowProperties = "00045C53"
                    };

                    c = CreateTableCellBody(TheQuestionData.FragenId, WidthColumnFragenId, 0);
                    tr.Append(c);

                    c = CreateTableCellBody(TheQuestionData.TheQuestionText, WidthColumnDescription, 0);
                    tr.Append(c);

                    for (int i = 0; i < 3; i++)
                    {
                        String theColumnValue = "";
                        // Columns map as 0 = Eigen, 1 = Berater, 2 = Fremd; this order has to
                        // match both the grid and the second header row.
                        switch (i)
                        {
                            case 0:
                                theColumnValue = TheQuestionData.NoteEigen;
                                break;
                            case 1:
                                theColumnValue = TheQuestionData.NoteBerater;
                                break;
                            case 2:
                                theColumnValue = TheQuestionData.NoteFremd;
                                break;
                        }
                        c = CreateTableCellBody(theColumnValue, WidthColumnEigenBeraterFremd, 1);
                        tr.Append(c);
                    }

                    table.Append(tr);
                }
            }
            return table;
        }

    }
}
