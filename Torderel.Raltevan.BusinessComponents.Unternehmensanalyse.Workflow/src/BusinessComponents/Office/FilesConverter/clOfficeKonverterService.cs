using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using XWPFDocument = NPOI.XWPF.UserModel.XWPFDocument;
using XWPFRun = NPOI.XWPF.UserModel.XWPFRun;

namespace Torderel.Raltevan.BusinessComponents.Office.FilesConverter
{
  /// <summary>
  /// Converts legacy Office files to the Open XML formats (NPOI): an Excel 97-2003 workbook (.xls/.xlt) becomes an
  /// .xlsx workbook (sheets, cell values, formulas as NPOI parses them, merged cells, number formats); a Word 97-2003
  /// document (.doc/.dot) becomes a .docx with its text paragraphs. A file holding macros whose macros are kept becomes
  /// the macro-enabled variant (.xlsm/.docm) carrying the VBA project. PowerPoint and other formats can't be converted:
  /// they are reported as errors. Konvertierungsauftrag writes the converted files into the temp folder; Commit puts
  /// them beside the originals (same name, new extension, an older one replaced), the originals stay.
  /// </summary>
  public class clOfficeKonverterService
  {
    /// <summary>The conversion failed (reason in the text).</summary>
    public const int FehlerKonvertierung = 1;
    /// <summary>The source file is missing.</summary>
    public const int FehlerDateiFehlt = 2;
    /// <summary>The target file is write-protected.</summary>
    public const int FehlerSchreibschutz = 11;
    /// <summary>A file can't be read or written (locked).</summary>
    public const int FehlerZugriff = 50;
    /// <summary>The file is already in an Open XML format (a zip package): nothing to convert.</summary>
    public const int FehlerBereitsOpenXml = 52;
    /// <summary>The format can't be converted (e.g. PowerPoint, encrypted documents, no Office file).</summary>
    public const int FehlerFormat = 53;
    /// <summary>Hint: converted, the macros were left out.</summary>
    public const int HinweisMakrosEntfernt = 1;

    private static readonly byte[] OleSignatur = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

    /// <summary>
    /// Converts each source file into the temp folder; returns the number of converted files. zielPfad: folder for
    /// the converted files (empty: the original's folder); passwort: of an encrypted workbook; versuche: reading
    /// attempts of a locked file; makrosLoeschen: leave the macros out (plain .xlsx/.docx).
    /// </summary>
    public int Konvertierungsauftrag(string[] quellDateien, out offConvErfolg[] erfolge, out offConvFehler[] fehler, string zielPfad, string zielFormat, string passwort, string tempPfad, string optionen, bool anzeigen, int versuche, int flags, bool makrosLoeschen)
    {
      var ok = new List<offConvErfolg>();
      var errors = new List<offConvFehler>();
      string temp = string.IsNullOrEmpty(tempPfad) ? Path.GetTempPath() : tempPfad;
      foreach (string quelle in quellDateien ?? new string[0])
      {
        try
        {
          if (string.IsNullOrEmpty(quelle) || !File.Exists(quelle))
          {
            errors.Add(Fehler(FehlerDateiFehlt, "Die Datei wurde nicht gefunden.", quelle));
            continue;
          }
          byte[] daten = Lesen(quelle, Math.Max(1, versuche));
          if (daten.Length >= 4 && daten[0] == 'P' && daten[1] == 'K' && daten[2] == 3 && daten[3] == 4)
          {
            errors.Add(Fehler(FehlerBereitsOpenXml, "Die Datei ist bereits im Open-XML-Format.", quelle));
            continue;
          }
          if (daten.Length < OleSignatur.Length || !OleSignatur.SequenceEqual(daten.Take(OleSignatur.Length)))
          {
            errors.Add(Fehler(FehlerFormat, "Die Datei ist kein Office-Dokument im alten Format.", quelle));
            continue;
          }

          var ole = new POIFSFileSystem(new MemoryStream(daten));
          DirectoryNode root = ole.Root;
          string makroOrdner, endung;
          Action<string> schreiben;
          if (root.HasEntry("Workbook") || root.HasEntry("Book"))
          {
            makroOrdner = "_VBA_PROJECT_CUR";
            endung = ".xlsx";
            schreiben = ziel => Excel(root, passwort, ziel);
          }
          else if (root.HasEntry("WordDocument"))
          {
            makroOrdner = "Macros";
            endung = ".docx";
            schreiben = ziel => Word(root, ziel);
          }
          else
          {
            string art = root.HasEntry("PowerPoint Document") ? "PowerPoint-Präsentationen" : "Dateien dieses Formats";
            errors.Add(Fehler(FehlerFormat, art + " können nicht in das Open-XML-Format konvertiert werden.", quelle));
            continue;
          }

          bool makros = root.HasEntry(makroOrdner);
          bool mitMakros = makros && !makrosLoeschen;
          if (mitMakros)
          {
            endung = endung.Substring(0, endung.Length - 1) + "m";
          }
          string pfad = quelle.Replace('\\', Path.DirectorySeparatorChar);
          string name = Path.GetFileNameWithoutExtension(pfad) + endung;
          string tempDatei = Path.Combine(temp, Guid.NewGuid().ToString("N") + "_" + name);
          Directory.CreateDirectory(temp);
          schreiben(tempDatei);
          if (mitMakros)
          {
            Makros((DirectoryNode)root.GetEntry(makroOrdner), tempDatei);
          }
          ok.Add(new offConvErfolg
          {
            iHinweiscode = makros && !mitMakros ? HinweisMakrosEntfernt : 0,
            sUrsprungsdatei = quelle,
            sTempdatei = tempDatei,
            sZieldatei = Path.Combine(string.IsNullOrEmpty(zielPfad) ? Path.GetDirectoryName(pfad) : zielPfad, name)
          });
        }
        catch (NPOI.EncryptedDocumentException ex)
        {
          errors.Add(Fehler(FehlerFormat, "Die Datei ist verschlüsselt: " + ex.Message, quelle));
        }
        catch (IOException ex)
        {
          errors.Add(Fehler(FehlerZugriff, ex.Message, quelle));
        }
        catch (Exception ex)
        {
          errors.Add(Fehler(FehlerKonvertierung, ex.Message, quelle));
        }
      }
      erfolge = ok.ToArray();
      fehler = errors.ToArray();
      return erfolge.Length;
    }

    /// <summary>Moves the converted files beside their originals (or into zielOrdner when given); the errors of the files that failed.</summary>
    public offConvFehler[] Commit(offConvErfolg[] erfolge, string zielOrdner)
    {
      var errors = new List<offConvFehler>();
      foreach (offConvErfolg erfolg in erfolge ?? new offConvErfolg[0])
      {
        string ziel = string.IsNullOrEmpty(zielOrdner) ? erfolg.sZieldatei : Path.Combine(zielOrdner, Path.GetFileName(erfolg.sZieldatei));
        try
        {
          File.Copy(erfolg.sTempdatei, ziel, true);
          File.Delete(erfolg.sTempdatei);
        }
        catch (UnauthorizedAccessException ex)
        {
          errors.Add(Fehler(FehlerSchreibschutz, ex.Message, erfolg.sUrsprungsdatei));
        }
        catch (IOException ex)
        {
          errors.Add(Fehler(FehlerZugriff, ex.Message, erfolg.sUrsprungsdatei));
        }
      }
      return errors.ToArray();
    }

    private static offConvFehler Fehler(int code, string text, string datei)
    {
      return new offConvFehler { iFehlercode = code, sFehlerText = text, sUrsprungsdatei = datei };
    }

    /// <summary>Reads the file, trying again a while later when another program holds it.</summary>
    private static byte[] Lesen(string datei, int versuche)
    {
      for (int i = 1; ; i++)
      {
        try
        {
          return File.ReadAllBytes(datei);
        }
        catch (IOException) when (i < versuche)
        {
          Thread.Sleep(200);
        }
      }
    }

    private static void Excel(DirectoryNode root, string passwort, string ziel)
    {
      Biff8EncryptionKey.CurrentUserPassword = string.IsNullOrEmpty(passwort) ? null : passwort;
      HSSFWorkbook alt;
      try
      {
        alt = new HSSFWorkbook(root, false);
      }
      finally
      {
        Biff8EncryptionKey.CurrentUserPassword = null;
      }
      var neu = new XSSFWorkbook();
      for (int s = 0; s < alt.NumberOfSheets; s++)
      {
        neu.CreateSheet(alt.GetSheetName(s));
      }
      var formate = new Dictionary<string, ICellStyle>();
      for (int s = 0; s < alt.NumberOfSheets; s++)
      {
        ISheet quelle = alt.GetSheetAt(s), blatt = neu.GetSheetAt(s);
        for (int m = 0; m < quelle.NumMergedRegions; m++)
        {
          CellRangeAddress bereich = quelle.GetMergedRegion(m);
          blatt.AddMergedRegion(new CellRangeAddress(bereich.FirstRow, bereich.LastRow, bereich.FirstColumn, bereich.LastColumn));
        }
        System.Collections.IEnumerator rows = quelle.GetRowEnumerator();
        while (rows.MoveNext())
        {
          var zeile = (IRow)rows.Current;
          IRow neueZeile = blatt.CreateRow(zeile.RowNum);
          foreach (ICell zelle in zeile.Cells)
          {
            ICell neueZelle = neueZeile.CreateCell(zelle.ColumnIndex);
            string format = zelle.CellStyle?.GetDataFormatString();
            if (!string.IsNullOrEmpty(format) && format != "General")
            {
              if (!formate.TryGetValue(format, out ICellStyle stil))
              {
                stil = neu.CreateCellStyle();
                stil.DataFormat = neu.CreateDataFormat().GetFormat(format);
                formate.Add(format, stil);
              }
              neueZelle.CellStyle = stil;
            }
            CellType art = zelle.CellType;
            if (art == CellType.Formula)
            {
              try
              {
                neueZelle.SetCellFormula(zelle.CellFormula);
              }
              catch (Exception)
              {
                // a formula NPOI can't carry (e.g. a reference to another workbook): its last value stays
              }
              art = zelle.CachedFormulaResultType;
            }
            switch (art)
            {
              case CellType.Numeric:
                neueZelle.SetCellValue(zelle.NumericCellValue);
                break;
              case CellType.String:
                neueZelle.SetCellValue(zelle.StringCellValue);
                break;
              case CellType.Boolean:
                neueZelle.SetCellValue(zelle.BooleanCellValue);
                break;
              case CellType.Error:
                neueZelle.SetCellErrorValue(zelle.ErrorCellValue);
                break;
            }
          }
        }
      }
      using (FileStream datei = File.Create(ziel))
      {
        neu.Write(datei);
      }
    }

    /// <summary>The text of a Word 97-2003 document (its main text, by the piece table) as paragraphs of a .docx.</summary>
    private static void Word(DirectoryNode root, string ziel)
    {
      byte[] wordDocument = Strom(root, "WordDocument");
      if (BitConverter.ToUInt16(wordDocument, 0) != 0xA5EC)
      {
        throw new InvalidDataException("Kein Word-97-Dokument.");
      }
      ushort flags = BitConverter.ToUInt16(wordDocument, 0x0A);
      if ((flags & 0x0100) != 0)
      {
        throw new NPOI.EncryptedDocumentException("Das Dokument ist verschlüsselt.");
      }
      byte[] tabelle = Strom(root, (flags & 0x0200) != 0 ? "1Table" : "0Table");
      int ccpText = BitConverter.ToInt32(wordDocument, 0x4C);
      int fcClx = BitConverter.ToInt32(wordDocument, 0x01A2);

      // CLX: property modifiers (0x01) first, then the piece table (0x02): n+1 character positions and n pieces of 8 bytes
      int pos = fcClx;
      while (tabelle[pos] == 0x01)
      {
        pos += 3 + BitConverter.ToInt16(tabelle, pos + 1);
      }
      if (tabelle[pos] != 0x02)
      {
        throw new InvalidDataException("Die Stücktabelle des Dokuments fehlt.");
      }
      int lcb = BitConverter.ToInt32(tabelle, pos + 1), plc = pos + 5, n = (lcb - 4) / 12;
      Encoding ansi = Encoding.GetEncoding(1252);
      var text = new StringBuilder();
      for (int i = 0; i < n && text.Length < ccpText; i++)
      {
        int von = BitConverter.ToInt32(tabelle, plc + 4 * i), bis = Math.Min(BitConverter.ToInt32(tabelle, plc + 4 * (i + 1)), ccpText);
        uint fc = BitConverter.ToUInt32(tabelle, plc + 4 * (n + 1) + 8 * i + 2);
        int anzahl = bis - von;
        if (anzahl <= 0)
        {
          continue;
        }
        text.Append((fc & 0x40000000) != 0
          ? ansi.GetString(wordDocument, (int)(fc & 0x3FFFFFFF) / 2, anzahl)
          : Encoding.Unicode.GetString(wordDocument, (int)fc, 2 * anzahl));
      }

      var neu = new XWPFDocument();
      foreach (string absatz in text.ToString().Split('\r'))
      {
        XWPFRun lauf = neu.CreateParagraph().CreateRun();
        lauf.SetText(Lesbar(absatz));
      }
      using (FileStream datei = File.Create(ziel))
      {
        neu.Write(datei);
      }
    }

    /// <summary>The paragraph's visible text: field instructions (between 0x13 and 0x14) and control marks left out, cell marks as tabs.</summary>
    private static string Lesbar(string absatz)
    {
      var text = new StringBuilder();
      int feld = 0;
      foreach (char c in absatz)
      {
        if (c == '\x13')
        {
          feld++;
        }
        else if (c == '\x14' || c == '\x15')
        {
          feld = Math.Max(0, feld - 1);
        }
        else if (feld == 0)
        {
          if (c == '\x07' || c == '\t')
          {
            text.Append('\t');
          }
          else if (c == '\x0B')
          {
            text.Append('\n');
          }
          else if (c >= ' ')
          {
            text.Append(c);
          }
        }
      }
      return text.ToString();
    }

    private static byte[] Strom(DirectoryNode root, string name)
    {
      using (var strom = new DocumentInputStream((DocumentEntry)root.GetEntry(name)))
      using (var kopie = new MemoryStream())
      {
        strom.CopyTo(kopie);
        return kopie.ToArray();
      }
    }

    /// <summary>Makes the file macro-enabled and puts the VBA project (the legacy file's macro storage) into it.</summary>
    private static void Makros(DirectoryNode makroOrdner, string ziel)
    {
      var vba = new POIFSFileSystem();
      foreach (Entry eintrag in makroOrdner)
      {
        EntryUtils.CopyNodeRecursively(eintrag, vba.Root);
      }
      var projekt = new MemoryStream();
      vba.WriteFileSystem(projekt);
      projekt.Position = 0;
      if (ziel.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase))
      {
        using (SpreadsheetDocument dokument = SpreadsheetDocument.Open(ziel, true))
        {
          dokument.ChangeDocumentType(SpreadsheetDocumentType.MacroEnabledWorkbook);
          dokument.WorkbookPart.AddNewPart<VbaProjectPart>().FeedData(projekt);
        }
      }
      else
      {
        using (WordprocessingDocument dokument = WordprocessingDocument.Open(ziel, true))
        {
          dokument.ChangeDocumentType(WordprocessingDocumentType.MacroEnabledDocument);
          dokument.MainDocumentPart.AddNewPart<VbaProjectPart>().FeedData(projekt);
        }
      }
    }
  }
}
