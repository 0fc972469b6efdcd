/*
 * Opens the workbook file, or creates it, and for each requested chapter that AnseReportWriter
 * knows removes any sheet of that name together with its worksheet part, fills a new SheetData
 * from AnseReportWriter.ChapterRows and appends the sheet with the next free sheet id. The
 * workbook is saved once at the end, and the document is written when it is disposed.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// Writes the analysis' reports into an Excel workbook (OpenXml): a sheet a chapter, named like it, with the rows of
    /// <see cref="AnseReportWriter.ChapterRows"/> (texts as text, values as numbers). A workbook that is there keeps its
    /// other sheets; a sheet of the same name is replaced.
    /// </summary>
    internal static class AnseExcelWriter
    {
        /// <summary>
        /// file must contain a folder part; the folder is created when missing. Rows are numbered
        /// from 1 in the order ChapterRows yields them.
        /// </summary>
        public static void Write(string file, IList<DataRow> periods, IEnumerable<string> chapters)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (SpreadsheetDocument document = File.Exists(file) ? SpreadsheetDocument.Open(file, true) : SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.WorkbookPart ?? document.AddWorkbookPart();
                if (workbook.Workbook == null)
                {
                    workbook.Workbook = new Workbook();
                }

                Sheets sheets = workbook.Workbook.GetFirstChild<Sheets>() ?? workbook.Workbook.AppendChild(new Sheets());
                // A chapter asked for twice is written once; names not in
                // AnseReportWriter.Chapters are ignored.
                foreach (string chapter in chapters.Distinct().Where(AnseReportWriter.Chapters.Contains))
                {
                    foreach (Sheet old in sheets.Elements<Sheet>().Where(sheet => sheet.Name == chapter).ToList())
                    {
                        workbook.DeletePart(old.Id);
                        old.Remove();
                    }

                    var data = new SheetData();
                    uint number = 1;
                    foreach (object[] row in AnseReportWriter.ChapterRows(chapter, periods))
                    {
                        // Decimal cells become numeric cells in invariant form, e.g. 1234.5m gives
                        // "1234.5"; any other cell becomes inline text, and null or non-string
                        // values become empty text.
                        data.Append(new Row(row.Select(cell => cell is decimal value
                            ? new Cell { DataType = CellValues.Number, CellValue = new CellValue(value.ToString(CultureInfo.InvariantCulture)) }
                            : new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(cell as string ?? string.Empty)) })) { RowIndex = number++ });
                    }

                    WorksheetPart part = workbook.AddNewPart<WorksheetPart>();
                    part.Worksheet = new Worksheet(data);
                    // Taken after the old sheet is removed: existing ids 1, 2, 4 give 5, and an
                    // empty workbook gives 1.
                    uint id = sheets.Elements<Sheet>().Select(sheet => sheet.SheetId.Value).DefaultIfEmpty(0u).Max() + 1;
                    sheets.Append(new Sheet { Id = workbook.GetIdOfPart(part), SheetId = id, Name = chapter });
                }

                workbook.Workbook.Save();
            }
        }
    }
}
