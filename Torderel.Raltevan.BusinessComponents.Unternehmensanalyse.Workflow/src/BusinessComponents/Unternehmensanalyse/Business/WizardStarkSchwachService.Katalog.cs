/*
 * Builds the question catalogue of a company in the newest case from an XML file in the program
 * folder. GetDatas loads the file, fixes the case, company and start view, and builds one
 * FragenIdHierarchie tree per view through Fill, which attaches each view's stored answers by node
 * number and averages group grades upward. It then lists the tabs: total profile, catalogue of
 * measures, and one per leaf question, carrying the texts and grade labels that Describe reads.
 * DrsLightAllData holds the result, and its ErmittleTabenForTreeItem hands out the tabs for a tree
 * node, finding nodes with the hierarchy's recursive searches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The question catalogue of the component W0000210, read from "Fragenkatalog.xml" in the component's program
    /// folder: &lt;Fragenkatalog Knoten="root node"&gt; with nested &lt;Frage Knoten="node id" Id="1.2" Text="..."&gt; (groups
    /// and questions); a question describes itself by the attributes Dimension, Bereich, Risiko, Indikator,
    /// Hypothese, Bezug and lists its answer grades as &lt;Note Wert="1..6" Kurz="..." Lang="..."/&gt;.
    /// </summary>
    public partial class WizardStarkSchwachService
    {
        public const string CatalogueFile = "Fragenkatalog.xml";

        /// <summary>
        /// The catalogue of the company in the current case with the stored answers of each view (an answer: grade
        /// and "explanation|reason|measure" texts); a group's grade is the mean of its answered questions'. Null
        /// without a catalogue.
        /// </summary>
        public IDrsLightAllData GetDatas(int zmsdId, int knotenId, string progPath)
        {
            // A null program path is combined as an empty string, so the file is then looked for
            // relative to the working directory.
            string file = Path.Combine(progPath ?? string.Empty, CatalogueFile);
            // Without the catalogue nothing else runs: no service fields are set, no folders are
            // created, and the caller gets null.
            if (!File.Exists(file))
            {
                return null;
            }

            XElement catalogue = XDocument.Load(file).Root;
            // The newest case is the row with the highest Fallnummer; with no case rows, fall is
            // null and the case number used from here on is 0.
            DataRow fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
            int fallnummer = fall == null ? 0 : (int)fall["Fallnummer"];
            short sicht = GetSichtweiseFromDb(fallnummer, zmsdId);
            // The case, company and view are kept in the service's fields for its other members,
            // and are set only when a catalogue exists.
            this.currentFall = fallnummer;
            this.currentZmsd = zmsdId;
            // A negative view from the database means none is stored, and the start view falls
            // back to Mittel; any other value is cast to the enum unchanged.
            this.currentSicht = sicht < 0 ? Sichtweisen.Mittel : (Sichtweisen)sicht;

            DataTable answers = Read().Tables["Antworten"];
            var data = new DrsLightAllData
            {
                Fallnummer = fallnummer,
                ZmsdId = zmsdId,
                SichtweiseStart = this.currentSicht,
                CompPath210 = progPath,
                RaltevanAusgabePath = GetAusgabePath(),
                RaltevanTempPath = Folder(Path.GetTempPath(), "Raltevan"),
                DictUserStartTaben = new Dictionary<int, short>(),
                DictCalcRootItem = new Dictionary<short, IFragenIdHierarchie>(),
                ListTabsTableInfo = new List<ITabsTableInfos>(),
            };
            // One work folder per case and company below Raltevan\W0000210 in the temp path; for
            // example, case 7 and company 42 give "F007_42". Folder creates every missing level.
            string work = Folder(data.RaltevanTempPath, "W0000210", "F" + fallnummer.ToString("D03", CultureInfo.InvariantCulture) + "_" + zmsdId.ToString(CultureInfo.InvariantCulture));
            data.RaltevanTempAusgabePath210 = Folder(work, "Dateien");
            data.RaltevanTempOpenDocsPath210 = Folder(work, "OpenDocs");

            // One tree per view 0, 1 and 2, each filled only with that view's answer rows
            // (Kalkulation = view). The lookup for Root below throws unless the start view's value
            // is 0, 1 or 2.
            for (short view = 0; view <= 2; view++)
            {
                // The root has an empty FragenId and takes its node number from the catalogue
                // element, which is 0 when the attribute is missing or not numeric.
                var root = new FragenIdHierarchie { Knoten = Number(catalogue, "Knoten"), FragenId = string.Empty, Texte = (string)catalogue.Attribute("Text") ?? string.Empty };
                // The filter is formatted with the invariant culture, so the numbers reach
                // DataTable.Select as plain digits.
                Fill(root, catalogue, answers.Select(string.Format(CultureInfo.InvariantCulture, "Fallnummer = {0} AND ZmsdId = {1} AND Kalkulation = {2}", fallnummer, zmsdId, view)));
                data.DictCalcRootItem[view] = root;
            }

            data.Root = (FragenIdHierarchie)data.DictCalcRootItem[(short)data.SichtweiseStart];
            // Ranks 0 and 1 belong to the two whole-catalogue tabs, so question tabs start at rank
            // 2.
            data.ListTabsTableInfo.Add(new TabsTableInfos { KindOfTab = TabenArten.tabGesamtProfil, Rang = 0, FragenId = string.Empty, ActChoosedSichtweiseQualitativ = -1 });
            data.ListTabsTableInfo.Add(new TabsTableInfos { KindOfTab = TabenArten.tabMassnahmenKatalog, Rang = 1, FragenId = string.Empty, ActChoosedSichtweiseQualitativ = -1, AusgabeChoosedRisks = 15 });
            int rang = 2;
            // Only Frage elements without nested Frage count as questions, so groups get no tab
            // here. Descendants walks in document order, so ranks follow the order of the file.
            foreach (XElement question in catalogue.Descendants("Frage").Where(element => element.Elements("Frage").Any() == false))
            {
                data.ListTabsTableInfo.Add(new TabsTableInfos
                {
                    KindOfTab = TabenArten.tabFragebogenfragen,
                    Rang = rang++,
                    FragenId = (string)question.Attribute("Id"),
                    ActChoosedSichtweiseQualitativ = -1,
                    QualitativInfos = Describe(question),
                });
            }
            return data;
        }

        /// <summary>
        /// Recursive and depth-first: each child is appended to the parent and gets its answer,
        /// then its own subtree is built before its grade is derived. This makes group grades rise
        /// from the leaves upward.
        /// </summary>
        private static void Fill(FragenIdHierarchie parent, XElement element, DataRow[] answers)
        {
            foreach (XElement child in element.Elements("Frage"))
            {
                var item = new FragenIdHierarchie { Knoten = Number(child, "Knoten"), FragenId = (string)child.Attribute("Id"), Texte = (string)child.Attribute("Text") ?? string.Empty };
                parent.Children.Add(item);
                // Only the first answer row with the node number is used, and later duplicates are
                // ignored. A node without a numeric Knoten has the number 0 and matches rows with
                // KnotenId 0.
                DataRow answer = answers.FirstOrDefault(row => (int)row["KnotenId"] == item.Knoten);
                if (answer != null)
                {
                    // The grade is taken only when Wert is a string that parses invariantly, such
                    // as "2.5"; otherwise Note stays null, while the texts below are still read.
                    if (decimal.TryParse(answer["Wert"] as string, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal note))
                    {
                        item.Note = note;
                    }
                    // For example, "a|b" gives explanation a, reason b and an empty measure. Parts
                    // after the third are dropped, and a null Wert2 gives three empty texts.
                    string[] texts = ((answer["Wert2"] as string) ?? string.Empty).Split('|');
                    item.ErlaeuterungsText = texts[0];
                    item.BegruendungText = texts.Length > 1 ? texts[1] : string.Empty;
                    item.MassnahmeText = texts.Length > 2 ? texts[2] : string.Empty;
                }
                Fill(item, child, answers);
                // For a group, any stored grade is replaced by the mean of the children that have
                // one, rounded to one decimal. Grades 2, 3 and an unanswered child give 2.5, and
                // no answered child gives null. Decimal rounding goes to even on midpoints, so
                // 2.25 becomes 2.2.
                if (item.Children.Count > 0)
                {
                    var notes = item.Children.Where(c => c.Note.HasValue).Select(c => c.Note.Value).ToList();
                    item.Note = notes.Count == 0 ? (decimal?)null : Math.Round(notes.Average(), 1);
                }
            }
        }

        /// <summary>
        /// The list index equals the grade value: entry 0 is always an empty placeholder, and gaps
        /// get empty entries. Grades 1, 2 and 4 give five entries with index 3 empty, and
        /// Abstufungen 4. A repeated Wert adds another entry at the next index, which moves the
        /// labels of later grades up by one.
        /// </summary>
        private static QualitativInfos Describe(XElement question)
        {
            var grades = new List<IQualityRadioValue> { new QualityRadioValue { KurzText = string.Empty, LangText = string.Empty } };
            foreach (XElement grade in question.Elements("Note").OrderBy(g => Number(g, "Wert")))
            {
                while (grades.Count < Number(grade, "Wert"))
                {
                    grades.Add(new QualityRadioValue { KurzText = string.Empty, LangText = string.Empty });
                }
                grades.Add(new QualityRadioValue { KurzText = (string)grade.Attribute("Kurz") ?? string.Empty, LangText = (string)grade.Attribute("Lang") ?? string.Empty });
            }
            return new QualitativInfos
            {
                DimensionText = (string)question.Attribute("Dimension") ?? string.Empty,
                BereichText = (string)question.Attribute("Bereich") ?? string.Empty,
                RisikoText = (string)question.Attribute("Risiko") ?? string.Empty,
                IndikatorText = (string)question.Attribute("Indikator") ?? string.Empty,
                FrageText = (string)question.Attribute("Text") ?? string.Empty,
                Hypothese = (string)question.Attribute("Hypothese") ?? string.Empty,
                Bezug = (string)question.Attribute("Bezug") ?? string.Empty,
                Abstufungen = grades.Count - 1,
                ListQualityRadioValues = grades,
            };
        }

        /// <summary>
        /// A missing, empty or non-integer attribute gives 0 instead of an exception.
        /// </summary>
        private static int Number(XElement element, string attribute)
        {
            return int.TryParse((string)element.Attribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        /// <summary>
        /// Joins the path with the parts, creates every missing level, and returns the joined path.
        /// CreateDirectory does not fail on an existing folder, so repeated calls reuse it.
        /// </summary>
        private static string Folder(string path, params string[] parts)
        {
            string folder = Path.Combine(new[] { path }.Concat(parts).ToArray());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>The question catalogue of a company in a case (see <see cref="WizardStarkSchwachService.GetDatas"/>).</summary>
    public class DrsLightAllData : IDrsLightAllData
    {
        public IList<ITabsTableInfos> ListTabsTableInfo { get; set; }
        /// <summary>
        /// The keys are the view numbers 0 to 2 that GetDatas fills.
        /// </summary>
        public IDictionary<short, IFragenIdHierarchie> DictCalcRootItem { get; set; }
        public Sichtweisen SichtweiseStart { get; set; }
        public string ResourceNotAnswered { get; set; }
        public string ResourceTextEigen { get; set; }
        public string ResourceTextBerater { get; set; }
        public string ResourceTextFremd { get; set; }
        public string RaltevanTempOpenDocsPath210 { get; set; }
        public string RaltevanTempAusgabePath210 { get; set; }
        public int ZmsdId { get; set; }
        public int Fallnummer { get; set; }
        public string EnvironmentApplicationDataRaltevanFolder { get; set; }
        public string CompPath210 { get; set; }
        public IDictionary<int, short> DictUserStartTaben { get; set; }
        public string RaltevanAusgabePath { get; set; }
        public string RaltevanTempPath { get; set; }

        /// <summary>The catalogue in the start view (the tree the view shows).</summary>
        public FragenIdHierarchie Root { get; set; }

        /// <summary>
        /// The tabs of a catalogue node: the whole catalogue's (total profile, catalogue of measures, every question)
        /// for the root, a group's profile and its questions for a group, the question's own for a question.
        /// </summary>
        public void ErmittleTabenForTreeItem(int knotenId, IList<ITabsTableInfos> tabs)
        {
            // Nodes are searched only in the start view's tree. An unknown number, a missing Root
            // or a null list add nothing, and tabs are appended to the caller's list.
            FragenIdHierarchie node = Root?.Find(knotenId);
            if (node == null || tabs == null)
            {
                return;
            }

            // For the root, the same TabsTableInfos instances are handed out in rank order, not
            // copies, so changes to them show in ListTabsTableInfo.
            if (node == Root)
            {
                foreach (ITabsTableInfos tab in ListTabsTableInfo)
                {
                    tabs.Add(tab);
                }
                return;
            }

            // A group gets a new profile tab of rank 0 with its own FragenId; a question node gets
            // none.
            if (node.Children.Count > 0)
            {
                tabs.Add(new TabsTableInfos { KindOfTab = TabenArten.tabSonderfragen, Rang = 0, FragenId = node.FragenId, ActChoosedSichtweiseQualitativ = -1 });
            }
            // Every question tab whose FragenId lies in the node's subtree is added; for a
            // question node, that is only its own tab.
            foreach (ITabsTableInfos tab in ListTabsTableInfo.Where(t => t.KindOfTab == TabenArten.tabFragebogenfragen && node.FindItemByFragenid(t.FragenId) != null))
            {
                tabs.Add(tab);
            }
        }
    }

    public class FragenIdHierarchie : IFragenIdHierarchie
    {
        /// <summary>The node id of the catalogue (answers and files are kept by it).</summary>
        public int Knoten { get; set; }
        /// <summary>
        /// Null means unanswered, or a group without any answered child.
        /// </summary>
        public decimal? Note { get; set; }
        public string ErlaeuterungsText { get; set; } = string.Empty;
        public string BegruendungText { get; set; } = string.Empty;
        public string MassnahmeText { get; set; } = string.Empty;
        public string FragenId { get; set; }
        public IList<IFragenIdHierarchie> Children { get; set; } = new List<IFragenIdHierarchie>();
        public string Texte { get; set; }

        /// <summary>This item or the one below it with the question id.</summary>
        public IFragenIdHierarchie FindItemByFragenid(string fragenId)
        {
            // Ordinal, case-sensitive comparison. The search runs pre-order, so the first match in
            // document order wins.
            if (string.Equals(FragenId, fragenId, StringComparison.Ordinal))
            {
                return this;
            }
            return Children.Select(child => child.FindItemByFragenid(fragenId)).FirstOrDefault(found => found != null);
        }

        public FragenIdHierarchie Find(int knoten)
        {
            // Pre-order search by node number that returns the first match; children that are not
            // FragenIdHierarchie are skipped.
            return Knoten == knoten ? this : Children.OfType<FragenIdHierarchie>().Select(child => child.Find(knoten)).FirstOrDefault(found => found != null);
        }
    }

    public class TabsTableInfos : ITabsTableInfos
    {
        public short ActChoosedSichtweiseQualitativ { get; set; }
        public TabenArten KindOfTab { get; set; }
        public int Rang { get; set; }
        public short AusgabeChoosedRisks { get; set; }
        public string FragenId { get; set; }
        public IQualitativInfos QualitativInfos { get; set; }
    }

    public class QualitativInfos : IQualitativInfos
    {
        public string DimensionText { get; set; }
        public string BereichText { get; set; }
        public string RisikoText { get; set; }
        public string IndikatorText { get; set; }
        public string FrageText { get; set; }
        public string Hypothese { get; set; }
        public int Abstufungen { get; set; }
        public string Bezug { get; set; }
        public IList<IQualityRadioValue> ListQualityRadioValues { get; set; }
    }

    public class QualityRadioValue : IQualityRadioValue
    {
        public string KurzText { get; set; }
        public string LangText { get; set; }
    }
}
