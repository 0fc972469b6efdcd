using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// Erzeugt die Tabellenzellen für die Profil- und Vergleichsgrafik- Ausgabe
        /// </summary>
        /// <param name="hAlign">
        /// 0 = Left, 1 = Center, 2 = Right
        /// </param>
        private static TableCell CreateTableCellBody(string text, int theWidth, int hAlign)
        {
            var theCell = new TableCell();

            // CellProperties...
            var tcp = new TableCellProperties();
            // Word measures the width in twentieths of a point (Dxa); for example 1440 is one
            // inch.
            tcp.Append(new TableCellWidth { Width = theWidth.ToString(CultureInfo.CurrentCulture), Type = TableWidthUnitValues.Dxa });

            var theBorders = new TableCellBorders();
            theBorders.Append(GetCellBorders());
            tcp.Append(theBorders);

            // Alle Ränder genau sizieren...
            var param_mod = new TableCellMargin
            {
                BottomMargin = new BottomMargin { Width = "30" },
                TopMargin = new TopMargin { Width = "30" }
            };

            // Only left-aligned cells get extra left padding, so their text does not touch the
            // left border; centred and right-aligned cells keep Word's default side margins.
            if (hAlign == 0)
                param_mod.LeftMargin = new LeftMargin { Width = "50" };

            tcp.Append(param_mod);

            theCell.Append(tcp);

            // Horizontale Ausrichtung...
            var theParagraph = new Paragraph();

            var theParagraphProperties = new ParagraphProperties();

            var theJustification = new Justification();
            // Any hAlign other than 0, 1 or 2 leaves Val unset, and the Justification element is
            // still appended without a value.
            switch (hAlign)
            {
                case 0:
                    theJustification.Val = JustificationValues.Left;
                    break;
                case 1:
                    theJustification.Val = JustificationValues.Center;
                    break;
                case 2:
                    theJustification.Val = JustificationValues.Right;
                    break;
            }

            theParagraphProperties.Append(theJustification);

            var theRun = new Run();
            var theText = new Text { Text = text };
            theRun.Append(theText);

            theParagraph.Append(theParagraphProperties);
            theParagraph.Append(theRun);

            theCell.Append(theParagraph);

            return theCell;
        }

        private static IList<OpenXmlElement> GetCellBorders()
        {
            var borders = new List<OpenXmlElement>();

            // Border Size is in eighths of a point, so 1 gives a single black line one eighth of a
            // point thick on every side.
            borders.Add(new TopBorder { Val = BorderValues.Single, Color = "000000", Size = 1, Space = 0 });
            borders.Add(new LeftBorder { Val = BorderValues.Single, Color = "000000", Size = 1, Space = 0 });
            borders.Add(new RightBorder { Val = BorderValues.Single, Color = "000000", Size = 1, Space = 0 });
            borders.Add(new BottomBorder { Val = BorderValues.Single, Color = "000000", Size = 1, Space = 0 });

            return borders;
        }

        private void FillTableElements(IFragenIdHierarchie founditem, SortedList<string, ProfilGrafikTableElements> listResults, short sichtweise, bool addTheElement = false, bool takeChilds = true, bool onlyChilds = false, short riskChecks = -1)
        {
            // A null item or a leaf without children adds nothing.
            if (founditem?.Children == null)
                return;

            foreach (var child in founditem.Children)
            {
                // An inner node takes its own row unless onlyChilds is set, and then the recursion
                // goes down into its children.
                if (child.Children != null && child.Children.Count > 0)
                {
                    if (!onlyChilds)
                    {
                        var newelement = GetProfilGrafikTableElement(child, listResults, addTheElement);
                        AddValuesToElement(newelement, child, sichtweise);
                    }

                    FillTableElements(child, listResults, sichtweise, addTheElement, takeChilds, onlyChilds, riskChecks);
                }
                else if (takeChilds && IsInRiskSicht(riskChecks, child.FragenId))
                {
                    var newelement = GetProfilGrafikTableElement(child, listResults, addTheElement);
                    AddValuesToElement(newelement, child, sichtweise);
                }
            }
        }

        private static bool IsInRiskSicht(short riskChecks, string fragenid)
        {
            // A riskChecks of zero or less switches the filter off; an empty id, or one whose
            // first character is not a digit, always passes.
            if (riskChecks <= 0 || string.IsNullOrEmpty(fragenid))
                return true;

            // Only the first character is read, so "12.1" counts as main area 1.
            if (!int.TryParse(fragenid.Substring(0, 1), out var idMain))
                return true;

            // Each bit enables one main area: 1 for area 1, 2 for area 2, 4 for area 3 and 8 for
            // area 5. Other main areas are never filtered out. For example, riskChecks = 5 drops
            // areas 2 and 5.
            if ((riskChecks & 1) != 1 && idMain == 1)
                return false;

            if ((riskChecks & 2) != 2 && idMain == 2)
                return false;

            if ((riskChecks & 4) != 4 && idMain == 3)
                return false;

            if ((riskChecks & 8) != 8 && idMain == 5)
                return false;

            return true;
        }

        private ProfilGrafikTableElements GetProfilGrafikTableElement(IFragenIdHierarchie child, SortedList<string, ProfilGrafikTableElements> listResults, bool addTheElement)
        {
            ProfilGrafikTableElements currentelement = null;
            // When addTheElement is set, the id must not be in the list yet, because
            // SortedList.Add throws on a duplicate key. Otherwise an unknown id yields null, and
            // its values are dropped.
            if (addTheElement)
            {
                currentelement = new ProfilGrafikTableElements { FragenId = child.FragenId, TheQuestionText = child.Texte };
                listResults.Add(child.FragenId, currentelement);
            }
            else if (listResults.ContainsKey(child.FragenId))
                currentelement = listResults[child.FragenId];

            return currentelement;
        }

        private void AddValuesToElement(ProfilGrafikTableElements newelement, IFragenIdHierarchie child, short sichtweise)
        {
            if (newelement == null)
                return;

            // A missing note is shown as 0 in the N1 format, so "0.0" or "0,0" depending on the
            // culture.
            var thestr = child.Note.HasValue ? child.Note.Value.ToString("N1", CultureInfo.CurrentCulture) : ((decimal)0).ToString("N1", CultureInfo.CurrentCulture);
            // Each viewpoint writes only its own column, so the same element can be filled by
            // several passes, one per viewpoint.
            switch (sichtweise)
            {
                case (short)EAnseUeFragenModus.Eigen: newelement.NoteEigen = thestr; break;
                case (short)EAnseUeFragenModus.Berater: newelement.NoteBerater = thestr; break;
                case (short)EAnseUeFragenModus.Fremd: newelement.NoteFremd = thestr; break;
            }
        }

        internal class FragenIdComparer : IComparer<string>
        {
            int IComparer<string>.Compare(string wertX, string wertY)
            {
                // Null or empty ids sort before all others, and two empty ids count as equal.
                if (string.IsNullOrEmpty(wertX) || string.IsNullOrEmpty(wertY))
                {
                    if (string.IsNullOrEmpty(wertX) && string.IsNullOrEmpty(wertY))
                        return 0;

                    if (string.IsNullOrEmpty(wertX))
                        return -1;

                    return 1;
                }

                var strArrButtonFilterMenuItemsTagValueX = wertX.Split('.');
                var strArrButtonFilterMenuItemsTagValueY = wertY.Split('.');

                var result = 0;

                // When one id is a prefix of the other, the shorter one sorts first. For example,
                // "1.2" comes before "1.2.3".
                if (strArrButtonFilterMenuItemsTagValueX.Length < strArrButtonFilterMenuItemsTagValueY.Length)
                {
                    result = CompareIt(strArrButtonFilterMenuItemsTagValueX, strArrButtonFilterMenuItemsTagValueY, strArrButtonFilterMenuItemsTagValueX.Length);
                    if (result == 0)
                        result = -1;
                }
                else if (strArrButtonFilterMenuItemsTagValueX.Length > strArrButtonFilterMenuItemsTagValueY.Length)
                {
                    result = CompareIt(strArrButtonFilterMenuItemsTagValueX, strArrButtonFilterMenuItemsTagValueY, strArrButtonFilterMenuItemsTagValueY.Length);
                    if (result == 0)
                        result = 1;
                }
                else if (strArrButtonFilterMenuItemsTagValueX.Length == strArrButtonFilterMenuItemsTagValueY.Length)
                {
                    result = CompareIt(strArrButtonFilterMenuItemsTagValueX, strArrButtonFilterMenuItemsTagValueY, strArrButtonFilterMenuItemsTagValueX.Length);
                }

                return result;
            }

            private int CompareIt(string[] fragenidX, string[] fragenidY, int len)
            {
                for (var i = 0; i < len; i++)
                {
                    int resultX;
                    int resultY;

                    // Segments compare as numbers, so "1.10" sorts after "1.9". A segment that
                    // does not parse on either side is skipped and counts as equal.
                    if (int.TryParse(fragenidX[i], out resultX) && int.TryParse(fragenidY[i], out resultY))
                    {
                        if (resultX < resultY)
                            return -1;

                        if (resultX > resultY)
                            return 1;
                    }
                }

                return 0;
            }
        }
    }
}
