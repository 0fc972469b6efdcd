using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ConversationModel;
using Torderel.Framework.RequestModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework;
using Torderel.IrwBasis.Kernel;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter.Framework;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Kernel;
using System.Diagnostics.CodeAnalysis;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using System.Drawing;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// Adds one report section that compares the same question across the three viewpoint roots
        /// (keys 0, 1 and 2), followed by a bold heading that names the question id.
        /// </summary>
        private void LoadDocumentPartProfilGrafik(Body body, ITabsTableInfos tableInfo)
        {
            // Keys 0, 1 and 2 are looked up directly, so the indexer throws if DictCalcRootItem
            // lacks any of them.
            IFragenIdHierarchie actHierAbwert = allDataFragenkatalog.DictCalcRootItem[(short) 0].FindItemByFragenid(tableInfo.FragenId);
            IFragenIdHierarchie actHierKapital = allDataFragenkatalog.DictCalcRootItem[(short)1].FindItemByFragenid(tableInfo.FragenId);
            IFragenIdHierarchie actHierKritFakt = allDataFragenkatalog.DictCalcRootItem[(short)2].FindItemByFragenid(tableInfo.FragenId);

            // All three viewpoints fill one list ordered by FragenIdComparer, so rows from the
            // three roots share a single question order.
            SortedList<string, ProfilGrafikTableElements> elements = new SortedList<string, ProfilGrafikTableElements>(new FragenIdComparer());

            // The int argument tells FillTableElements which viewpoint the entries come from. Only
            // the first call passes true in the fourth position; the other two pass false.
            FillTableElements(actHierAbwert, elements, 0, true, true, false, -1);
            FillTableElements(actHierKapital, elements, 1, false, true, false, -1);
            FillTableElements(actHierKritFakt, elements, 2, false, true, false, -1);
            // The paragraph arguments 1, 0 and 2 are used the same way in all three sections,
            // around the heading and before the table.
            body.Append(CreateSimpleTextParagraph("", 1, null));

            // Heading run: size value 16 (Word measures this in half-points, so 8 pt), single
            // black underline, bold. The same block is repeated in the other two sections, so a
            // style change must be made in all three.
            RunProperties runProps = new RunProperties();
            runProps.Append(new FontSize() { Val = "16" });
            runProps.Append(new FontSizeComplexScript() { Val = "16" });
            runProps.Append(new Underline() { Color = "000000", Val = UnderlineValues.Single });
            runProps.Append(new Bold());
            runProps.Append(new VerticalTextAlignment() { Val = VerticalPositionValues.Baseline });

            string headerFrageId = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBewertungText",
                    "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(headerFrageId + ": " + tableInfo.FragenId, 0, runProps));
            body.Append(CreateSimpleTextParagraph("", 2, null));
            body.Append(CreateProfilTable(elements));
        }

        /// <summary>
        /// A viewpoint of -1, or any value outside 0 to 2, falls back to SichtweiseStart, so only
        /// the keys 0, 1 and 2 reach the dictionary lookup.
        /// </summary>
        private void LoadDocumentPartQualitativFrage(Body body, ITabsTableInfos tableInfo, short actQualitativSichtweise)
        {
            // byte.MinValue is 0, so this check rejects every negative value; the -1 test is
            // already covered by it.
            if(actQualitativSichtweise == -1 || actQualitativSichtweise < byte.MinValue || actQualitativSichtweise > 2)
            {
                actQualitativSichtweise = (short)allDataFragenkatalog.SichtweiseStart;
            }

            IFragenIdHierarchie actHier = allDataFragenkatalog.DictCalcRootItem[actQualitativSichtweise].FindItemByFragenid(tableInfo.FragenId);

            body.Append(CreateSimpleTextParagraph("", 1, null));
            RunProperties runProps = new RunProperties();
            runProps.Append(new FontSize() { Val = "16" });
            runProps.Append(new FontSizeComplexScript() { Val = "16" });
            runProps.Append(new Underline() { Color = "000000", Val = UnderlineValues.Single });
            runProps.Append(new Bold());
            runProps.Append(new VerticalTextAlignment() { Val = VerticalPositionValues.Baseline });

            var unternehmensText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUnternehmenText",
                    "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            var erläuterungText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErläuterungText",
                    "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            body.Append(CreateSimpleTextParagraph(unternehmensText + " - " + erläuterungText, 0, runProps));
            body.Append(CreateSimpleTextParagraph("", 2, null));
            // The viewpoint passed on is the corrected one, so the table and the lookup above
            // always use the same root.
            body.Append(CreateQualitativTabe(tableInfo, actHier, actQualitativSichtweise));
        }

        /// <summary>
        /// The risk table stays empty unless AusgabeChoosedRisks is above zero, but the heading and
        /// the empty table are still written.
        /// </summary>
        private void LoadDocumentPartAusgabe(Body body, ITabsTableInfos tab)
        {
            SortedList<string, ProfilGrafikTableElements> elements = new SortedList<string, ProfilGrafikTableElements>(new FragenIdComparer());
            if(tab.AusgabeChoosedRisks > 0)
            {
                // Unlike the profile section, this passes the whole start root rather than the
                // item for one question, and hands AusgabeChoosedRisks to FillTableElements as its
                // last argument.
                FillTableElements(allDataFragenkatalog.DictCalcRootItem[(short)allDataFragenkatalog.SichtweiseStart], elements, (short)allDataFragenkatalog.SichtweiseStart, true, true, true, tab.AusgabeChoosedRisks);
            }

            body.Append(CreateSimpleTextParagraph("", 1, null));
            RunProperties runProps = new RunProperties();
            runProps.Append(new FontSize() { Val = "16" });
            runProps.Append(new FontSizeComplexScript() { Val = "16" });
            runProps.Append(new Underline() { Color = "000000", Val = UnderlineValues.Single });
            runProps.Append(new Bold());
            runProps.Append(new VerticalTextAlignment() { Val = VerticalPositionValues.Baseline });

            var fragenkatalogText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragenkatalogText",
                    "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            var sichtweiseText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeSichtweise",
                    "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            // The heading names the start viewpoint, which matches the root used to fill the table
            // above.
            body.Append(CreateSimpleTextParagraph(fragenkatalogText + " - " + sichtweiseText + ": " + GetSichtweiseText((short)allDataFragenkatalog.SichtweiseStart),
                0, runProps));
            body.Append(CreateSimpleTextParagraph("", 2, null));
            body.Append(CreateAuswertungTabe(elements));
        }
    }
}
