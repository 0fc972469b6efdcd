using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Paginator
{
    /// <summary>
    /// Der DocumentPaginator portioniert einen Seitenkörper so, dass Kopf- und Fußbereich einer Seite wiederholt werden können.
    /// </summary>
    /// <remarks>
    /// Auf jeder Seite liegen ausserhalb des Bereichs der Page-Padding noch Kopf im oberen Bereich 
    /// und Fuss im unteren Bereich je nach Position. Damit sichergestellt ist, dass auch unter Berücksichtigung der Kopf- und Fußbereiche 
    /// der Text auf den Seiten nicht überlappt, wird das Page-Padding des FlowDocument mit Ausmaßen der Kopf- und Fußbereiche erweitert.
    /// </remarks>
    public class HeaderedFlowDocumentPaginator : DocumentPaginator
    {
        /// <summary>
        /// Pagination is delegated to the document's own paginator. This class only overlays the
        /// header and footer on each page it returns.
        /// </summary>
        private readonly DocumentPaginator flowDocumentpaginator;

        private readonly FlowDocument flowDocument;

        private readonly string checklistName;

        private const double HeaderMargin = 20;

        private const double FooterMargin = 20;

        private readonly string header;

        private int startPageNumber = 0;

        public int EndPageNumber { get; private set; }

        /// <summary>
        /// The base constructor widens the padding before PageSize is assigned here. Header and
        /// footer heights are therefore measured against the page width the document had
        /// beforehand.
        /// </summary>
        public HeaderedFlowDocumentPaginator(FlowDocument document, string checklistName, string header, Size pageSize, int startPageNumber)
            : this(document, checklistName, header)

        {
            this.PageSize = pageSize;
            // A positive start number makes pages count on from it across several documents. Zero
            // or less numbers pages from 1.
            this.startPageNumber = startPageNumber;
        }

        /// <summary>
        /// This permanently enlarges the document's PagePadding. Wrapping the same FlowDocument
        /// twice adds the header and footer space twice.
        /// </summary>
        public HeaderedFlowDocumentPaginator(FlowDocument document, string checklistName, string header)
        {
            this.header = header;
            this.flowDocument = document;
            this.flowDocumentpaginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
            this.checklistName = checklistName;

            // These controls exist only to measure their heights. Padding top and bottom grow by
            // the control height plus 20, so the body text never runs under them.
            var tempHeader = new HeaderControl()
            {
                _header = { Text = header }
            };
            var tempfooter = new FooterControl();


            this.flowDocument.PagePadding = new Thickness(
                this.flowDocument.PagePadding.Left,
                this.flowDocument.PagePadding.Top + DesiredControlHeight(tempHeader, this.AvailableWidth) + HeaderedFlowDocumentPaginator.HeaderMargin,
                this.flowDocument.PagePadding.Right,
                this.flowDocument.PagePadding.Bottom + DesiredControlHeight(tempfooter, this.AvailableWidth) + HeaderedFlowDocumentPaginator.FooterMargin);
        }

        public override bool IsPageCountValid
        {
            get
            {
                return this.flowDocumentpaginator.IsPageCountValid;
            }
        }

        public override int PageCount
        {
            get
            {
                return this.flowDocumentpaginator.PageCount;
            }
        }

        public sealed override Size PageSize
        {
            get
            {
                return this.flowDocumentpaginator.PageSize;
            }

            set
            {
                this.flowDocumentpaginator.PageSize = value;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get
            {
                return this.flowDocumentpaginator.Source;
            }
        }

        /// <summary>
        /// Gibt die Seite zurück, die den Seiteninhalt und den Kopf- und Fußbereich enthält.
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        public override DocumentPage GetPage(int pageNumber)
        {
            // The original page visual comes first. The header and footer are added after it, so
            // they draw on top of it.
            var page = this.flowDocumentpaginator.GetPage(pageNumber);
            var visualResult = new ContainerVisual();

            visualResult.Children.Add(page.Visual);

            #region header

            var headerVisual = new DrawingVisual();
            using (var drawingContextHeader = headerVisual.RenderOpen())
            {
                var headerControl = new HeaderControl()
                {
                    _name = { Text = this.checklistName },
                    Width = this.AvailableWidth,
                    _header = { Text = this.header }
                };


                // The height comes from measuring at the available width, so a long title that
                // wraps gets a taller header.
                headerControl.Height = DesiredControlHeight(headerControl, this.AvailableWidth);

                // The header is rendered to a 96 dpi bitmap. Width and height are truncated to
                // whole pixels here.
                var headerRenderTargetBitmap = new RenderTargetBitmap((int)headerControl.Width, (int)headerControl.Height, 96, 96, PixelFormats.Pbgra32);
                // Anordnen und rendern
                headerControl.Measure(new Size(headerControl.Width, headerControl.Height));
                headerControl.Arrange(new Rect(new Size(headerControl.Width, headerControl.Height)));
                headerRenderTargetBitmap.Render(headerControl);

                // The header's bottom edge sits 20 above the widened top padding, so it falls
                // inside the space reserved in the constructor.
                drawingContextHeader.DrawImage(
                    headerRenderTargetBitmap,
                    // 2px abziehen da bei einige Schriften (z.B.Calibri) am Ende etwas unter der Mindesthöhe des Textes haben mit der Folge dass die Linie zu früh erscheint
                    new Rect(
                        this.flowDocument.PagePadding.Left,
                        this.flowDocument.PagePadding.Top - headerControl.Height - FooterMargin,
                        headerControl.Width,
                        headerControl.Height - 2));


            }
            visualResult.Children.Add(headerVisual);

            #endregion


            #region Footer

            var footerVisual = new DrawingVisual();
            using (var drawingcontext = footerVisual.RenderOpen())
            {
                var footer = new FooterControl()
                {
                    _date = { Text = DateTime.Now.ToString("d", CultureInfo.CurrentCulture) },
                    Width = this.AvailableWidth
                };
                // pageNumber + 1 must not overflow when it is printed.
                if (pageNumber >= int.MaxValue)
                {
                    throw new ArgumentOutOfRangeException("pageNumber", "pageNumber überschreiten den int-Bereich");
                }
                // A positive start number is offset by the page index. Calling GetPage again for
                // the same page therefore yields the same number.
                this.EndPageNumber = this.startPageNumber <= 0 ? pageNumber + 1 : this.startPageNumber + pageNumber;
                footer.Height = DesiredControlHeight(footer, this.AvailableWidth);
                // "%1" in the footer's page text is replaced by the computed page number.
                footer._pageNr.Text = footer._pageNr.Text.Replace("%1", this.EndPageNumber.ToString(CultureInfo.InvariantCulture));

                var footerRenderTargetBitmap = new RenderTargetBitmap((int)footer.Width, (int)footer.Height, 96, 96, PixelFormats.Pbgra32);
                // Anordnen und rendern
                footer.Measure(new Size(footer.Width, footer.Height));
                footer.Arrange(new Rect(new Size(footer.Width, footer.Height)));
                footerRenderTargetBitmap.Render(footer);

                // 2px abziehen da bei einige Schriften (z.B.Calibri) am Ende etwas unter der Mindesthöhe des Textes haben mit der Folge dass die Linie zu früh erscheint
                drawingcontext.DrawImage(footerRenderTargetBitmap, new Rect(this.flowDocument.PagePadding.Left, this.PageSize.Height + FooterMargin - this.flowDocument.PagePadding.Bottom, footer.Width, footer.Height - 2));
            }
            visualResult.Children.Add(footerVisual);

            #endregion

            return new DocumentPage(visualResult, page.Size, page.BleedBox, page.ContentBox);
        }

        /// <summary>
        /// Infinite height lets the element report its natural height for the given width.
        /// </summary>
        private static double DesiredControlHeight(UIElement element, double width)
        {
            element.Measure(new Size(width, double.PositiveInfinity));
            return element.DesiredSize.Height;
        }

        /// <summary>
        /// This is the width between the left and right page padding. Header and footer use it so
        /// they align with the body text.
        /// </summary>
        private double AvailableWidth
        {
            get
            {
                return this.PageSize.Width - this.flowDocument.PagePadding.Right - this.flowDocument.PagePadding.Left;
            }
        }
    }
}
