using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.BusinessCore.MainController.Business;
using Environment = Torderel.VGS.BusinessCore.MainController.Business.Environment;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Renames or moves working papers below the document path, as listed tab-separated in the
    /// "Umbenennung" section of the INI file in the package.
    /// </summary>
    public class QmHandbuchExchange
    {
        public static string QmHandbuchLinksContentName = "ProCheck.ini";
        private enum FilePathAttribute
        {
            Source = 10,
            Target = 20
        };

        private readonly ZipArchive zipArchive;

        private readonly string Section = "[Umbenennung]";

        private readonly BusinessController businessController;

        public QmHandbuchExchange(ZipArchive zipArchive, BusinessController businessController)
        {
            this.zipArchive = zipArchive;
            this.businessController = businessController;
        }

        //Propagierung der Links
        public void SyncLinks()
        {
            var filePathOrig = GetDocPath();

            //ini laden
            var iniString = zipArchive.ReadContent(QmHandbuchLinksContentName, true);
            // A missing file, an empty file or a file without the section is logged and nothing is
            // moved.
            if (string.IsNullOrEmpty(iniString) || !iniString.Contains(Section)) 
            {
                Tracer.Error("Torderel.VGS.Client.Error", "In ProCheck.ini wurde keine Sektion 'Umbenennung' gefunden!");
                return; 
            }

            //Abschnitt "Umbenennung" lesen
            var sectionContent = GetSectionContent(iniString, Section);

            //in Zeilen aufteilen
            var lines = sectionContent.Split('\n');
            // Each line is handled on its own: a bad or missing entry is skipped and later lines
            // still run.
            foreach (var line in lines)
            {
                var lineTokens = line.Split('\t');

                // The source and target are both null for lines without exactly four tab-separated
                // fields, such as the blank lines around the section.
                var fileSource = GetFile(lineTokens, filePathOrig, FilePathAttribute.Source);

                var fileTarget = GetFile(lineTokens, filePathOrig, FilePathAttribute.Target);

                //Datei existiert nicht...
                if (!File.Exists(fileSource))
                {
                    Tracer.Warning("Torderel.VGS.Client.Error", "File: " + fileSource + " wurde nicht gefunden und wird somit nicht umkopiert bzw. umbenannt.");
                    continue;
                }

                //kein gültiges Ziel
                if (fileTarget == null)
                {
                    continue;
                }

                //Datei umbenennen
                if (fileSource != fileTarget)
                {
                    //Ziel weg
                    if (!string.Equals(Path.GetFullPath(fileSource), Path.GetFullPath(fileTarget), StringComparison.OrdinalIgnoreCase))
                    {
                        CheckTargetAndDelete(fileTarget);
                    }

                    //noch nicht vorhande Ziel-Dir erstellen
                    CheckTargetDir(fileTarget);

                    //Datei umbenennen
                    File.Move(fileSource, fileTarget);
                }
            }
        }

        //Dokumentpfad holen
        private string GetDocPath()
        {
            // The working papers live in the "Arbeitspapiere" folder below the data path of this
            // environment.
            var e = new Environment(businessController.WorkItem, "K0000127");
            return Path.Combine(e.DataPath, "Arbeitspapiere"); 
        }

        /// <summary>
        /// File.Move throws if the target exists, so an existing target is deleted first and is
        /// overwritten by the source.
        /// </summary>
        private static void CheckTargetAndDelete(string fileTarget)
        {
            if (File.Exists(fileTarget))
            {
                File.Delete(fileTarget);
            }
        }

        /// <summary>
        /// File.Move does not create missing folders, so the target folder is created first.
        /// </summary>
        private static void CheckTargetDir(string fileTarget)
        {
            var directory = Path.GetDirectoryName(fileTarget);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Returns the text between the section header and the next "[", or up to the end when no
        /// other section follows. With "[A]x[Umbenennung]\nl1\n[B]" the result is "\nl1\n".
        /// </summary>
        private static string GetSectionContent(string iniString, string section)
        {
            //vorhergehende Sektionen rausfiltern
            iniString = iniString.Substring(iniString.IndexOf(section, StringComparison.Ordinal));

            // This removes every copy of the header text, not only the first.
            iniString = iniString.Replace(section, "");

            //abgrenzung von nächste Section
            int index = iniString.IndexOf("[", 0, StringComparison.Ordinal);
            // When index is 0 the text starts with "[", and nothing is cut.
            if (index > 0)
            {
                iniString = iniString.Remove(index);
            }

            return iniString;
        }

        /// <summary>
        /// Fields are source folder, source file, target folder and target file. Only the last
        /// field is stripped of "\r", because it ends the line in CRLF files.
        /// </summary>
        private static string GetFile(string[] fileTokens, string docPath, FilePathAttribute filePathAttribute)
        {
            string filePath = null;

            if (fileTokens.Length != 4)
            {
                return filePath;
            }

            try
            {
                if (filePathAttribute == FilePathAttribute.Source)
                {
                    filePath = Path.Combine(docPath, fileTokens[0], fileTokens[1]);
                }
                if (filePathAttribute == FilePathAttribute.Target)
                {
                    filePath = Path.Combine(docPath, fileTokens[2], fileTokens[3].Replace("\r", ""));
                }

                // Paths that resolve outside the document path, for example through "..", are
                // rejected and returned as null.
                if (filePath != null && !IsInsideFolder(filePath, docPath))
                {
                    Tracer.Error("Torderel.VGS.Client.Error", "Pfad liegt außerhalb des Dokumentpfads: " + filePath);
                    filePath = null;
                }
            }
            catch (ArgumentException e)
            {
                Tracer.Error("Torderel.VGS.Client.Error", "ArgumentException in Zeile: " + fileTokens[0] + " " + fileTokens[1] + " " + fileTokens[2] + " " + fileTokens[3]);
                Tracer.Error("Torderel.VGS.Client.Error", e);
                filePath = null;
            }

            return filePath;
        }

        /// <summary>
        /// The trailing separator keeps a sibling folder such as "Arbeitspapiere2" from matching
        /// the base "Arbeitspapiere". The comparison ignores case, as Windows paths do.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            var basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
