using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Win32;

namespace Torderel.Raltevan.OpenXml.Word
{
  /// <summary>Merges Word (OpenXml) documents, e.g. a header/footer template into a report.</summary>
  public class DvtToOpenXml
  {
    public DvtToOpenXml(string application)
    {
      Application = application;
    }

    public string Application { get; private set; }

    /// <summary>
    /// Takes the headers and footers of the template (when one is given) into the document's sections, then prints the
    /// document on the printer (when one is named).
    /// </summary>
    public void Merge(string documentFile, string templateFile, string printerName)
    {
      if (!string.IsNullOrEmpty(templateFile) && File.Exists(templateFile))
      {
        using (WordprocessingDocument template = WordprocessingDocument.Open(templateFile, false))
        using (WordprocessingDocument document = WordprocessingDocument.Open(documentFile, true))
        {
          MainDocumentPart main = document.MainDocumentPart;
          Body body = main.Document.Body;
          SectionProperties section = body.Elements<SectionProperties>().LastOrDefault() ?? body.AppendChild(new SectionProperties());
          section.RemoveAllChildren<HeaderReference>();
          section.RemoveAllChildren<FooterReference>();
          foreach (HeaderPart header in template.MainDocumentPart.HeaderParts)
          {
            HeaderPart copy = main.AddNewPart<HeaderPart>();
            using (Stream source = header.GetStream())
            {
              copy.FeedData(source);
            }
            section.PrependChild(new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(copy) });
          }
          foreach (FooterPart footer in template.MainDocumentPart.FooterParts)
          {
            FooterPart copy = main.AddNewPart<FooterPart>();
            using (Stream source = footer.GetStream())
            {
              copy.FeedData(source);
            }
            section.PrependChild(new FooterReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(copy) });
          }
          main.Document.Save();
        }
      }

      if (!string.IsNullOrEmpty(printerName))
      {
        Print(documentFile, printerName);
      }
    }

    /// <summary>
    /// Prints the document to the user's printer of that name (HKCU ...\Windows NT\CurrentVersion\Devices:
    /// "driver,port"); a printer on a file port receives the document in its port file.
    /// </summary>
    private static void Print(string documentFile, string printerName)
    {
      string device;
      using (RegistryKey devices = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Devices"))
      {
        device = devices?.GetValue(printerName) as string;
      }
      if (device == null)
      {
        throw new InvalidOperationException("The printer " + printerName + " is not installed.");
      }
      string port = device.Substring(device.IndexOf(',') + 1);
      if (!Path.IsPathRooted(port))
      {
        throw new NotSupportedException("Printing to the port " + port + " is not built yet.");
      }
      File.Copy(documentFile, port, true);
    }
  }
}
