using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Torderel.Framework.Security;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using TORDEREL.PDFIntegration.Interop.PDFDirectorBase;
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    // Workflow zur Ausgabe des Fragenkataloges
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        // erzeugt das PDF zu den übergebenen Parametern: the PDF profile's checks and the PDF through the analysis' shared
        // step (AnseBaseWorkItem.PdfErzeugung: 0, else 51-54 or -1); the Word document is written, under the wait dialog,
        // once the checks have passed. The text the Word step passes back in wordresult is not checked here.
        private int PdfCreation(bool useKopFussZeile, int theKnotenId, int acttabenRang, string kopfFussValues, int pdfsetting, string docxFilename, string dotxVorlageFilename, string pdffilename, string waitDlgStatustext, out string wordresult)
        {
            IRaltevanWaitDlgInOwnThread waitdlg = null;
            string word = "";
            try
            {
                return PdfErzeugung(pdfsetting, docxFilename, dotxVorlageFilename, pdffilename, () =>
                {
                    waitdlg = ShowWaitDlg(waitDlgStatustext);
                    WordDocumentCreation(docxFilename, theKnotenId, acttabenRang, useKopFussZeile, kopfFussValues, dotxVorlageFilename, out word);
                });
            }
            finally
            {
                waitdlg?.Close();
                wordresult = word;
            }
        }

        //==========================================================================================================================================================
        // gibt eine Errorboxausgabe der Fehlerzahl aus ( die Gruppierung dient der Zuordung der 30-iger Fehler
        private void ShowError(int errornumber, string excMsg = "")
        {
            string formatstring;
            switch (errornumber)
            {
                case 30:
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00513";
                    break;
                case 31:
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00060";
                    break;
                case 32:
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00061";
                    break;
                case 34:
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00512";
                    break;
                case 1001:
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00514";
                    break;
                default:
                    // Unknown codes, including the 50s returned by PdfCreation, show the same
                    // resource text as 30.
                    formatstring = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00513";
                    break;
            }

            // Only 1001 and 34 pass excMsg to the message as a format value. For every other code
            // the text is shown without it, even when excMsg is set. An empty excMsg falls back to
            // the message without values.
            if (errornumber == 1001 || errornumber == 34)
            {
                if (!string.IsNullOrEmpty(excMsg))
                {
                    object[] values = new object[] { excMsg };
                    EasyMessageShow(formatstring, values);
                }
                else EasyMessageShow(formatstring);
            }
            else EasyMessageShow(formatstring);
        }

        // prüft ob für den aktuellen Nutzer/Mandanten NUKofunktionen zulässig sind.
        // Es wird geprüft ob die Bit-Checkbox gesetzt ist => true -> Ausgabe zulässig
        // (folgend wird im Tab2 ermittelt ob die NUKo als zusätzlich zulässig gesetzt ist)
        private bool NukoAusgebenCheck()
        {
            if (securityManager != null)
            {
                // An inactive security manager, a missing manager, or a principal that is not a
                // NukoPrincipal all lead to false. Output is therefore denied unless the check
                // positively succeeds.
                if (!securityManager.IsActive) return false;
                // The principal must be extended for this module before the role query, because
                // IsInRole reads Thread.CurrentPrincipal as it stands after this call.
                securityManager.ExtendPrincipal("W0000002", "1.0", "1.0", AuthorizationEntryScope.Organizational); // Unternehmensanalyse
                NukoPrincipal nukop = Thread.CurrentPrincipal as NukoPrincipal;
                // The result is inverted: output is allowed when the principal is not in this
                // role.
                if (nukop != null) return !nukop.IsInRole("W0000002#0201");
            }
            return false;
        }

        // hier wird die Openxml-Datei zur Wordausgabe der NUKo angelegt
        // ( der knotenId bezieht sich dabei auf den umbrechenden Knoten )
        private string CreateOpenXmlFile(string newFilename, int knotenId, int singleRang)
        {
            // The return value is an error text. An empty string means success, "1" means the tab
            // data is missing, and any other value is an exception message.
            if (allDataFragenkatalog?.ListTabsTableInfo == null) return "1";  // eigentlich nicht möglich - aber sicher ist sicher
            string ret = "";
            WordprocessingDocument currentWordDoc = null;
            try
            {
                currentWordDoc = WordprocessingDocument.Create(newFilename, WordprocessingDocumentType.Document);

                // Add a new extended file properties part and generate content.
                ExtendedFilePropertiesPart extendedFilePropertiesPart1 =
                    currentWordDoc.AddNewPart<ExtendedFilePropertiesPart>("rId3");
                LoadExtendedFileProperties(extendedFilePropertiesPart1);

                // Add a main document part. 
                MainDocumentPart mainDocumentPart1 = currentWordDoc.AddMainDocumentPart();
                // Create the document structure and add some text.
                DocumentFormat.OpenXml.Wordprocessing.Document document = LoadDocumentPartOne();
                // The body already holds the section properties. They are moved behind the tab
                // content before the body is appended to the document.
                DocumentFormat.OpenXml.Wordprocessing.Body body = LoadDocumentPartTwo();

                List<ITabsTableInfos> listTabenShow = new List<ITabsTableInfos>();
                allDataFragenkatalog.ErmittleTabenForTreeItem(knotenId, listTabenShow);
                foreach (ITabsTableInfos tabItem in listTabenShow)
                {
                    // -1 marks tabs other than tabFragebogenfragen, which have no chosen view to
                    // pass on.
                    short specialsichtweise = (tabItem.KindOfTab == TabenArten.tabFragebogenfragen) ? tabItem.ActChoosedSichtweiseQualitativ : (short)-1; // qualitatuv ist für tabFragebogenfragen immer die frage -> eigene Sichtweise => 1 Sichtweise + eigene Sichtweise => 2
                    // singleRang == -1 writes every tab for the node in list order. Otherwise only
                    // the first tab with that rank is written and the loop stops. When no rank
                    // matches, the document is created without tab content.
                    if (singleRang != -1)
                    {
                        if (tabItem.Rang != singleRang) continue;
                        ChooseRightTheTab(tabItem, body, specialsichtweise);
                        break;
                    }
                    else ChooseRightTheTab(tabItem, body, specialsichtweise);
                }

                DocumentFormat.OpenXml.Wordprocessing.SectionProperties bodySectPr = body.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.SectionProperties>();
                if (bodySectPr != null)
                {
                    bodySectPr.Remove();
                    body.Append(bodySectPr);
                }
                // Append the body to the document
                document.Append(body);
                // The body is appended before the document is assigned to the part, so the part
                // holds the complete tree.
                mainDocumentPart1.Document = document;

                StyleDefinitionsPart styleDefinitionsPart1 = mainDocumentPart1.AddNewPart<StyleDefinitionsPart>("rId1");
                LoadStyleDefinitionsPart(styleDefinitionsPart1);

                FontTablePart fontPart = mainDocumentPart1.AddNewPart<FontTablePart>("rId6");
                LoadFontTablePart(fontPart);

                // "hId1" must match the Id of the HeaderReference created in LoadDocumentPartTwo.
                // Otherwise the section points to a header relationship that does not exist.
                HeaderPart headPart = mainDocumentPart1.AddNewPart<HeaderPart>("hId1");
                LoadHeaderMainPart(headPart);

                SetPackageProperties(currentWordDoc);
            }
            catch (Exception ex)
            {
                ret += ex.Message;
            }
            finally
            {
                // Close also runs after an exception, so a partly written file may remain at
                // newFilename.
                currentWordDoc?.Close();
            }
            return ret;
        }

        // wählt die Umsetzungen der einzelnen Tabtypen aus
        private void ChooseRightTheTab(ITabsTableInfos tab, Body body, short specialsichtweise)
        {
            switch (tab.KindOfTab)
            {
                case TabenArten.tabGesamtProfil:
                    LoadDocumentPartGesamtProfil(body);
                    break;
                case TabenArten.tabSonderfragen:
                    LoadDocumentPartProfilGrafik(body, tab);
                    break;
                case TabenArten.tabFragebogenfragen:
                    LoadDocumentPartQualitativFrage(body, tab, specialsichtweise);
                    break;
                case TabenArten.tabUnternehmen:
                    LoadDocumentPartTextUnternehmen(body);
                    break;
                case TabenArten.tabStaerken:
                    LoadDocumentPartTextStarkSchwach(body);
                    break;
                case TabenArten.tabMassnahmenKatalog:
                    LoadDocumentPartAusgabe(body, tab);
                    break;
            }
        }

        // Erzeugt die ExtendedFilePropertiesPart - 1:1 abgeschrieben vom Produktivtool
        private static void LoadExtendedFileProperties(DocumentFormat.OpenXml.Packaging.ExtendedFilePropertiesPart part)
        {
            DocumentFormat.OpenXml.ExtendedProperties.Properties properties1 = new DocumentFormat.OpenXml.ExtendedProperties.Properties();
            properties1.AddNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            DocumentFormat.OpenXml.ExtendedProperties.Template template1 = new DocumentFormat.OpenXml.ExtendedProperties.Template();
            template1.Text = "Normal.dotm";
            DocumentFormat.OpenXml.ExtendedProperties.TotalTime totalTime1 = new DocumentFormat.OpenXml.ExtendedProperties.TotalTime();
            totalTime1.Text = "0";
            DocumentFormat.OpenXml.ExtendedProperties.Pages pages1 = new DocumentFormat.OpenXml.ExtendedProperties.Pages();
            pages1.Text = "1";
            DocumentFormat.OpenXml.ExtendedProperties.Words words1 = new DocumentFormat.OpenXml.ExtendedProperties.Words();
            words1.Text = "1";
            DocumentFormat.OpenXml.ExtendedProperties.Characters characters1 = new DocumentFormat.OpenXml.ExtendedProperties.Characters();
            characters1.Text = "1";
            DocumentFormat.OpenXml.ExtendedProperties.Application application1 = new DocumentFormat.OpenXml.ExtendedProperties.Application();
            application1.Text = "Microsoft Office Word";
            DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity documentSecurity1 = new DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity();
            documentSecurity1.Text = "0";
            DocumentFormat.OpenXml.ExtendedProperties.Lines lines1 = new DocumentFormat.OpenXml.ExtendedProperties.Lines();
            lines1.Text = "1";
            DocumentFormat.OpenXml.ExtendedProperties.Paragraphs paragraphs1 = new DocumentFormat.OpenXml.ExtendedProperties.Paragraphs();
            paragraphs1.Text = "1";
            DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop scaleCrop1 = new DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop();
            scaleCrop1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.Company company1 = new DocumentFormat.OpenXml.ExtendedProperties.Company();
            company1.Text = "TORDEREL eG";
            DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate linksUpToDate1 = new DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate();
            linksUpToDate1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.CharactersWithSpaces charactersWithSpaces1 = new DocumentFormat.OpenXml.ExtendedProperties.CharactersWithSpaces();
            // All counts and sizes here are fixed values written as given. They are not computed
            // from the generated content.
            charactersWithSpaces1.Text = "310";
            DocumentFormat.OpenXml.ExtendedProperties.SharedDocument sharedDocument1 = new DocumentFormat.OpenXml.ExtendedProperties.SharedDocument();
            sharedDocument1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.HyperlinksChanged hyperlinksChanged1 = new DocumentFormat.OpenXml.ExtendedProperties.HyperlinksChanged();
            hyperlinksChanged1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.ApplicationVersion applicationVersion1 = new DocumentFormat.OpenXml.ExtendedProperties.ApplicationVersion();
            applicationVersion1.Text = "14.0000";

            properties1.Append(template1);
            properties1.Append(totalTime1);
            properties1.Append(pages1);
            properties1.Append(words1);
            properties1.Append(characters1);
            properties1.Append(application1);
            properties1.Append(documentSecurity1);
            properties1.Append(lines1);
            properties1.Append(paragraphs1);
            properties1.Append(scaleCrop1);
            properties1.Append(company1);
            properties1.Append(linksUpToDate1);
            properties1.Append(charactersWithSpaces1);
            properties1.Append(sharedDocument1);
            properties1.Append(hyperlinksChanged1);
            properties1.Append(applicationVersion1);

            part.Properties = properties1;
        }

        // Erzeugt den DocumentPartOne des Hauptdokumentes - 1:1 abgeschrieben vom Produktivtool
        private static DocumentFormat.OpenXml.Wordprocessing.Document LoadDocumentPartOne()
        {
            DocumentFormat.OpenXml.Wordprocessing.Document document1 = new DocumentFormat.OpenXml.Wordprocessing.Document();
            document1.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            document1.AddNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
            document1.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            document1.AddNamespaceDeclaration("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            document1.AddNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
            document1.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            document1.AddNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
            document1.AddNamespaceDeclaration("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            document1.AddNamespaceDeclaration("wne", "http://schemas.microsoft.com/office/word/2006/wordml");

            return document1;
        }

        // Erzeugt den inneren Body des Hauptdokumentes - 1:1 abgeschrieben vom Produktivtool
        private static DocumentFormat.OpenXml.Wordprocessing.Body LoadDocumentPartTwo()
        {
            DocumentFormat.OpenXml.Wordprocessing.Body body1 = new DocumentFormat.OpenXml.Wordprocessing.Body();

            DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectionProperties1 = new DocumentFormat.OpenXml.Wordprocessing.SectionProperties();

            // The id "hId1" is the relationship id of the HeaderPart added in CreateOpenXmlFile,
            // so both places must change together.
            DocumentFormat.OpenXml.Wordprocessing.HeaderReference headerReference1 = new DocumentFormat.OpenXml.Wordprocessing.HeaderReference() { Type = DocumentFormat.OpenXml.Wordprocessing.HeaderFooterValues.Default, Id = "hId1" };

            sectionProperties1.Append(headerReference1);

            // Sizes are in twentieths of a point: 11906 x 16838 is A4 portrait, about 210 x 297 mm
            // (11906 / 1440 in x 25.4 = 210 mm).
            DocumentFormat.OpenXml.Wordprocessing.PageSize pageSize1 = new DocumentFormat.OpenXml.Wordprocessing.PageSize() { Width = (UInt32Value)11906U, Height = (UInt32Value)16838U, Orient = PageOrientationValues.Portrait };

            // 700 twips is about 12.3 mm of margin on each side. Header and footer sit 300 twips,
            // about 5.3 mm, from the page edge.
            DocumentFormat.OpenXml.Wordprocessing.PageMargin pageMargin1 = new DocumentFormat.OpenXml.Wordprocessing.PageMargin() { Top = 700, Right = (UInt32Value)700U, Bottom = 700, Left = (UInt32Value)700U, Header = (UInt32Value)300U, Footer = (UInt32Value)300U, Gutter = (UInt32Value)0U };
            DocumentFormat.OpenXml.Wordprocessing.ProofState proofState1 = new DocumentFormat.OpenXml.Wordprocessing.ProofState() { Spelling = DocumentFormat.OpenXml.Wordprocessing.ProofingStateValues.Clean, Grammar = DocumentFormat.OpenXml.Wordprocessing.ProofingStateValues.Clean };

            sectionProperties1.Append(pageSize1);
            sectionProperties1.Append(pageMargin1);
            sectionProperties1.Append(proofState1);

            body1.Append(sectionProperties1);

            return body1;
        }

        // Erstellt den Part des Gesamtprofils
        private void LoadDocumentPartGesamtProfil(Body body)
        {
            // The list is keyed by question id and ordered by FragenIdComparer. A duplicate key
            // would make SortedList throw, so the keys added by the three calls must stay
            // distinct.
            SortedList<string, ProfilGrafikTableElements> sortedfragenlist = new SortedList<string, ProfilGrafikTableElements>(new FragenIdComparer());
            // Root items 0, 1 and 2 must all exist in DictCalcRootItem. Only the first call passes
            // the extra flags, with the column index matching the root item.
            FillTableElements(allDataFragenkatalog.DictCalcRootItem[0], sortedfragenlist, 0, true, false, false);
            FillTableElements(allDataFragenkatalog.DictCalcRootItem[1], sortedfragenlist, 1);
            FillTableElements(allDataFragenkatalog.DictCalcRootItem[2], sortedfragenlist, 2);

            body.Append(CreateSimpleTextParagraph("", 1, null));
            RunProperties unternehmenshalteRunProperties = new RunProperties();

            // Font sizes are given in half points, so "16" is 8 pt.
            unternehmenshalteRunProperties.Append(new FontSize() { Val = "16" });
            unternehmenshalteRunProperties.Append(new FontSizeComplexScript() { Val = "16" });
            unternehmenshalteRunProperties.Append(new Underline() { Color = "000000", Val = UnderlineValues.Single });
            unternehmenshalteRunProperties.Append(new Bold());
            unternehmenshalteRunProperties.Append(new VerticalTextAlignment() { Val = VerticalPositionValues.Baseline });

            string gesamtnotentext = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightGesamtNotenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            body.Append(CreateSimpleTextParagraph(gesamtnotentext, 0, unternehmenshalteRunProperties));
            // The empty paragraphs use the second argument of CreateSimpleTextParagraph (1 before
            // the heading, 2 after it) to place space around the heading before the profile table.
            body.Append(CreateSimpleTextParagraph("", 2, null));
            body.Append(CreateProfilTable(sortedfragenlist));
        }
    }
}
