using System.Linq;
using System.Printing;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    public static class SkyPdfPrintQueue
    {
        private const string constSkyPdfPQName = "SkyPDF Pro Driver";
        private const string constSkyPdfPQNameSearch = "skypdf";

        private static PrintQueue printQueue;

        /// <summary>
        /// Looked up once and cached for the process lifetime. The order is an exact driver name
        /// first, then any queue whose name contains the search text, then the default queue. If
        /// several queues match, the last one wins.
        /// </summary>
        public static PrintQueue PrintQueue
        {
            get
            {
                if (printQueue == null)
                {
                    // DefaultPrintQueue can be null, in which case the lookup is repeated on the
                    // next access.
                    using (var printServer = new LocalPrintServer())
                    {
                        var printQueues = printServer.GetPrintQueues();

                        // SkyPDF Pro Printer
                        foreach (var printQueueSkyPdf in printQueues.Where(printQueueSearch => string.Compare(printQueueSearch.FullName, constSkyPdfPQName, System.StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            printQueue = printQueueSkyPdf;
                        }

                        // Suche nach bereits bekannten Namen
                        if (printQueue == null)
                        {
                            foreach (var printQueueSkyPdf in printQueues.Select(printQueueSearch => new { printQueueSearch, printQueueSearchName = printQueueSearch.FullName.ToLower() })
                                                                        .Where(d => d.printQueueSearchName.Contains(constSkyPdfPQNameSearch))
                                                                        .Select(@t => @t.printQueueSearch))
                            {
                                printQueue = printQueueSkyPdf;
                            }
                        }

                        // Default-Printer
                        if (printQueue == null)
                        {
                            printQueue = printServer.DefaultPrintQueue;
                        }
                    }
                }

                return printQueue;
            }
        }
    }
}
