using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The simulation tool's data: a new simulation is a workbook (Open XML) in the simulation folder of the output
    /// folder, holding the income statement of the chosen period and the years before it (the figures of the XBRL
    /// export: the IRW postings by the SKR03 accounts), with a change in percent per position and the simulated values
    /// and result as formulas; it is kept in the file store (AnseFileService, kind SimTool). A stored simulation is
    /// handed back by its name. Table layout: see IWizardSimToolService.
    /// </summary>
    [Service(typeof(IWizardSimToolService))]
    public class WizardSimToolService : IWizardSimToolService
    {
        private const int OpenXmlVariante = 1;
        private const int StatusFactor = 100;
        private DataRow fall;

        public void InitValues()
        {
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
        }

        public DataSet GetValuesForWizardPages(IList<IAnseFileData> storedFiles)
        {
            var data = new DataSet("SimTool");
            DataTable stored = Files(data.Tables.Add("Simulationen"));
            DataTable periods = data.Tables.Add("Zeitraeume");
            periods.Columns.Add("Text", typeof(string));
            periods.Columns.Add("DateFrom", typeof(int));
            periods.Columns.Add("DateTo", typeof(int));
            periods.Columns.Add("HiLoKey", typeof(int));
            DataTable variables = data.Tables.Add("Variablen");
            variables.Columns.Add("Auswahl", typeof(int));
            variables.Columns.Add("Pruefcode", typeof(int));
            variables.Columns.Add("Gespeichert", typeof(int));
            variables.Columns.Add("Zeitraum", typeof(int));
            variables.Columns.Add("Vorjahre", typeof(int));
            variables.Columns.Add("Bilanzstatus", typeof(int));
            variables.Columns.Add("Dateiname", typeof(string));
            DataTable compare = Files(data.Tables.Add("Vergleich"));
            foreach (IAnseFileData file in storedFiles ?? new List<IAnseFileData>())
            {
                stored.Rows.Add(0, file.Dateiname, file.Referenzposition, file.OfficeVariante);
                compare.Rows.Add(0, file.Dateiname, file.Referenzposition, file.OfficeVariante);
            }
            string klient = this.fall?["KlientName"] as string;
            variables.Rows.Add(1, 0, stored.Rows.Count, -1, 0, 1, "Simulation" + (string.IsNullOrEmpty(klient) ? string.Empty : "_" + klient));
            UpdatePeriods(data);
            return data;
        }

        /// <summary>Reads the periods of the case store anew into table 1, newest first; the newest is proposed.</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            DataTable periods = dataSet?.Tables.Count > 2 ? dataSet.Tables[1] : null;
            if (periods == null)
            {
                return;
            }

            periods.Rows.Clear();
            foreach (DataRow row in AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderByDescending(row => (int)row["DateTo"]).ThenBy(row => (int)row["HiLoKey"]))
            {
                periods.Rows.Add(Text((int)row["DateFrom"]) + " - " + Text((int)row["DateTo"]) + "  " + row["Bezeichnung"], row["DateFrom"], row["DateTo"], row["HiLoKey"]);
            }
            if (dataSet.Tables[2].Rows.Count > 0)
            {
                dataSet.Tables[2].Rows[0][3] = periods.Rows.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        /// Choice 1: writes the new simulation and stores it (path: its file description); choice 2: the chosen stored
        /// simulation (path: its name); choice 3 (comparison): the stored simulation chosen in the comparison list (path:
        /// its name), once a period to compare with is chosen on page 3 (the wizard converts a legacy workbook).
        /// </summary>
        public bool SetValuesFromWizardPages(DataSet dataSet, out string path)
        {
            path = string.Empty;
            DataRow variables = dataSet?.Tables.Count > 3 && dataSet.Tables[2].Rows.Count > 0 ? dataSet.Tables[2].Rows[0] : null;
            if (variables == null)
            {
                return false;
            }

            switch ((int)variables[0])
            {
                case 1:
                    return WriteSimulation(dataSet, variables, out path);
                case 2:
                    DataRow chosen = dataSet.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["Col_Selected"] == 1);
                    path = chosen?["Dateiname"] as string ?? string.Empty;
                    return chosen != null;
                case 3:
                    DataRow compared = dataSet.Tables[3].Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["Col_Selected"] == 1);
                    path = compared?["Dateiname"] as string ?? string.Empty;
                    return compared != null && (int)variables[3] >= 0 && (int)variables[3] < dataSet.Tables[1].Rows.Count;
                default:
                    return false;
            }
        }

        private bool WriteSimulation(DataSet dataSet, DataRow variables, out string path)
        {
            path = string.Empty;
            DataTable periods = dataSet.Tables[1];
            int index = (int)variables[3];
            string name = string.Concat(((variables[6] as string) ?? string.Empty).Trim().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            if (index < 0 || index >= periods.Rows.Count || name.Length == 0)
            {
                return false;
            }

            // the chosen period and the years before it (same dates one year earlier each, same status), newest first
            DataRow newest = periods.Rows[index];
            int status = ((int)newest["HiLoKey"] & 0xFFFF) / StatusFactor;
            var chosen = new List<DataRow>();
            for (int year = 0; year <= (int)variables[4]; year++)
            {
                int from = (int)newest["DateFrom"] - year * 10000, to = (int)newest["DateTo"] - year * 10000;
                DataRow period = periods.Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["DateFrom"] == from && (int)row["DateTo"] == to && ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor == status);
                if (period != null)
                {
                    chosen.Add(period);
                }
            }

            var files = new AnseFileService();
            string folder = files.WorkingFolder(Assistent.Simulationstool, OfficeFileKennung.SimTool, 0);
            Directory.CreateDirectory(folder);
            string fileName = name + ".xlsx";
            WriteWorkbook(Path.Combine(folder, fileName), chosen);

            int fallnummer = this.fall == null ? 0 : (int)this.fall["Fallnummer"];
            DateTime now = DateTime.Now;
            string fileInfos = string.Join(";", "0", fallnummer.ToString("D03", CultureInfo.InvariantCulture), ((int)OfficeFileKennung.SimTool).ToString(CultureInfo.InvariantCulture), "0",
                OpenXmlVariante.ToString(CultureInfo.InvariantCulture), now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), now.ToString("HHmmss", CultureInfo.InvariantCulture), "xlsx", fileName);
            if (!files.WriteSingleFileToDb(Assistent.Simulationstool, fileInfos, OfficeFileKennung.SimTool, folder, fallnummer, true))
            {
                return false;
            }
            path = fileInfos;
            return true;
        }

        /// <summary>Sheet "Simulation": position, the periods' values, change in percent, simulated value (formula); last row the result.</summary>
        private static void WriteWorkbook(string file, IList<DataRow> periods)
        {
            var values = periods.Select(period => XbrlExportService.Sum((int)period["DateFrom"], (int)period["DateTo"])).ToList();
            XbrlExportService.Position[] positions = XbrlExportService.Positions;
            int change = periods.Count + 2, simulated = periods.Count + 3;
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                var sheet = new SheetData();
                worksheet.Worksheet = new Worksheet(sheet);
                workbook.Workbook.AppendChild(new Sheets()).Append(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = 1U, Name = "Simulation" });

                var header = new Row { RowIndex = 1U };
                header.Append(TextCell(1, 1, "Position"));
                for (int p = 0; p < periods.Count; p++)
                {
                    header.Append(TextCell(p + 2, 1, Text((int)periods[p]["DateFrom"]) + " - " + Text((int)periods[p]["DateTo"])));
                }
                header.Append(TextCell(change, 1, "Veränderung %"), TextCell(simulated, 1, "Simuliert"));
                sheet.Append(header);

                string result = string.Empty;
                decimal resultValue = 0m;
                for (int i = 0; i < positions.Length; i++)
                {
                    uint r = (uint)i + 2;
                    var row = new Row { RowIndex = r };
                    row.Append(TextCell(1, r, positions[i].Text));
                    for (int p = 0; p < periods.Count; p++)
                    {
                        row.Append(NumberCell(p + 2, r, values[p][i]));
                    }
                    decimal basis = periods.Count > 0 ? values[0][i] : 0m;
                    row.Append(NumberCell(change, r, 0m));
                    row.Append(FormulaCell(simulated, r, Column(2) + r + "*(1+" + Column(change) + r + "/100)", basis));
                    sheet.Append(row);
                    result += (positions[i].Sign > 0 ? "+" : "-") + Column(simulated) + r;
                    resultValue += positions[i].Sign * basis;
                }
                uint last = (uint)positions.Length + 2;
                var total = new Row { RowIndex = last };
                total.Append(TextCell(1, last, "Ergebnis"), FormulaCell(simulated, last, result.TrimStart('+'), resultValue));
                sheet.Append(total);
                workbook.Workbook.Save();
            }
        }

        private static DataTable Files(DataTable table)
        {
            table.Columns.Add("Col_Selected", typeof(int));
            table.Columns.Add("Dateiname", typeof(string));
            table.Columns.Add("Referenzposition", typeof(int));
            table.Columns.Add("OfficeVariante", typeof(int));
            return table;
        }

        private static Cell TextCell(int column, uint row, string text)
        {
            return new Cell { CellReference = Column(column) + row, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text ?? string.Empty)) };
        }

        private static Cell NumberCell(int column, uint row, decimal value)
        {
            return new Cell { CellReference = Column(column) + row, CellValue = new CellValue(value.ToString(CultureInfo.InvariantCulture)) };
        }

        /// <summary>A formula cell with its value as computed now (shown until the spreadsheet program recalculates).</summary>
        private static Cell FormulaCell(int column, uint row, string formula, decimal value)
        {
            return new Cell { CellReference = Column(column) + row, CellFormula = new CellFormula(formula), CellValue = new CellValue(value.ToString(CultureInfo.InvariantCulture)) };
        }

        private static string Column(int column)
        {
            string name = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        private static string Text(int date)
        {
            return (date % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString("D4", CultureInfo.InvariantCulture);
        }
    }
}
