// Stand-in for the PDF COM server (CLSID D5DE5B5B-9595-47D8-8085-F9E3D1F1A732, interop assembly
// TORDEREL.PDFIntegration.Interop.PDFDirectorBase) that the company analysis creates its PDF files with.
// Only the members the callers use are written:
//  - PDF profiles (PDFParamManager.GetParamDisplayFromID): read from the profile file named by appSettings
//    "TORDEREL.PDFIntegration.ProfilesFile" (XML: <Profiles><Profile Id="51" Name="Standard" Tool="1" Encrypt="0"/>),
//    relative paths beside the program. Tool 1 is the printer driver. This stand-in cannot encrypt: a profile asking
//    for encryption does not complete its security settings (CompleteSecuritySettings returns 1).
//  - The printer driver (PDFPrinter): CreatePDFPrinter installs a printer for the user the Windows way
//    (HKCU\Software\Microsoft\Windows NT\CurrentVersion\Devices: name = "winspool,<port>") whose port is a spool
//    file; what is printed to that port (an OpenXml Word document) is rendered into the target PDF when the printer
//    is deleted (DeletePdfPrinter): the document's paragraphs and table rows as text lines, a real minimal PDF.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Microsoft.Win32;

namespace TORDEREL.PDFIntegration.Interop.PDFDirectorBase
{
    /// <summary>Security settings of a PDF profile.</summary>
    [Guid("50E6A6B1-D066-42CF-9901-15A118EB7A6C")]
    public interface IPDFSecuritySettings
    {
        /// <summary>0 when the settings are complete for creating the PDF.</summary>
        int CompleteSecuritySettings();
    }

    /// <summary>The profiles of an application (Init) and the parameter set chosen last.</summary>
    [Guid("D5DE5B5B-9595-47D8-8085-F9E3D1F1A732")]
    public class PDFParamManager
    {
        public const string ProfilesFileSetting = "TORDEREL.PDFIntegration.ProfilesFile";

        private string application;

        /// <summary>The parameter set made current by SetParamSet.</summary>
        public object CurrentParamSet { get; private set; }

        public void Init(string applicationId, string user)
        {
            this.application = applicationId;
        }

        /// <summary>The profile's display object, or null when there is no profile of that id.</summary>
        public object GetParamDisplayFromID(int id)
        {
            if (this.application == null)
            {
                throw new InvalidOperationException("PDFParamManager: Init was not called.");
            }

            string file = ConfigurationManager.AppSettings[ProfilesFileSetting];
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }

            if (!Path.IsPathRooted(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }

            if (!File.Exists(file))
            {
                return null;
            }

            XElement profile = XDocument.Load(file).Root?.Elements("Profile").FirstOrDefault(element => (int?)element.Attribute("Id") == id);
            if (profile == null)
            {
                return null;
            }

            return new PDFParamDisplay
            {
                ID = id,
                Name = (string)profile.Attribute("Name") ?? string.Empty,
                PDFTool = (int?)profile.Attribute("Tool") ?? 1,
                Encrypt = (int?)profile.Attribute("Encrypt") == 1,
            };
        }

        public void SetParamSet(object paramSet)
        {
            this.CurrentParamSet = paramSet;
        }
    }

    /// <summary>A profile as shown for choosing it.</summary>
    public class PDFParamDisplay
    {
        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>The tool that writes the PDF: 1 = printer driver.</summary>
        public object PDFTool { get; set; }

        public bool Encrypt { get; set; }

        /// <summary>A new parameter set with the profile's values.</summary>
        public object GetParamSet()
        {
            return new PDFParamset { ParamDisplay = this, PDFPrinter = new PDFPrinter(), SecuritySettings = new PDFSecuritySettings(this.Encrypt) };
        }
    }

    /// <summary>The parameters for creating one PDF.</summary>
    public class PDFParamset
    {
        public PDFParamDisplay ParamDisplay { get; set; }

        public PDFPrinter PDFPrinter { get; set; }

        public object SecuritySettings { get; set; }
    }

    public class PDFSecuritySettings : IPDFSecuritySettings
    {
        private readonly bool encrypt;

        public PDFSecuritySettings(bool encrypt)
        {
            this.encrypt = encrypt;
        }

        public int CompleteSecuritySettings()
        {
            // no encryption here: a profile asking for it cannot be completed
            return this.encrypt ? 1 : 0;
        }
    }

    /// <summary>The PDF printer driver: a printer per PDF, whose port is a spool file.</summary>
    public class PDFPrinter
    {
        public const string DevicesKey = @"Software\Microsoft\Windows NT\CurrentVersion\Devices";

        public void MakeUniquePrinterName(out string printerName)
        {
            using (RegistryKey devices = Registry.CurrentUser.CreateSubKey(DevicesKey))
            {
                do
                {
                    printerName = "PDF-Drucker " + Guid.NewGuid().ToString("N").Substring(0, 8);
                }
                while (devices.GetValue(printerName) != null);
            }
        }

        public void CreatePDFPrinter(string driverName, string printerName, string targetDirectory, string targetFile)
        {
            string spool = Path.Combine(Path.GetTempPath(), "PdfServer");
            Directory.CreateDirectory(spool);
            string port = Path.Combine(spool, printerName + ".prn");
            File.Delete(port);
            File.WriteAllText(port + ".target", Path.Combine(targetDirectory, targetFile));
            using (RegistryKey devices = Registry.CurrentUser.CreateSubKey(DevicesKey))
            {
                devices.SetValue(printerName, "winspool," + port);
            }
        }

        /// <summary>Renders what was printed into the target PDF, then removes the printer.</summary>
        public void DeletePdfPrinter(string printerName)
        {
            string port;
            using (RegistryKey devices = Registry.CurrentUser.CreateSubKey(DevicesKey))
            {
                string device = devices.GetValue(printerName) as string;
                if (device == null)
                {
                    return;
                }

                port = device.Substring(device.IndexOf(',') + 1);
                devices.DeleteValue(printerName, false);
            }

            try
            {
                if (File.Exists(port))
                {
                    WritePdf(File.ReadAllText(port + ".target"), DocumentLines(port));
                }
            }
            finally
            {
                File.Delete(port);
                File.Delete(port + ".target");
            }
        }

        /// <summary>The printed Word document's paragraphs (table rows: their cells tab-separated) as lines.</summary>
        private static IList<string> DocumentLines(string documentFile)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (ZipArchive package = ZipFile.OpenRead(documentFile))
            using (Stream part = package.GetEntry("word/document.xml").Open())
            {
                XElement body = XDocument.Load(part).Root.Element(w + "body");
                var lines = new List<string>();
                foreach (XElement block in body.Elements())
                {
                    if (block.Name == w + "p")
                    {
                        lines.Add(string.Concat(block.Descendants(w + "t").Select(text => text.Value)));
                    }
                    else if (block.Name == w + "tbl")
                    {
                        lines.AddRange(block.Elements(w + "tr").Select(row => string.Join("\t", row.Elements(w + "tc").Select(cell => string.Concat(cell.Descendants(w + "t").Select(text => text.Value))))));
                    }
                }

                return lines;
            }
        }

        /// <summary>A PDF of A4 pages with the lines in Helvetica 10 pt (WinAnsi).</summary>
        private static void WritePdf(string pdfFile, IList<string> lines)
        {
            const int LinesPerPage = 60;
            Encoding ansi = Encoding.GetEncoding(1252);
            var pages = new List<IList<string>>();
            for (int start = 0; start == 0 || start < lines.Count; start += LinesPerPage)
            {
                pages.Add(lines.Skip(start).Take(LinesPerPage).ToList());
            }

            // objects: 1 catalog, 2 pages, 3 font, then per page: page, content
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((page, index) => (4 + index * 2) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            foreach (IList<string> page in pages)
            {
                var content = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                foreach (string line in page)
                {
                    content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ")).Append(") '\n");
                }

                content.Append("ET");
                int contentObject = objects.Count + 2;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentObject + " 0 R >>");
                objects.Add("<< /Length " + ansi.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            using (var output = new MemoryStream())
            {
                var offsets = new List<long>();
                void Write(string text)
                {
                    byte[] bytes = ansi.GetBytes(text);
                    output.Write(bytes, 0, bytes.Length);
                }

                Write("%PDF-1.4\n");
                for (int index = 0; index < objects.Count; index++)
                {
                    offsets.Add(output.Position);
                    Write((index + 1) + " 0 obj\n" + objects[index] + "\nendobj\n");
                }

                long xref = output.Position;
                Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    Write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                }

                Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(pdfFile, output.ToArray());
            }
        }
    }
}
