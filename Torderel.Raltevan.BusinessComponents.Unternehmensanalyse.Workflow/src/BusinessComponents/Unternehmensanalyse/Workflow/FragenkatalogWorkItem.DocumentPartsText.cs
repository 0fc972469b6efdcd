using System.Linq;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;

using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Windows.Forms;
using Torderel.Raltevan.Kernel.StandardActionServices.Interface;

using BC = Torderel.Raltevan.BusinessComponents.Unternehmensanalyse;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

using Torderel.Raltevan.BusinessComponents.Office.FilesConverter.Interface;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter.WorkItem;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// Appends the introduction section to the end of the body: spacer, bold heading, gap, then
        /// one paragraph each for the overview, economic situation, qualitative criteria,
        /// operational, strategic and external risks. The order of the Append calls is the order in
        /// the document.
        /// </summary>
        private void LoadDocumentPartTextUnternehmen(W.Body body)
        {

            // Empty paragraph with zero breaks, used as vertical space before the heading.
            body.Append(CreateSimpleTextParagraph("", 1));
            W.RunProperties runproperties = new W.RunProperties();
            runproperties.Append(new OpenXmlElement[] 
            {
               
                new W.FontSize() 
                {
                    // Word font sizes are in half-points, so "32" is a 16 pt heading. The
                    // complex-script size below must match, or right-to-left and complex-script
                    // characters render at a different size.
                    Val = "32"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                
                new W.FontSizeComplexScript()
                {
                    Val = "32"
                }
               
            });
            runproperties.Append(new OpenXmlElement[]
            {

                new W.Underline()
                {
                    // Explicitly sets no underline, so the heading stays plain even if the style
                    // it inherits defines one.
                    Color = "000000",
                    Val = W.UnderlineValues.None
                }

            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.Bold()
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.VerticalTextAlignment()
                {
                    // Baseline keeps the run at normal position rather than superscript or
                    // subscript, regardless of the inherited style.
                    Val = W.VerticalPositionValues.Baseline
                }

            });
            string headingText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUnternehmenText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            string erlaeuterungText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErläuterungText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

            // The heading joins the two resource texts with " - ". It takes zero trailing breaks
            // because the spacer paragraph that follows provides the gap.
            body.Append(CreateSimpleTextParagraph(headingText + " - " + erlaeuterungText, 0, runproperties));

            // Empty paragraph with one break, giving a larger gap between the heading and the
            // body.
            body.Append(CreateSimpleTextParagraph("", 2));

            // A fresh RunProperties is needed here. Appending to the heading's instance would
            // carry bold and 16 pt into the body paragraphs.
            runproperties = new W.RunProperties();
            runproperties.Append(new OpenXmlElement[]
            {
                new W.FontSize()
                {
                    // "24" half-points is 12 pt body text, paired with the same complex-script
                    // size.
                    Val = "24"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.FontSizeComplexScript()
                {
                    Val = "24"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.VerticalTextAlignment()
                {
                    Val = W.VerticalPositionValues.Baseline
                }
            });


            // The body texts in this section are fixed German strings, unlike the
            // strengths/weaknesses section, which reads them from resources.
            string paragraphText = "Der vorliegende Fragenkatalog verschafft in allen unternehmensrelevanten Bereichen einen umfassenden Einblick in die aktuelle Situation. Aufgedeckte Stärken/Schwachstellen können tiefergehend analysiert und anschließend Maßnahmen zu deren Beseitigung eingeleitet werden.";
            
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));


            paragraphText = "Im ersten Bereich (wirtschaftliche Lage) wird das Unternehmen hinsichtlich seiner wirtschaftlichen Situation untersucht. Auf Basis quantitativer Abschlussdaten können den Fragen konkrete Antworten zugeordnet werden.";

            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = "Daneben gewinnen sog. qualitative Kriterien, die nicht mittels Jahresabschlussanalyse abzubilden sind, zunehmend an Bedeutung. Im Zuge dieser Entwicklung sind die vielfältigen qualitativen Aspekte des Unternehmensratings nicht mehr nur als Zusatzinformation zu betrachten und finden deshalb entsprechende Berücksichtigung im vorliegenden Fragenkatalog.";

            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = "Zur Erfassung der operativen Risiken wurden die Bereiche Beschaffung/ Lagerhaltung, Produktion, Absatz, Rechnungswesen/ Controlling und Organisation/ Personal/ EDV ausgearbeitet. Sie umschließen die funktionalen Bereiche eines Unternehmens und orientieren sich an den internen Erfolgsfaktoren entlang der klassischen Wertschöpfungskette („value chain“), ohne dabei die unterstützenden Prozesse des Gemeinkostenbereichs zu vernachlässigen.";

            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = "Die strategischen Risiken liegen im Bereich Unternehmensverfassung, Management, Investition und Markt/ Konkurrenz. Strategische Problemfelder können sowohl im Unternehmensumfeld in Form von Chancen und Risiken auftreten, als auch innerhalb des Unternehmens, wo sie sich als Stärken oder Schwächen äußern.";

            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = "Externe Risiken ergeben sich durch die politische, rechtliche oder gesellschaftliche Entwicklung. Auf externe Risiken hat das Unternehmen meist keinen bzw. nur einen geringen Einfluss. Ziel der Analyse des externen Unternehmensumfelds ist das rechtzeitige Erkennen von Entwicklungen, um genügend Spielraum für erforderliche Anpassungsmaßnahmen zu schaffen.";

            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));
        }
        /// <summary>
        /// Same layout as the introduction section: spacer, bold heading, gap, then seven body
        /// paragraphs read from resources in numbered order. Reordering the calls reorders the
        /// printed text.
        /// </summary>
        private void LoadDocumentPartTextStarkSchwach(W.Body body)
        {
            body.Append(CreateSimpleTextParagraph("", 1));

            W.RunProperties runproperties = new W.RunProperties();
            runproperties.Append(new OpenXmlElement[]
            {

                new W.FontSize()
                {
                    Val = "32"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.FontSizeComplexScript()
                {
                    Val = "32"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.Underline()
                {
                    Color = "000000",
                    Val = W.UnderlineValues.None
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.Bold()
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.VerticalTextAlignment()
                {
                    Val = W.VerticalPositionValues.Baseline
                }
            });
            string headingText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            // Uses the same second heading resource as the introduction, so both headings share
            // that suffix.
            string erlaeuterungText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErläuterungText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            
            body.Append(CreateSimpleTextParagraph(headingText + " - " + erlaeuterungText, 0, runproperties));

            body.Append(CreateSimpleTextParagraph("", 2));

            runproperties = new W.RunProperties();
            runproperties.Append(new OpenXmlElement[]
            {
                new W.FontSize()
                {
                    Val = "24"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.FontSizeComplexScript()
                {
                    Val = "24"
                }
            });
            runproperties.Append(new OpenXmlElement[]
            {
                new W.VerticalTextAlignment()
                {
                    Val = W.VerticalPositionValues.Baseline
                }
            });

            // Every body paragraph reuses the same runproperties instance. This works only because
            // each paragraph receives its own clone.
            string paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText1", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText2", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText3", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText4", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText5", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText6", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));

            paragraphText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText7", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            body.Append(CreateSimpleTextParagraph(paragraphText, countbreaksafter: 2, properties: runproperties));
        }
        /// <summary>
        /// Builds one paragraph with a single run holding the text, an optional copy of the given
        /// run formatting, and trailing line breaks. Null properties leave the run unformatted, so
        /// it inherits the document's default style.
        /// </summary>
        static W.Paragraph CreateSimpleTextParagraph(string text, int countbreaksafter, W.RunProperties properties = null)
        {
            W.Paragraph paragraph = new W.Paragraph();
            
            W.Run run = new W.Run();
            
            // Cloned because an Open XML element can have only one parent. The same RunProperties
            // instance is passed for several paragraphs, and appending it directly a second time
            // would throw since it is already attached to the first run.
            if (properties != null)
                run.Append(properties.Clone() as W.RunProperties);

            W.Text run_text = new W.Text(text);


            run.Append(run_text);

            // Appends countbreaksafter - 1 breaks, not countbreaksafter. A value of 2 adds one
            // break after the text, and 0 or 1 adds none. Callers pass 2 to get a blank line below
            // a body paragraph.
            for (int i = 1; i < countbreaksafter; i++)
            {
                run.Append(new W.Break());

               
            }
            paragraph.Append(run);

            return paragraph;
        }
    }
}
