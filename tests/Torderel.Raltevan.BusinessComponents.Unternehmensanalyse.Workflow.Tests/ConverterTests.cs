/*
 * Builds legacy Office files in code and checks how they are turned into Open XML. The converter
 * is first called directly, then reached through the workflows that use it. LegacyFiles writes an
 * Excel 97-2003 workbook with an optional macro storage, a minimal Word 97 document and a
 * PowerPoint container, and reads cells back from converted workbooks. ConverterRuleTests works in
 * its own temporary folder and checks return codes and output files. ConverterTests uses the
 * shared shell to drive the SimTool and PowerPoint wizards and the document management work item
 * against the case store, removing the periods it adds afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;
using SpreadsheetCell = DocumentFormat.OpenXml.Spreadsheet.Cell;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Legacy Office files of the tests: an Excel 97-2003 workbook (optionally with a macro storage), a Word 97 document, a PowerPoint file.</summary>
    internal static class LegacyFiles
    {
        /// <summary>
        /// The workbook is written into memory, then the bytes are reloaded as an OLE compound file
        /// so extra storages can be added beside the workbook stream before it goes to disk.
        /// </summary>
        public static void Workbook(string file, bool macros)
        {
            var workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Simulation");
            IRow header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("Position");
            header.CreateCell(1).SetCellValue("2070");
            IRow row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue("Umsatzerlöse");
            row.CreateCell(1).SetCellValue(1500.5);
            // The formula cell gets the cached value 3001, twice 1500.5, so a conversion is
            // expected to keep both the formula and its result ("=B2*2|3001").
            row.CreateCell(2).SetCellFormula("B2*2");
            row.GetCell(2).SetCellValue(3001);
            var stream = new MemoryStream();
            workbook.Write(stream);
            var ole = new POIFSFileSystem(new MemoryStream(stream.ToArray()));
            if (macros)
            {
                // With macros, a _VBA_PROJECT_CUR storage gets a VBA storage holding a three-byte
                // dir stream, plus a PROJECT stream; the rule test later checks that VBA and
                // PROJECT reach the VBA project part.
                DirectoryEntry vba = ole.Root.CreateDirectory("_VBA_PROJECT_CUR").CreateDirectory("VBA");
                vba.CreateDocument("dir", new MemoryStream(new byte[] { 1, 2, 3 }));
                ((DirectoryEntry)ole.Root.GetEntry("_VBA_PROJECT_CUR")).CreateDocument("PROJECT", new MemoryStream(Encoding.ASCII.GetBytes("Name=\"VBAProject\"\r\n")));
            }
            using (FileStream target = File.Create(file))
            {
                ole.WriteFileSystem(target);
            }
        }

        /// <summary>A Word 97 document: the file information block, its text (UTF-16) at 0x800 and a piece table of one piece in "1Table".</summary>
        public static void Document(string file, string text)
        {
            // The text is UTF-16, so its byte length is twice text.Length. Header values go to
            // fixed offsets: the character count is written at 0x4C and again in the piece table,
            // and the 21 written at 0x01A6 matches the size of the "1Table" stream built below.
            byte[] chars = Encoding.Unicode.GetBytes(text);
            var word = new byte[0x800 + chars.Length];
            BitConverter.GetBytes((ushort)0xA5EC).CopyTo(word, 0);
            BitConverter.GetBytes((ushort)0x00C1).CopyTo(word, 2);
            BitConverter.GetBytes((ushort)0x0200).CopyTo(word, 0x0A);
            BitConverter.GetBytes(text.Length).CopyTo(word, 0x4C);
            BitConverter.GetBytes(0).CopyTo(word, 0x01A2);
            BitConverter.GetBytes(21).CopyTo(word, 0x01A6);
            chars.CopyTo(word, 0x800);
            var table = new byte[21];
            table[0] = 0x02;
            BitConverter.GetBytes(16).CopyTo(table, 1);
            BitConverter.GetBytes(0).CopyTo(table, 5);
            BitConverter.GetBytes(text.Length).CopyTo(table, 9);
            // The single piece points to offset 0x800, where the text was copied into the
            // WordDocument stream.
            BitConverter.GetBytes(0x800).CopyTo(table, 15);
            var ole = new POIFSFileSystem();
            ole.CreateDocument(new MemoryStream(word), "WordDocument");
            ole.CreateDocument(new MemoryStream(table), "1Table");
            using (FileStream target = File.Create(file))
            {
                ole.WriteFileSystem(target);
            }
        }

        public static void Presentation(string file)
        {
            var ole = new POIFSFileSystem();
            // The file holds only a 64-byte zero stream under "PowerPoint Document"; the rule
            // tests expect the converter to return 53 for it.
            ole.CreateDocument(new MemoryStream(new byte[64]), "PowerPoint Document");
            using (FileStream target = File.Create(file))
            {
                ole.WriteFileSystem(target);
            }
        }

        /// <summary>
        /// Single throws if the reference is absent. Formula cells come back as "=formula|cached
        /// value", with nothing after the bar when no value is cached; other cells come back as
        /// their raw value text.
        /// </summary>
        public static string Cell(WorksheetPart sheet, string reference)
        {
            SpreadsheetCell cell = sheet.Worksheet.Descendants<SpreadsheetCell>().Single(c => c.CellReference == reference);
            return cell.CellFormula != null ? "=" + cell.CellFormula.Text + "|" + cell.CellValue?.Text : cell.CellValue.Text;
        }

        public static string Text(WorksheetPart sheet, SharedStringTablePart strings, string reference)
        {
            SpreadsheetCell cell = sheet.Worksheet.Descendants<SpreadsheetCell>().Single(c => c.CellReference == reference);
            // Inline strings are read directly; otherwise the cell value is parsed as an index
            // into the shared string table.
            return cell.InlineString != null ? cell.InlineString.InnerText : strings.SharedStringTable.ElementAt(int.Parse(cell.CellValue.Text)).InnerText;
        }
    }

    /// <summary>The Office converter's rules, as the analysis calls it (AnseBaseWorkItem.DoOfficeConversion).</summary>
    public class ConverterRuleTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own GUID-named folder,
        /// removed with all its contents in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "anse-converter-" + Guid.NewGuid().ToString("N"));

        public ConverterRuleTests()
        {
            // This temp subfolder is handed to the converter as its working folder.
            Directory.CreateDirectory(Path.Combine(folder, "temp"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private int Convert(string file, bool deleteMacros, out string text)
        {
            text = "";
            // The message text starts empty and comes back filled in by the converter; the return
            // code is what the tests compare, 0 meaning converted.
            return AnseBaseWorkItem.DoOfficeConversion(new[] { file }, Path.Combine(folder, "temp"), deleteMacros, ref text);
        }

        private void Converted(string file, bool deleteMacros)
        {
            int result = Convert(file, deleteMacros, out string text);
            // The failure message carries the code and the converter's text, so a failed
            // conversion shows its reason.
            Assert.True(result == 0, result + text);
        }

        [Fact]
        public void WorkbooksAndDocumentsAreConvertedBesideTheirOriginals()
        {
            string xls = Path.Combine(folder, "Bericht.xls");
            // The legacy workbook is created with macros, then converted with deleteMacros set.
            LegacyFiles.Workbook(xls, true);
            Converted(xls, true);
            Assert.True(File.Exists(xls));
            // Dropping macros yields .xlsx rather than .xlsm, and the original .xls stays in
            // place.
            Assert.False(File.Exists(Path.Combine(folder, "Bericht.xlsm")));
            using (SpreadsheetDocument workbook = SpreadsheetDocument.Open(Path.Combine(folder, "Bericht.xlsx"), false))
            {
                Assert.Equal("Simulation", workbook.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().Single().Name);
                WorksheetPart sheet = workbook.WorkbookPart.WorksheetParts.Single();
                Assert.Equal("Umsatzerlöse", LegacyFiles.Text(sheet, workbook.WorkbookPart.SharedStringTablePart, "A2"));
                Assert.Equal("1500.5", LegacyFiles.Cell(sheet, "B2"));
                Assert.Equal("=B2*2|3001", LegacyFiles.Cell(sheet, "C2"));
                Assert.Null(workbook.WorkbookPart.VbaProjectPart);
            }
            // macros kept: the macro-enabled workbook with the VBA project
            Converted(xls, false);
            using (SpreadsheetDocument workbook = SpreadsheetDocument.Open(Path.Combine(folder, "Bericht.xlsm"), false))
            {
                Assert.Equal(DocumentFormat.OpenXml.SpreadsheetDocumentType.MacroEnabledWorkbook, workbook.DocumentType);
                var project = new POIFSFileSystem(workbook.WorkbookPart.VbaProjectPart.GetStream());
                // The part's stream is read back as an OLE file whose root must hold the VBA
                // storage and the PROJECT stream built under _VBA_PROJECT_CUR.
                Assert.True(project.Root.HasEntry("VBA") && project.Root.HasEntry("PROJECT"));
            }

            string doc = Path.Combine(folder, "Brief.doc");
            // The literal is split after \x14 because C# would read \x141 as one escape of up to
            // four hex digits. \x13, \x14 and \x15 enclose a PAGE field, and the test expects its
            // result "1" in place of the field, giving "Zweiter 1 Absatz".
            LegacyFiles.Document(doc, "Erster Absatz\rZweiter \x13 PAGE \x14" + "1\x15 Absatz\r");
            Converted(doc, false);
            using (WordprocessingDocument document = WordprocessingDocument.Open(Path.Combine(folder, "Brief.docx"), false))
            {
                // Empty paragraphs are filtered out, so only the two paragraphs ended by \r are
                // compared.
                Assert.Equal(new[] { "Erster Absatz", "Zweiter 1 Absatz" },
                    document.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0));
            }
        }

        [Fact]
        public void WhatCannotBeConvertedComesBackAsTheConvertersError()
        {
            string ppt = Path.Combine(folder, "Folien.ppt");
            LegacyFiles.Presentation(ppt);
            // The converter returns 53 with text naming the format and the file path, and writes
            // no .pptx.
            Assert.Equal(53, Convert(ppt, false, out string text));
            Assert.Contains("PowerPoint", text);
            Assert.Contains(ppt, text);
            Assert.False(File.Exists(Path.Combine(folder, "Folien.pptx")));

            // an Open XML file under the old extension: 52 (the callers copy it under the new name)
            string disguised = Path.Combine(folder, "Alt.doc");
            // A zip holding only a [Content_Types].xml entry, saved under a .doc name.
            using (ZipArchive zip = ZipFile.Open(disguised, ZipArchiveMode.Create))
            {
                zip.CreateEntry("[Content_Types].xml");
            }
            Assert.Equal(52, Convert(disguised, true, out _));

            // A path that was never created gives 2, with the file name in the text.
            Assert.Equal(2, Convert(Path.Combine(folder, "Fehlt.xls"), true, out text));
            Assert.Contains("Fehlt.xls", text);
        }
    }

    /// <summary>The SimTool wizard's comparison with a stored legacy simulation (years 2070-2074), run by its id.</summary>
    [Collection("Shell")]
    public class ConverterTests
    {
        private const string SimToolId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolWizardWorkItem";
        private const string ReturnCode = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizardReturnCode";
        /// <summary>
        /// Works out to 70 × 65536 + 201 = 4587721, used as the key of the 2070 plan period in both
        /// wizard tests.
        /// </summary>
        private const int PlanKey = (70 << 16) + 201;
        private readonly ShellFixture shell;

        public ConverterTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void ComparisonConvertsTheStoredLegacySimulationAndStoresTheConvertedWorkbook()
        {
            // Six hex digits of a GUID keep the simulation name unique across runs.
            string name = "SimVgl2070_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var files = new AnseFileService();
            string folder = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Simulation");
            Directory.CreateDirectory(folder);
            // The legacy workbook is zipped and the .xls deleted, so only the archive exists
            // before the store entry is written.
            string xls = Path.Combine(folder, name + ".xls");
            LegacyFiles.Workbook(xls, true);
            using (ZipArchive zip = ZipFile.Open(Path.Combine(folder, name + ".zip"), ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(xls, name + ".xls");
            }
            File.Delete(xls);
            // The descriptor carries the SimTool kind and the .zip name. Cleanup builds the same
            // shape with 1 and xlsm in place of 0 and zip to remove the converted entry.
            string stored = "0;000;" + (int)OfficeFileKennung.SimTool + ";0;0;20700101;120000;zip;" + name + ".zip";
            // The out reference is the number of the stored entry; it is expected back in the
            // wizard's return code and on the converted entry.
            Assert.True(files.WriteSingleFileToDb(Assistent.Simulationstool, stored, OfficeFileKennung.SimTool, folder, 0, out int reference, true));

            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // Period creation must return 0; the period is removed in finally through
            // RemovePeriods, which edits Faelle.xml directly.
            Assert.Equal(0, periods.CreatePeriodInWinPart(20700101, 20701231, PlanKey, 0, "Plan 2070", 1));
            try
            {
                var item = shell.GetWorkItem<WorkItem>(SimToolId);
                // Run is started rather than awaited because the wizard stays open; the page steps
                // then run as a second started operation against it.
                IAsyncResult running = shell.Start(() => item.Run());
                Form wizard = shell.WaitForFormWith("lstSteps", running);
                IAsyncResult steps = shell.Start(() =>
                {
                    ShellFixture.Find<RadioButton>(wizard, "rbVergleich").Checked = true;
                    ShellFixture.Find<Button>(wizard, "btnNext").PerformClick();
                    CheckedListBox list = ShellFixture.Find<CheckedListBox>(wizard, "clbSimulationen");
                    // The archive is picked in the list by its .zip name; if it is missing,
                    // IndexOf gives -1 and SetItemChecked throws.
                    list.SetItemChecked(list.Items.IndexOf(name + ".zip"), true);
                    ShellFixture.Find<Button>(wizard, "btnNext").PerformClick();
                    ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
                });
                // The steps are finished first, then the run, so the wizard has closed before its
                // return code is read.
                shell.Finish(steps);
                shell.Finish(running);

                Assert.Equal("0;" + reference, shell.OnUi(() => item.State[ReturnCode] as string));
                Assert.False(File.Exists(xls));
                // The workbook converted with macros kept lies beside the archive as .xlsm, with
                // the formula, its cached value and a VBA project part.
                using (SpreadsheetDocument workbook = SpreadsheetDocument.Open(Path.Combine(folder, name + ".xlsm"), false))
                {
                    Assert.Equal("=B2*2|3001", LegacyFiles.Cell(workbook.WorkbookPart.WorksheetParts.Single(), "C2"));
                    Assert.NotNull(workbook.WorkbookPart.VbaProjectPart);
                }
                // the store now keeps the converted workbook (Open XML) under the legacy archive's reference
                Assert.Empty(files.ReadFromDb(Assistent.Simulationstool, name + ".zip", OfficeFileKennung.SimTool));
                IAnseFileData converted = Assert.Single(files.ReadFromDb(Assistent.Simulationstool, name + ".xlsm", OfficeFileKennung.SimTool));
                Assert.Equal(1, converted.OfficeVariante);
                Assert.Equal(reference, converted.Referenzposition);
            }
            finally
            {
                // Both the legacy and the converted store entries are deleted whatever the
                // outcome, and the 2070 period is removed.
                files.DeleteSingleFile(stored, false);
                files.DeleteSingleFile("0;000;" + (int)OfficeFileKennung.SimTool + ";0;1;0;0;xlsm;" + name + ".xlsm", false);
                RemovePeriods(20700101);
            }
        }

        /// <summary>
        /// PowerPoint wizard, HGB single-company report: the shipped template is copied into the documents folder under the
        /// name given, with the reference system's KPIs of the chosen year (from the accounting) as info texts.
        /// </summary>
        [Fact]
        public void HgbSingleCompanyPresentationStartsFromTheShippedTemplateWithTheReferenceTexts()
        {
            string copy = null;
            // A fresh accounting with one year 2070 of turnover 120000 and material 30000, giving
            // a gross margin of (120000 − 30000) / 120000 = 75 % on the slide.
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2070", new DateTime(2070, 1, 1), new DateTime(2070, 12, 31), 4);
            accounting.Buchung("2070", "8400", new DateTime(2070, 3, 31), "1", "EUR", "1200", 120000m, "H", "DE");
            accounting.Buchung("2070", "3400", new DateTime(2070, 4, 30), "2", "EUR", "1200", 30000m, "S", "DE");
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            Assert.Equal(0, periods.CreatePeriodInWinPart(20700101, 20701231, PlanKey, 0, "Plan 2070", 1));
            try
            {
                var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointWizardWorkItem");
                IAsyncResult running = shell.Start(() => item.Run());
                Form wizard = shell.WaitForFormWith("lstSteps", running);
                IAsyncResult steps = shell.Start(() =>
                {
                    ShellFixture.Find<RadioButton>(wizard, "rbNeuerBericht").Checked = true;
                    ShellFixture.Find<RadioButton>(wizard, "rbHgbEinzelunternehmen").Checked = true;
                    Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                    next.PerformClick();
                    ComboBox period = ShellFixture.Find<ComboBox>(wizard, "cmbZeitraum");
                    // The period is picked by display text ending in "Plan 2070", compared
                    // ordinally; if none matches, FindIndex gives -1, which leaves nothing
                    // selected.
                    period.SelectedIndex = period.Items.Cast<object>().Select(p => p.ToString()).ToList().FindIndex(p => p.EndsWith("Plan 2070", StringComparison.Ordinal));
                    ShellFixture.Find<NumericUpDown>(wizard, "numVorjahre").Value = 0;
                    ShellFixture.Find<TextBox>(wizard, "txtBerichtname").Text = "HgbTest2070";
                    next.PerformClick();   // the employees
                    next.PerformClick();   // the HGB page
                    // the presentation keeps the template's proposed name (Finish opens the copy under that name)
                    copy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ShellFixture.Find<TextBox>(wizard, "txtPraesentation").Text + ".pptx");
                    // The path is read from the wizard before Finish; deleting a leftover first
                    // means the later Open only succeeds on a file written by this run.
                    File.Delete(copy);
                    ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
                });
                // the wizard has closed and hands the copy to the program registered for .pptx: none here under Mono (its message)
                Form message = shell.WaitForNewForm(steps, wizard);
                shell.OnUi(() => message.Close());
                shell.Finish(steps);
                shell.Finish(running);

                // An empty return code is expected after the run.
                Assert.Equal("", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] as string));
                using (PresentationDocument presentation = PresentationDocument.Open(copy, false))
                {
                    // The copy must hold exactly one slide, and its text must carry the report
                    // kind, the period range and the worked gross margin.
                    SlidePart slide = presentation.PresentationPart.SlideParts.Single();
                    Assert.Contains("HGB-Einzelunternehmen", slide.Slide.InnerText);
                    Assert.Contains("Kennzahlen 01.01.2070 - 31.12.2070", slide.Slide.InnerText);
                    Assert.Contains("Rohertragsquote %: 75,00", slide.Slide.InnerText);
                }
            }
            finally
            {
                // copy stays null if the steps failed before the name was read.
                if (copy != null) File.Delete(copy);
                RemovePeriods(20700101);
            }
        }

        /// <summary>Document file management, reports' step 9: a legacy Word document given is converted in place ("1").</summary>
        [Fact]
        public void DocumentManagementConvertsALegacyWordDocumentInPlace()
        {
            string folder = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Berichte");
            Directory.CreateDirectory(folder);
            // The document goes into the reports output folder with a random suffix, so runs don't
            // collide.
            string doc = Path.Combine(folder, "Brief2070_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".doc");
            LegacyFiles.Document(doc, "Sehr geehrte Damen und Herren,\r");
            try
            {
                var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocFileVerwaltWorkItem");
                string result = shell.OnUi(() =>
                {
                    // The value is the assistant number as two digits, then step 9, a semicolon
                    // and the path; an enum value of 7 would give "079;" followed by the path. The
                    // same key carries the result back after Run, so it is read before Terminate.
                    item.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = ((int)Assistent.WertenachweisBP).ToString("D2") + "9;" + doc;
                    item.Run();
                    string code = item.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] as string;
                    item.Terminate();
                    return code;
                });

                Assert.Equal("1", result);
                // The .docx lies beside the .doc under the same name and holds the text without
                // the trailing paragraph mark.
                using (WordprocessingDocument document = WordprocessingDocument.Open(Path.ChangeExtension(doc, ".docx"), false))
                {
                    Assert.Equal("Sehr geehrte Damen und Herren,", document.MainDocumentPart.Document.Body.InnerText);
                }
            }
            finally
            {
                // Both files are removed whatever the outcome; File.Delete does nothing for a
                // missing file, so this also runs cleanly when conversion failed.
                File.Delete(doc);
                File.Delete(Path.ChangeExtension(doc, ".docx"));
            }
        }

        /// <summary>
        /// Removes every period row whose DateFrom equals the given number (for example 20700101).
        /// The schema is read and written back so column types survive, which the int cast on
        /// DateFrom relies on. A missing file means there is nothing to remove.
        /// </summary>
        private static void RemovePeriods(int dateFrom)
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            // The matching rows are collected with ToList before Delete, so the row collection
            // isn't changed while it is being enumerated.
            foreach (DataRow row in data.Tables["Zeitraeume"].Rows.Cast<DataRow>().Where(row => (int)row["DateFrom"] == dateFrom).ToList())
            {
                row.Delete();
            }
            data.WriteXml(file, XmlWriteMode.WriteSchema);
        }
    }
}
