/*
 * Builds a throwaway copy of the shipped template data directory in a fresh temp folder, so
 * data-access tests can read the vendor and own catalogues and their template files from disk. The
 * constructor creates the folders first. It then writes the template files and the XML catalogues
 * through Write and the string builders Bezeichnung, Vertrag and Schreiben. All of these use the
 * fixed GUIDs declared at the top, so tests can look entries up by key. Dispose clears file
 * attributes and deletes the whole tree, and it must be called when the test is done.
 */
using System;
using System.IO;
using Torderel.VGM.Interface;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>
    /// A template data directory as the program ships it: the vendor catalogues (*_torderel.xml),
    /// the own catalogues and folders under eigenemuster\ (named with the paths Datenzugriff uses),
    /// the template files and the page pattern muster_expertise.htm.
    /// </summary>
    internal sealed class TemplateData : IDisposable
    {
        /// <summary>
        /// Fixed keys shared by the catalogues and the tests. The Bez values are names that
        /// contracts and letters refer to, the Vertrag and Schreiben values are the entries' own
        /// keys, and every entry points to the one Quelle.
        /// </summary>
        public static readonly Guid QuelleTorderel = new Guid("a0000000-0000-0000-0000-000000000001");
        public static readonly Guid BezArbeitsvertrag = new Guid("b0000000-0000-0000-0000-000000000001");
        public static readonly Guid BezTestament = new Guid("b0000000-0000-0000-0000-000000000002");
        public static readonly Guid BezKuendigung = new Guid("b0000000-0000-0000-0000-000000000003");
        public static readonly Guid BezAbmahnung = new Guid("b0000000-0000-0000-0000-000000000004");
        public static readonly Guid VertragArbeitsvertrag = new Guid("c0000000-0000-0000-0000-000000000001");
        public static readonly Guid VertragTestament = new Guid("c0000000-0000-0000-0000-000000000002");
        public static readonly Guid SchreibenKuendigung = new Guid("c0000000-0000-0000-0000-000000000003");
        public static readonly Guid SchreibenAbmahnung = new Guid("c0000000-0000-0000-0000-000000000004");
        public static readonly Guid VertragEigen = new Guid("c0000000-0000-0000-0000-000000000005");

        public TemplateData()
        {
            // A new GUID per instance gives every test its own root, so tests never share files.
            // The "N" format writes the GUID without hyphens.
            this.Root = Path.Combine(Path.GetTempPath(), "vgm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Root);
            // The folders must exist before any file is written under them, because
            // File.WriteAllText does not create directories.
            foreach (string folder in new[] { @"eigenemuster\config\", @"eigenemuster\daten\vertraege\", @"eigenemuster\daten\schreiben\", @"eigenemuster\daten\checklisten\" })
            {
                Directory.CreateDirectory(Path.Combine(this.Root, folder));
            }

            // The two template files live directly under the root. Their absolute paths are kept
            // so tests can compare them with what the catalogues resolve to.
            this.ArbeitsvertragFile = this.WriteTemplateFile("arbeitsvertrag.doc", "Arbeitsvertrag Muster");
            this.TestamentFile = this.WriteTemplateFile("testament.doc", "Testament Muster");

            Write("quellen_torderel.xml", "<quellen><quelle><guid>" + QuelleTorderel + "</guid><text>Torderel Muster</text></quelle></quellen>");
            Write("bezeichnungen_torderel.xml", "<bezeichnungen>" +
                Bezeichnung(BezArbeitsvertrag, "Arbeitsvertrag") + Bezeichnung(BezTestament, "Testament") +
                Bezeichnung(BezKuendigung, "Kündigung") + Bezeichnung(BezAbmahnung, "Abmahnung") + "</bezeichnungen>");
            Write("rechtsgebiete_torderel.xml", "<rechtsgebiete>" +
                "<rechtsgebiet><guid>" + Globals.RechtsgebietGuids.Arbeitsrecht + "</guid><text>Arbeitsrecht</text><TypID>1</TypID></rechtsgebiet>" +
                "<rechtsgebiet><guid>" + Globals.RechtsgebietGuids.Erbrecht + "</guid><text>Erbrecht</text><TypID>2</TypID></rechtsgebiet>" +
                "</rechtsgebiete>");
            // The Arbeitsvertrag entry stores an absolute path plus an assistant element, while
            // the Testament entry stores a relative path and no extra element, so both path forms
            // appear in one catalogue.
            Write("vertraege_torderel.xml", "<vertraege>" +
                Vertrag(VertragArbeitsvertrag, BezArbeitsvertrag, Globals.RechtsgebietGuids.Arbeitsrecht, this.ArbeitsvertragFile, "<assistent>av.ezf</assistent>") +
                Vertrag(VertragTestament, BezTestament, Globals.RechtsgebietGuids.Erbrecht, @"vertraege\testament.doc", string.Empty) +
                "</vertraege>");
            // Kündigung before Abmahnung: the selection sorts them.
            Write("schreiben_torderel.xml", "<dokumente>" +
                Schreiben(SchreibenKuendigung, BezKuendigung) + Schreiben(SchreibenAbmahnung, BezAbmahnung) + "</dokumente>");

            // Own catalogues: one own contract, filed with a path relative to the data path.
            this.WriteTemplateFile(@"eigenemuster\daten\vertraege\eigen.doc", "eigener Vertrag");
            // The own contract reuses the Arbeitsvertrag name and Arbeitsrecht, but it has its own
            // key VertragEigen and a path relative to the root.
            Write(@"eigenemuster\config\vertraege_eigene.xml", "<vertraege>" +
                Vertrag(VertragEigen, BezArbeitsvertrag, Globals.RechtsgebietGuids.Arbeitsrecht, @"eigenemuster\daten\vertraege\eigen.doc", string.Empty) + "</vertraege>");
            // Empty user catalogues for sources and names, so the own-catalogue side finds its
            // files even though they hold no entries.
            Write(@"eigenemuster\config\quellen_user.xml", "<quellen/>");
            Write(@"eigenemuster\config\bezeichnungen_user.xml", "<bezeichnungen/>");

            // The page pattern is copied from the test assembly's output directory, so it must be
            // deployed there. File.Copy throws if the source is missing or the target already
            // exists.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "muster_expertise.htm"), Path.Combine(this.Root, "muster_expertise.htm"));
        }

        public string Root { get; private set; }

        public string ArbeitsvertragFile { get; private set; }

        public string TestamentFile { get; private set; }

        /// <summary>The lock file of the own catalogues.</summary>
        public string LockFile
        {
            // Only the path is built here. The file itself is neither created nor checked.
            get { return Path.Combine(this.Root, @"eigenemuster\lock.xml"); }
        }

        /// <summary>
        /// Writes plain text under the root and returns the absolute path. The target folder must
        /// already exist, and an existing file is overwritten.
        /// </summary>
        public string WriteTemplateFile(string relativePath, string content)
        {
            string path = Path.Combine(this.Root, relativePath);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// A recursive Directory.Delete fails on read-only files. Resetting every file to Normal
        /// first lets the delete succeed whatever attributes were set during the test.
        /// </summary>
        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(this.Root, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }

            Directory.Delete(this.Root, true);
        }

        private void Write(string relativePath, string xml)
        {
            // Prefixes the UTF-8 XML declaration. File.WriteAllText writes UTF-8 by default, so
            // the declaration matches the bytes, including the umlaut in Kündigung.
            File.WriteAllText(Path.Combine(this.Root, relativePath), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
        }

        /// <summary>
        /// Values are concatenated without escaping, so text must not contain XML special
        /// characters such as &lt; or &amp;.
        /// </summary>
        private static string Bezeichnung(Guid guid, string text)
        {
            return "<bezeichnung><guid>" + guid + "</guid><text>" + text + "</text></bezeichnung>";
        }

        /// <summary>
        /// Builds one contract element. The key is repeated in sNotiz, so each entry's note is
        /// distinct ("Notiz" followed by the key). The extra text is appended verbatim before the
        /// closing tag.
        /// </summary>
        private static string Vertrag(Guid guid, Guid bezeichnung, Guid rechtsgebiet, string path, string extra)
        {
            return "<vertrag><guidMuster>" + guid + "</guidMuster><MusterTyp>Vertrag</MusterTyp><Stand>2020-05-01</Stand>" +
                   "<bezeichnungen><bezeichnung>" + bezeichnung + "</bezeichnung></bezeichnungen><guidQuelle>" + QuelleTorderel + "</guidQuelle>" +
                   "<rechtsgebiete><rechtsgebiet>" + rechtsgebiet + "</rechtsgebiet></rechtsgebiete>" +
                   "<sFilePath>" + path + "</sFilePath><sNotiz>Notiz " + guid + "</sNotiz>" + extra + "</vertrag>";
        }

        /// <summary>
        /// Letters carry no Rechtsgebiet. Their file path is derived from the key as
        /// schreiben\&lt;guid&gt;.doc, using Guid's default hyphenated format.
        /// </summary>
        private static string Schreiben(Guid guid, Guid bezeichnung)
        {
            return "<schreiben><guidMuster>" + guid + "</guidMuster><MusterTyp>Anschreiben</MusterTyp><Stand>2021-02-03</Stand>" +
                   "<bezeichnungen><bezeichnung>" + bezeichnung + "</bezeichnung></bezeichnungen><guidQuelle>" + QuelleTorderel + "</guidQuelle>" +
                   "<sFilePath>schreiben\\" + guid + ".doc</sFilePath><sNotiz></sNotiz></schreiben>";
        }
    }
}
