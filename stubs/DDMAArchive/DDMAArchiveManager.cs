// Stand-in for the document archive product (DDMA) behind Torderel.Ixrenex.DDMA.External.Interface's
// IDDMAManager: the archive is a folder (appSetting "Torderel.Ixrenex.DDMA.ArchivePath"); each file
// in it is an archived document, its unique id is its path relative to the folder. Selecting a
// document shows the archive's documents in a list to choose from; reading a document returns the
// file's bytes, its path and its name as description.
namespace Torderel.Ixrenex.DDMA.Archive
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.DDMA.External.Interface;

    [Service(typeof(IDDMAManager))]
    public class DDMAArchiveManager : IDDMAManager
    {
        public const string ArchivePathSetting = "Torderel.Ixrenex.DDMA.ArchivePath";

        private Exception latestException;

        /// <summary>Chooses one of the archive's document ids (null: cancelled); by default a selection dialog.</summary>
        public Func<string[], string> SelectDocument { get; set; } = ShowSelectionDialog;

        public string ArchivePath => ConfigurationManager.AppSettings[ArchivePathSetting];

        public bool IsDDMAInstalled() => !string.IsNullOrEmpty(this.ArchivePath) && Directory.Exists(this.ArchivePath);

        public Exception GetLatestOccurredException() => this.latestException;

        public ErrorCodes GetActiveDMS(out DMSType dms)
        {
            dms = this.IsDDMAInstalled() ? DMSType.Dms : DMSType.None;
            return ErrorCodes.OK;
        }

        /// <summary>The document the user chooses among the archive's files (of the document type's subfolder, when there is one).</summary>
        public ErrorCodes GetDocumentGUIDSingleSelect(string applikation, string applikationsgruppe, string bereich, string dokumententyp, string zentraleMandantenNummer, out DDMADocument document)
        {
            document = default(DDMADocument);
            try
            {
                if (!this.IsDDMAInstalled())
                {
                    return ErrorCodes.DDMANotAccessible;
                }

                string root = this.ArchivePath;
                string folder = !string.IsNullOrEmpty(dokumententyp) && Directory.Exists(Path.Combine(root, dokumententyp)) ? Path.Combine(root, dokumententyp) : root;
                string[] ids = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))
                    .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                    .ToArray();
                string chosen = this.SelectDocument(ids);
                if (chosen == null)
                {
                    return ErrorCodes.Cancel;
                }

                document.uniqueDocId = chosen;
                document.Bezeichnung = Path.GetFileNameWithoutExtension(chosen);
                return ErrorCodes.OK;
            }
            catch (Exception e)
            {
                this.latestException = e;
                return ErrorCodes.EXCEPTION_OCCURRED;
            }
        }

        public ErrorCodes GetDocumentStreamFromGuid(string uniqueDocId, out DMSDokumentInfos dokumentInfos, out byte[] binaryData)
        {
            dokumentInfos = default(DMSDokumentInfos);
            binaryData = null;
            try
            {
                if (!this.IsDDMAInstalled())
                {
                    return ErrorCodes.DDMANotAccessible;
                }

                string root = Path.GetFullPath(this.ArchivePath);
                string file = string.IsNullOrEmpty(uniqueDocId) ? null : Path.GetFullPath(Path.Combine(root, uniqueDocId));
                if (file == null || !file.StartsWith(root, StringComparison.Ordinal) || !File.Exists(file))
                {
                    return ErrorCodes.DocumentNotFound;
                }

                binaryData = File.ReadAllBytes(file);
                dokumentInfos.Pfad = file;
                dokumentInfos.Dokumentbeschreibung = Path.GetFileNameWithoutExtension(file);
                return ErrorCodes.OK;
            }
            catch (Exception e)
            {
                this.latestException = e;
                return ErrorCodes.EXCEPTION_OCCURRED;
            }
        }

        private static string ShowSelectionDialog(string[] ids)
        {
            using (var form = new Form { Text = "Dokumentenarchiv", Width = 480, Height = 360, StartPosition = FormStartPosition.CenterScreen })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                list.Items.AddRange(ids.Cast<object>().ToArray());
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                return form.ShowDialog() == DialogResult.OK ? list.SelectedItem as string : null;
            }
        }
    }
}
