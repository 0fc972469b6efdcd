using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Paginator;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    public static class XpsDocumentSupplier
    {
        /// <summary>
        /// Creates a new XPS document that is temporarily held in memory. 
        /// </summary>
        /// <returns>A generated XpsDocument</returns>
        public static XpsDocument CreateXpsDocument()
        {
            // The package is registered in PackageStore under a unique pack URI so that the XPS
            // pages can resolve their part URIs. The registration is never removed here.
            var memoryStream = new MemoryStream();
            var package = Package.Open(memoryStream, FileMode.Create, FileAccess.ReadWrite);
            var packageUri = new Uri("pack://" + Guid.NewGuid() + ".xps");
            PackageStore.RemovePackage(packageUri);
            PackageStore.AddPackage(packageUri, package);

            return new XpsDocument(package, CompressionOption.NotCompressed, packageUri.ToString());
        }

        /// <summary>
        /// Writes to a random file in the temp folder with an .xps extension. Returns null for a
        /// null document. The caller owns the file.
        /// </summary>
        public static string CreateXpsFile(FixedDocument fixedDocument)
        {
            string xpsDocumentFileName = null;
            if (fixedDocument != null)
            {
                xpsDocumentFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                xpsDocumentFileName = Path.ChangeExtension(xpsDocumentFileName, ".xps");
                using (var xpsDocument = new XpsDocument(xpsDocumentFileName, FileAccess.Write))
                {
                    var writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
                    writer.Write(fixedDocument);
                }
            }

            return xpsDocumentFileName;
        }

        private static FixedDocument GetFixedDocument(XpsDocument xpsDocument)
        {
            var documentSequence = xpsDocument.GetFixedDocumentSequence();
            if (documentSequence != null)
            {
                // Each page is loaded and laid out so that its content exists before the document
                // is taken out.
                for (var pageIndex = 0; pageIndex < documentSequence.DocumentPaginator.PageCount; pageIndex++)
                {
                    (documentSequence.DocumentPaginator.GetPage(pageIndex).Visual as FixedPage)?.UpdateLayout();
                }
            }

            return documentSequence?.References?.FirstOrDefault()?.GetDocument(false);
        }

        /// <summary>
        /// Every print item is paginated on its own, so each checklist starts on a new page. Page
        /// numbers run on across items via pageNumber.
        /// </summary>
        public static FixedDocument GetFixedDocument(PrintItems printItems, PrintableArea printableArea, string dokumentName, string header)
        {
            if ((printItems == null) || (printableArea == null))
                return null;

            var completeFixedDocument = new FixedDocument();
            //Diese PageNumber wird innerhalb der einzelnen Checklisten addiert um die Seitenzahlen 1-x durchgängig für alle Checklisten zu ermöglichen.
            int pageNumber = 0;

            foreach (var printItem in printItems)
            {
                var paginator = new HeaderedFlowDocumentPaginator(printItem.FlowDocument,dokumentName, header, new Size(printableArea.MediaSizeWidth, printableArea.MediaSizeHeight),pageNumber);
                var xpsDocument = CreateXpsDocument();
                var writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
                writer.Write(paginator);
                var fixedDocument = GetFixedDocument(xpsDocument);

                if (fixedDocument != null)
                {
                    // The outline builder relies on this count to compute destination pages.
                    printItem.PageCount = fixedDocument.Pages.Count;

                    foreach (var page in fixedDocument.Pages)
                    {
                        // Source- und BaseUri von DocumentPages in neue PageContent kopieren, da das ursprüngliche FixedDocument
                        // später geschlossen wird und die Source- und BaseUri dem zufolge verschwindet.
                        var pageContent = new PageContent { Source = page.Source };
                        ((System.Windows.Markup.IUriContext)pageContent).BaseUri = ((System.Windows.Markup.IUriContext)page).BaseUri;

                        #pragma warning disable 168
                        // Loading with forceReload true pulls the page into memory before
                        // xpsDocument.Close() invalidates its source.
                        var pageRoot = pageContent.GetPageRoot(true);
                        #pragma warning restore 168

                        completeFixedDocument.Pages.Add(pageContent);
                    }
                }

                xpsDocument.Close();
               //Seitenzahl erhöhen, Anzahl Seiten vom $Abschnitt.Seite$ (über Paginator)  benötigt für VGS-Drucke die jede Checkliste auf einer neuen Seite beginnen soll (Pagebreak soll angewendet werden)  
                pageNumber = paginator.EndPageNumber + 1;
            }
            return completeFixedDocument;
        }
    }
}
