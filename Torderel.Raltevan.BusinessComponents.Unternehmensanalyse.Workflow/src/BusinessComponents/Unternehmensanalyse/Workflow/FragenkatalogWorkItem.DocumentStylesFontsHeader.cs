using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        #region Dokument erstellen, Tabellenformat

        /// <summary>
        /// Legt die Standardformate und die Tabellenformatvorlage "ReportTable" an
        /// </summary>
        private static void LoadStyleDefinitionsPart(StyleDefinitionsPart part)
        {
            var styles = new Styles();
            styles.AddNamespaceDeclaration("mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
            styles.AddNamespaceDeclaration("r", @"http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            styles.AddNamespaceDeclaration("w", @"http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            var docDefaults1 = new DocDefaults();
            var paragraphPropertiesDefault1 = new ParagraphPropertiesDefault();
            var paragraphPropertiesBaseStyle1 = new ParagraphPropertiesBaseStyle();
            // Spacing is in twentieths of a point, so "5" adds only 0.25 pt after each paragraph.
            paragraphPropertiesBaseStyle1.Append(new OpenXmlElement[]
                {new SpacingBetweenLines {After = "5"}});
            paragraphPropertiesBaseStyle1.Append(new OpenXmlElement[] {new WordWrap {Val = true}});
            paragraphPropertiesDefault1.Append(new OpenXmlElement[] {paragraphPropertiesBaseStyle1});
            var runPropertiesDefault1 = new RunPropertiesDefault();
            var runPropertiesBaseStyle1 = new RunPropertiesBaseStyle();
            // Segoe UI is set for the ASCII, high-ANSI and complex-script ranges, so every
            // character falls back to the same font. It matches the single entry in the font
            // table.
            runPropertiesBaseStyle1.Append(new OpenXmlElement[]
            {
                new RunFonts
                {
                    Ascii = "Segoe UI",
                    HighAnsi = "Segoe UI",
                    ComplexScript = "Segoe UI"
                }
            });
            // Font sizes are given in half-points, so "16" means 8 pt for both normal and
            // complex-script text.
            runPropertiesBaseStyle1.Append(new OpenXmlElement[] {new FontSize {Val = "16"}});
            runPropertiesBaseStyle1.Append(new OpenXmlElement[] {new FontSizeComplexScript {Val = "16"}});
            runPropertiesDefault1.Append(new OpenXmlElement[] {runPropertiesBaseStyle1});
            docDefaults1.Append(new OpenXmlElement[] {paragraphPropertiesDefault1});
            docDefaults1.Append(new OpenXmlElement[] {runPropertiesDefault1});
            styles.Append(new OpenXmlElement[] {docDefaults1});
            // Tables in the export refer to this style by the ID "ReportTable", so renaming it
            // breaks that link.
            var style1 = new Style {Type = StyleValues.Table, StyleId = "ReportTable"};
            var styleTableProperties1 = new StyleTableProperties();
            // A width of "0" with type Auto lets Word size the table from its content instead of
            // using a fixed width.
            styleTableProperties1.Append(new OpenXmlElement[]
                {new TableWidth {Width = "0", Type = TableWidthUnitValues.Auto}});
            styleTableProperties1.Append(new OpenXmlElement[]
            {
                new TableBorders
                {
                    // Border size is in eighths of a point, so 1 means a 1/8 pt black single line
                    // on all four outer edges.
                    BottomBorder = new BottomBorder {Val = BorderValues.Single, Color = "000000", Size = 1U, Space = 0U},
                    LeftBorder = new LeftBorder {Val = BorderValues.Single, Color = "000000", Size = 1U, Space = 0U},
                    RightBorder = new RightBorder {Val = BorderValues.Single, Color = "000000", Size = 1U, Space = 0U},
                    TopBorder = new TopBorder {Val = BorderValues.Single, Color = "000000", Size = 1U, Space = 0U}
                }
            });
            style1.Append(new OpenXmlElement[] {styleTableProperties1});
            var styleTableCellProperties1 = new StyleTableCellProperties();
            styleTableCellProperties1.Append(new OpenXmlElement[]
                {new TableCellVerticalAlignment {Val = TableVerticalAlignmentValues.Center}});
            style1.Append(new OpenXmlElement[] {styleTableCellProperties1});

            styles.Append(new OpenXmlElement[] {style1});
            // Assigning the root element here is what puts the built tree into the part. Until
            // this line nothing is written.
            part.Styles = styles;
        }

        /// <summary>
        /// Legt die Schriftartentabelle mit "Segoe UI" an
        /// </summary>
        private static void LoadFontTablePart(FontTablePart part)
        {
            var fonts = new Fonts();
            fonts.AddNamespaceDeclaration("mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
            fonts.AddNamespaceDeclaration("r", @"http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            fonts.AddNamespaceDeclaration("w", @"http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            // This name must match the RunFonts values in the styles, or Word falls back to a
            // substitute font.
            var font1 = new Font {Name = "Segoe UI"};
            font1.Append(new OpenXmlElement[] {new Panose1Number {Val = "020B0502040204020203"}});
            font1.Append(new OpenXmlElement[] {new FontCharSet {Val = "00"}});
            font1.Append(new OpenXmlElement[] {new FontFamily {Val = FontFamilyValues.Swiss}});
            font1.Append(new OpenXmlElement[] {new Pitch {Val = FontPitchValues.Variable}});
            font1.Append(new OpenXmlElement[]
            {
                new FontSignature
                {
                    UnicodeSignature0 = "E10022FF",
                    UnicodeSignature1 = "C000E47F",
                    UnicodeSignature2 = "00000029",
                    UnicodeSignature3 = "00000000",
                    CodePageSignature0 = "000001DF",
                    CodePageSignature1 = "00000000"
                }
            });
            fonts.Append(new OpenXmlElement[] {font1});
            part.Fonts = fonts;
        }

        /// <summary>
        /// Legt die Kopfzeile mit Seitenzahl sowie Erstellungsdatum und -uhrzeit an
        /// </summary>
        private static void LoadHeaderMainPart(HeaderPart part)
        {
            var header1 = new Header();
            header1.AddNamespaceDeclaration("mc", @"http://schemas.openxmlformats.org/markup-compatibility/2006");
            header1.AddNamespaceDeclaration("o", @"urn:schemas-microsoft-com:office:office");
            header1.AddNamespaceDeclaration("r", @"http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            header1.AddNamespaceDeclaration("m", @"http://schemas.openxmlformats.org/officeDocument/2006/math");
            header1.AddNamespaceDeclaration("v", @"urn:schemas-microsoft-com:vml");
            header1.AddNamespaceDeclaration("wp", @"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            header1.AddNamespaceDeclaration("w10", @"urn:schemas-microsoft-com:office:word");
            header1.AddNamespaceDeclaration("w", @"http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            header1.AddNamespaceDeclaration("wne", @"http://schemas.microsoft.com/office/word/2006/wordml");
            var paragraph1 = new Paragraph {RsidParagraphAddition = "003B4DE6", RsidRunAdditionDefault = "00D57951"};

            var paragraphProperties1 = new ParagraphProperties();
            var paragraphStyleId1 = new ParagraphStyleId {Val = "HeaderMain"};

            paragraphProperties1.Append(new OpenXmlElement[] {paragraphStyleId1});

            var run1 = new Run();

            // Preserve keeps the trailing space of "Seite " and the leading space of the following
            // text, which would otherwise be dropped and run into the page number.
            var text1 = new Text("Seite ") {Space = SpaceProcessingModeValues.Preserve};

            run1.Append(new OpenXmlElement[] {text1});
            // PageNumber is a field that Word fills in at render time, so each page shows its own
            // number even though this header is built only once.
            run1.Append(new PageNumber());

            // Date and time come from the local clock and are formatted with the current culture,
            // so the text varies with the machine's regional settings. They are fixed when the
            // file is generated and never updated on reopening.
            var text2 = new Text(" - Erstellt am " + DateTime.Now.ToShortDateString() + " um " +
                                 DateTime.Now.ToShortTimeString()) {Space = SpaceProcessingModeValues.Preserve};

            run1.Append(new OpenXmlElement[] {text2});
            // Paragraph properties must come before the run in the paragraph, or the XML does not
            // match the WordprocessingML schema.
            paragraph1.Append(new OpenXmlElement[] {paragraphProperties1});
            paragraph1.Append(new OpenXmlElement[] {run1});
            header1.Append(new OpenXmlElement[] {paragraph1});

            part.Header = header1;
        }

        private static void AddMyHeader(MainDocumentPart maindocpart)
        {
        }
        #endregion



        #region Dokumenten-Features festlegen
        /// <summary>
        /// Festlegung der Dokumenten-Features (Ersteller, Erstellung/Bearbeitung (Datum, Uhrzeit, Benutzer, Versionsnummer))
        /// </summary>
        ///  <param name="document">Das Paket, dessen Eigenschaften gesetzt werden</param>
        private static void SetPackageProperties(OpenXmlPackage document)
        {
            // Author and editor are set to a fixed text, not the logged-in user name. Revision is
            // always "1".
            document.PackageProperties.Creator = "Windows-Benutzer";
            document.PackageProperties.Revision = "1";
            // Both timestamps use local time and are read separately, so they can differ by the
            // time between the two calls.
            document.PackageProperties.Created = DateTime.Now;
            document.PackageProperties.Modified = DateTime.Now;
            document.PackageProperties.LastModifiedBy = "Windows-Benutzer";
        }


        #endregion

    }
}
