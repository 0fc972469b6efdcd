/*
 * Holds the BWA page's selections and the contents of its four lists, and supports copying and
 * comparing them. Selections are compared through their seven-string form BwaStammdatenSelected,
 * list contents element by element and in order. CopyBwaContent replaces the four lists and clears
 * every selection no longer in its list; Clone relies on it so that the copy gets lists of its
 * own. AnseSettingsService fills the lists through Contents and stores them as '\n'-joined texts.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The BWA settings of the analysis: the choices on the BWA page and the contents of its four lists (BWAs of
    /// the forms 01, 04, 07 and the manual ones, each "number name").
    /// </summary>
    public class BwaStammdaten : IBwaStammdaten
    {
        public int RadioSelectedIndex { get; set; }
        public bool CheckBoxSelection { get; set; }
        /// <summary>
        /// The strings start empty rather than null.
        /// </summary>
        public string TextBoxText { get; set; } = string.Empty;
        public string ComboBoxBwa01Selection { get; set; } = string.Empty;
        public string ComboBoxBwa04Selection { get; set; } = string.Empty;
        public string ComboBoxBwa07Selection { get; set; } = string.Empty;
        public string ComboBoxManuellSelection { get; set; } = string.Empty;
        /// <summary>
        /// The lists are created once and never replaced; callers change their contents, which is
        /// why Copy clears and refills them.
        /// </summary>
        public IList<string> ComboBoxBwa01Content { get; } = new List<string>();
        public IList<string> ComboBoxBwa04Content { get; } = new List<string>();
        public IList<string> ComboBoxBwa07Content { get; } = new List<string>();
        public IList<string> ComboBoxManuellContent { get; } = new List<string>();

        /// <summary>
        /// Builds a new list on every call in a fixed order: radio index, check "1" or "0", text,
        /// then the 01, 04, 07 and manual selections, with null as empty; e.g. radio 2, checked,
        /// text "x" gives {"2", "1", "x", "", "", "", ""}.
        /// </summary>
        public IList<string> BwaStammdatenSelected
        {
            get
            {
                return new List<string>
                {
                    RadioSelectedIndex.ToString(CultureInfo.InvariantCulture), CheckBoxSelection ? "1" : "0", TextBoxText ?? string.Empty,
                    ComboBoxBwa01Selection ?? string.Empty, ComboBoxBwa04Selection ?? string.Empty,
                    ComboBoxBwa07Selection ?? string.Empty, ComboBoxManuellSelection ?? string.Empty,
                };
            }
        }

        /// <summary>
        /// The selections are copied first and CopyBwaContent runs after, so a selection the
        /// original already held outside its own list ends up empty in the clone.
        /// </summary>
        public IBwaStammdaten Clone()
        {
            var clone = new BwaStammdaten
            {
                RadioSelectedIndex = RadioSelectedIndex,
                CheckBoxSelection = CheckBoxSelection,
                TextBoxText = TextBoxText,
                ComboBoxBwa01Selection = ComboBoxBwa01Selection,
                ComboBoxBwa04Selection = ComboBoxBwa04Selection,
                ComboBoxBwa07Selection = ComboBoxBwa07Selection,
                ComboBoxManuellSelection = ComboBoxManuellSelection,
            };
            clone.CopyBwaContent(this);
            return clone;
        }

        /// <summary>
        /// null gives false; the comparison is ordinal, in order, and case-sensitive.
        /// </summary>
        public bool BwaStammdatenSelectedIsEqual(IList<string> selected)
        {
            return selected != null && BwaStammdatenSelected.SequenceEqual(selected);
        }

        /// <summary>
        /// Lists with the same entries in another order count as different.
        /// </summary>
        public bool BwaStammdatenActComboContentIsEqual(IBwaStammdaten other)
        {
            return other != null
                && ComboBoxBwa01Content.SequenceEqual(other.ComboBoxBwa01Content)
                && ComboBoxBwa04Content.SequenceEqual(other.ComboBoxBwa04Content)
                && ComboBoxBwa07Content.SequenceEqual(other.ComboBoxBwa07Content)
                && ComboBoxManuellContent.SequenceEqual(other.ComboBoxManuellContent);
        }

        /// <summary>Takes the lists' contents over; a choice no longer in its list is cleared.</summary>
        public void CopyBwaContent(IBwaStammdaten source)
        {
            if (source == null)
            {
                return;
            }
            Copy(source.ComboBoxBwa01Content, ComboBoxBwa01Content);
            Copy(source.ComboBoxBwa04Content, ComboBoxBwa04Content);
            Copy(source.ComboBoxBwa07Content, ComboBoxBwa07Content);
            Copy(source.ComboBoxManuellContent, ComboBoxManuellContent);
            ComboBoxBwa01Selection = Kept(ComboBoxBwa01Selection, ComboBoxBwa01Content);
            ComboBoxBwa04Selection = Kept(ComboBoxBwa04Selection, ComboBoxBwa04Content);
            ComboBoxBwa07Selection = Kept(ComboBoxBwa07Selection, ComboBoxBwa07Content);
            ComboBoxManuellSelection = Kept(ComboBoxManuellSelection, ComboBoxManuellContent);
        }

        /// <summary>The four lists by their form (01, 04, 07, Manuell).</summary>
        internal IEnumerable<KeyValuePair<string, IList<string>>> Contents()
        {
            yield return new KeyValuePair<string, IList<string>>("01", ComboBoxBwa01Content);
            yield return new KeyValuePair<string, IList<string>>("04", ComboBoxBwa04Content);
            yield return new KeyValuePair<string, IList<string>>("07", ComboBoxBwa07Content);
            yield return new KeyValuePair<string, IList<string>>("Manuell", ComboBoxManuellContent);
        }

        /// <summary>
        /// Takes a snapshot first, so copying a list onto itself does not empty the source before
        /// it is read.
        /// </summary>
        private static void Copy(IList<string> from, IList<string> to)
        {
            string[] entries = from.ToArray();
            to.Clear();
            foreach (string entry in entries)
            {
                to.Add(entry);
            }
        }

        /// <summary>
        /// An empty or null selection passes through unchanged; a selection missing from content
        /// becomes empty.
        /// </summary>
        private static string Kept(string selection, IList<string> content)
        {
            return string.IsNullOrEmpty(selection) || content.Contains(selection) ? selection : string.Empty;
        }
    }
}
