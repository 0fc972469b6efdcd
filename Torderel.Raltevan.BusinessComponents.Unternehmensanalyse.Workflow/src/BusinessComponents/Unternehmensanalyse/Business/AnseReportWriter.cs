using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// Writes the analysis' reports as Word documents (OpenXml): a title, the client, then one chapter after the other
    /// (in the order given) on the chosen periods of the case store, their values summed from the client's accounting postings (IRW) by the
    /// income statement positions of the XBRL export. A template (.docx/.dotx) given is the start of the document; the
    /// chapters follow its own text.
    /// </summary>
    internal static class AnseReportWriter
    {
        public const string ChapterErtragslage = "Ertragslage";
        public const string ChapterKennzahlen = "Kennzahlen";
        public const string ChapterZeitraeume = "Zeiträume";

        /// <summary>The chapters a report can hold, in the order they are written.</summary>
        public static readonly string[] Chapters = { ChapterErtragslage, ChapterKennzahlen, ChapterZeitraeume };

        /// <summary>The tag of the content control holding the written part of a report.</summary>
        public const string ContentTag = "Torderel.Raltevan.Anse.Bericht";

        private static readonly CultureInfo AmountCulture = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>The analysis' output folder (as the cockpit and the XBRL export use it), created when missing.</summary>
        public static string OutputFolder(string subFolder)
        {
            string folder = Path.Combine(AnseCaseStore.DataPath, "Ausgabe");
            if (!string.IsNullOrEmpty(subFolder))
            {
                folder = Path.Combine(folder, subFolder);
            }

            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The file store's description of a written file: "0;case;kind;reference (-1 new);Open XML (1);yyyyMMdd;HHmmss;extension;name".</summary>
        public static string FileInfos(Interface.OfficeFileKennung kennung, string file)
        {
            DateTime written = File.GetLastWriteTime(file);
            return string.Join(";", "0", "0", ((int)kennung).ToString(CultureInfo.InvariantCulture), "-1", "1",
                written.ToString("yyyyMMdd", CultureInfo.InvariantCulture), written.ToString("HHmmss", CultureInfo.InvariantCulture),
                Path.GetExtension(file).TrimStart('.'), Path.GetFileName(file));
        }

        /// <summary>The case store's periods (from, to as dd.MM.yyyy, name, from, to as yyyyMMdd, HiLoKey) into the table.</summary>
        public static void FillPeriods(DataTable periods)
        {
            periods.Rows.Clear();
            foreach (DataRow row in XbrlExportService.StoredPeriods())
            {
                periods.Rows.Add(XbrlExportService.Text((int)row["DateFrom"]), XbrlExportService.Text((int)row["DateTo"]), row["Bezeichnung"], row["DateFrom"], row["DateTo"], row["HiLoKey"]);
            }
        }

        public static DataTable PeriodTable(string name)
        {
            var periods = new DataTable(name);
            periods.Columns.Add("Von", typeof(string));
            periods.Columns.Add("Bis", typeof(string));
            periods.Columns.Add("Bezeichnung", typeof(string));
            periods.Columns.Add("DateFrom", typeof(int));
            periods.Columns.Add("DateTo", typeof(int));
            periods.Columns.Add("HiLoKey", typeof(int));
            return periods;
        }

        /// <summary>The periods from index <paramref name="from"/> to <paramref name="to"/> of the table (both taken when in range).</summary>
        public static IList<DataRow> Range(DataTable periods, int from, int to)
        {
            if (periods == null || from < 0 || to < 0)
            {
                return new List<DataRow>();
            }

            int first = Math.Min(from, to), last = Math.Min(Math.Max(from, to), periods.Rows.Count - 1);
            return periods.Rows.Cast<DataRow>().Skip(first).Take(Math.Max(0, last - first + 1)).ToList();
        }

        /// <summary>"from - to name" of each period, parted by ", ".</summary>
        public static string PeriodsText(IEnumerable<DataRow> periods)
        {
            return string.Join(", ", periods.Select(period => (period["Von"] + " - " + period["Bis"] + " " + period["Bezeichnung"]).TrimEnd()));
        }

        /// <summary>
        /// Writes the report <paramref name="file"/> (replacing one of that name): the template's text first when one is
        /// given, then the title, the lines under it (client, ...) and the chosen chapters on the periods. The written
        /// part is a content control of its own (tag <see cref="ContentTag"/>); with <paramref name="update"/> an
        /// existing report keeps all else (the template's and the user's text) and only that part is written anew.
        /// </summary>
        public static void Write(string file, string template, string title, IEnumerable<string> lines, IList<DataRow> periods, IEnumerable<string> chapters, bool update = false)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (update && File.Exists(file))
            {
                File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.ReadOnly);
            }
            else if (!string.IsNullOrEmpty(template) && File.Exists(template))
            {
                File.Copy(template, file, true);
                File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.ReadOnly);
            }
            else if (File.Exists(file))
            {
                File.Delete(file);
            }

            using (WordprocessingDocument document = File.Exists(file) ? WordprocessingDocument.Open(file, true) : WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
            {
                if (document.DocumentType != WordprocessingDocumentType.Document)
                {
                    document.ChangeDocumentType(WordprocessingDocumentType.Document);
                }

                MainDocumentPart main = document.MainDocumentPart ?? document.AddMainDocumentPart();
                if (main.Document == null)
                {
                    main.Document = new Document(new Body());
                }

                Body body = main.Document.Body ?? main.Document.AppendChild(new Body());
                var content = new List<OpenXmlElement> { Paragraph(title, true) };
                content.AddRange(lines.Where(line => !string.IsNullOrEmpty(line)).Select(line => Paragraph(line, false)));

                foreach (string chapter in chapters.Distinct().Where(Chapters.Contains))
                {
                    content.Add(Paragraph(chapter, true));
                    if (chapter == ChapterZeitraeume)
                    {
                        content.AddRange(periods.Select(period => Paragraph((period["Von"] + " - " + period["Bis"] + "  " + period["Bezeichnung"]).TrimEnd(), false)));
                    }
                    else
                    {
                        content.Add(TableOf(ChapterRows(chapter, periods)));
                    }
                }

                SdtBlock block = body.Descendants<SdtBlock>().FirstOrDefault(sdt => sdt.SdtProperties?.GetFirstChild<Tag>()?.Val == ContentTag);
                if (block == null)
                {
                    block = new SdtBlock(new SdtProperties(new SdtAlias { Val = "Bericht der Unternehmensanalyse" }, new Tag { Val = ContentTag }), new SdtContentBlock());
                    // before the closing section properties, so the template's page setup stays last
                    SectionProperties section = body.Elements<SectionProperties>().LastOrDefault();
                    if (section != null)
                    {
                        body.InsertBefore(block, section);
                    }
                    else
                    {
                        body.AppendChild(block);
                    }
                }

                SdtContentBlock written = block.SdtContentBlock ?? block.AppendChild(new SdtContentBlock());
                written.RemoveAllChildren();
                written.Append(content);
                main.Document.Save();
            }
        }

        /// <summary>Writes the table as a Word document (replacing one of that name): the title, then the column names and the rows.</summary>
        public static void WriteTable(string file, string title, DataTable table)
        {
            var rows = new List<object[]> { table.Columns.Cast<DataColumn>().Select(column => (object)(column.Ordinal == 0 ? string.Empty : column.ColumnName)).ToArray() };
            rows.AddRange(table.Rows.Cast<DataRow>().Select(row => row.ItemArray.Select(cell => cell is DBNull ? null : cell).ToArray()));
            using (WordprocessingDocument document = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new Document(new Body(Paragraph(title, true), TableOf(rows)));
            }
        }

        /// <summary>
        /// The table of a chapter: a heading row (empty, then "from - to" of each period), then a row a value: its name,
        /// then its value of each period (decimal; null where there is none). Ertragslage: the income statement
        /// positions and the operating result (revenues less costs); Kennzahlen: gross profit, personnel and return on
        /// sales in % of the net sales; Zeiträume: a row a period ("from - to name").
        /// </summary>
        public static IList<object[]> ChapterRows(string chapter, IList<DataRow> periods)
        {
            var rows = new List<object[]>();
            if (chapter == ChapterZeitraeume)
            {
                rows.AddRange(periods.Select(period => new object[] { (period["Von"] + " - " + period["Bis"] + "  " + period["Bezeichnung"]).TrimEnd() }));
                return rows;
            }

            var values = periods.Select(period => XbrlExportService.Sum((int)period["DateFrom"], (int)period["DateTo"])).ToList();
            rows.Add(new object[] { string.Empty }.Concat(periods.Select(period => (object)(period["Von"] + " - " + period["Bis"]))).ToArray());
            object[] Row(string name, Func<decimal[], decimal?> value) => new object[] { name }.Concat(values.Select(v => (object)value(v))).ToArray();
            if (chapter == ChapterErtragslage)
            {
                for (int p = 0; p < XbrlExportService.Positions.Length; p++)
                {
                    int position = p;
                    rows.Add(Row(XbrlExportService.Positions[p].Text, v => v[position]));
                }
                rows.Add(Row("Betriebsergebnis", v => Result(v)));
            }
            else if (chapter == ChapterKennzahlen)
            {
                rows.Add(Row("Rohertragsquote %", v => Quote(v[0] - v[2], v[0])));
                rows.Add(Row("Personalaufwandsquote %", v => Quote(v[3], v[0])));
                rows.Add(Row("Umsatzrendite %", v => Quote(Result(v), v[0])));
            }
            return rows;
        }

        private static Table TableOf(IList<object[]> rows)
        {
            var table = new Table(new TableProperties(new TableBorders(
                new TopBorder { Val = BorderValues.Single, Size = 4 },
                new BottomBorder { Val = BorderValues.Single, Size = 4 },
                new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 },
                new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 })));
            foreach (object[] row in rows)
            {
                table.Append(new TableRow(row.Select(cell => new TableCell(Paragraph(cell is decimal value ? Format(value) : cell as string ?? "-", false)))));
            }
            return table;
        }

        private static decimal Result(decimal[] v)
        {
            decimal result = 0m;
            for (int p = 0; p < v.Length; p++)
            {
                result += XbrlExportService.Positions[p].Sign * v[p];
            }
            return result;
        }

        private static decimal? Quote(decimal part, decimal whole)
        {
            return whole == 0m ? (decimal?)null : Math.Round(part * 100m / whole, 2);
        }

        private static string Format(decimal value)
        {
            return value.ToString("N2", AmountCulture);
        }

        private static Paragraph Paragraph(string text, bool bold)
        {
            var run = new Run(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve });
            if (bold)
            {
                run.PrependChild(new RunProperties(new Bold()));
            }

            return new Paragraph(run);
        }

    }
}
