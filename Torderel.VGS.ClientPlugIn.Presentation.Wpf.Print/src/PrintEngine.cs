using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.ClientPlugIn.Presentation.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Interfaces;
using Torderel.VGS.Core;
using Torderel.VGS.Core.Diagnostics;
using OPCodes = Torderel.VGS.Core.Diagnostics.OPCodes;
using Torderel.VGS.DataContracts;
using Torderel.VGS.Data;
using Torderel.VGS.BusinessCore.DataExchange;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    public class PrintEngine
    {
        /// <summary>
        /// 96 DIP per inch divided by 25.4 mm per inch gives about 3.7795 DIP per millimetre.
        /// </summary>
        private const double PixelPerMillimeter = 3.779527;

        /// <summary>
        /// Caches the capabilities per queue. They are fetched again only when a different queue
        /// instance is passed in.
        /// </summary>
        PrintQueue printQueueForCapabilities = null;
        PrintCapabilities printCapabilities = null;

        readonly IWpfController wpfControllerInterface;

        FlowDocumentSupplier printDocument = null;
        FlowDocumentSupplier PrintDocument => printDocument ?? (printDocument = new FlowDocumentSupplier());

        public ISettingsPrinter SettingsPrinter { get; set; }

        public bool StopProcessing { get; set; } = false;

        public PrintEngine(IWpfController wpfController)
        {
            wpfControllerInterface = wpfController;
        }

        /// <summary>
        /// Returns null for a null queue or when the printer throws PrintQueueException. Callers
        /// treat null as "printer not usable".
        /// </summary>
        PrintCapabilities GetPrintCapabilities(PrintQueue printQueue)
        {
            if (printQueue == null)
                return null;

            try
            {
                if ((printCapabilities == null) || (printQueue != printQueueForCapabilities))
                {
                    // The capabilities depend on the user's current print ticket, for example its
                    // orientation, so a ticket change on the same queue is not picked up by this
                    // cache.
                    printCapabilities = printQueue.GetPrintCapabilities(printQueue.UserPrintTicket);
                    printQueueForCapabilities = printQueue;
                }

                return printCapabilities;
            }
            catch (PrintQueueException )
            {
                return null;
            }  
        }

        public bool IsSortable(PrintQueue printQueue)
        {
            // Reads the cached field once GetPrintCapabilities has confirmed it is set for this
            // queue.
            return (GetPrintCapabilities(printQueue) != null) && (printCapabilities.CollationCapability.Contains(Collation.Collated));
        }

        /// <summary>
        /// Returns 1 when the capabilities are unknown, and 0 when the driver reports no maximum
        /// copy count.
        /// </summary>
        public int MaxCopies(PrintQueue printQueue)
        {
            if (GetPrintCapabilities(printQueue) == null)
                return 1;

            return printCapabilities.MaxCopyCount ?? 0;
        }

        /// <summary>
        /// Despite the name, this converts millimetres to DIP. For example, 15 mm becomes about
        /// 56.7 DIP.
        /// </summary>
        private static Thickness GetPageMarginMillimeter(Thickness margin)
        {
            return new Thickness(margin.Left * PixelPerMillimeter,
                                 margin.Top * PixelPerMillimeter,
                                 margin.Right * PixelPerMillimeter,
                                 margin.Bottom * PixelPerMillimeter);
        }

        public PrintableArea GetPrintableArea(PrintQueue printQueue)
        {
            Guard.ArgumentNotNull(printQueue, "printQueue");

            var printCapabilities = GetPrintCapabilities(printQueue);
            if (printCapabilities == null)
                return null;

            var imageableArea = printCapabilities.PageImageableArea;

            // PageMargin-Settings von Millimeter in Pixel konvertieren.
            var settingsMargin = GetPageMarginMillimeter(SettingsPrinter?.PageMargin ?? new Thickness(15));

            double mediaSizeHeight = printCapabilities.OrientedPageMediaHeight ?? 0;
            double mediaSizeWidth = printCapabilities.OrientedPageMediaWidth ?? 0;

            // The driver's reported width and height are not trusted to match the orientation. The
            // larger side becomes the height in portrait and the width in landscape. For example,
            // A4 at 793.7 × 1122.5 becomes 1122.5 high in portrait.
            var printableArea = (printQueue.UserPrintTicket.PageOrientation == PageOrientation.Portrait || printQueue.UserPrintTicket.PageOrientation == PageOrientation.ReversePortrait) ? new PrintableArea
            {
                MediaSizeHeight = Math.Max(mediaSizeHeight, mediaSizeWidth),
                MediaSizeWidth = Math.Min(mediaSizeHeight, mediaSizeWidth),
                Margin = settingsMargin
            } : new PrintableArea
            {
                MediaSizeHeight = Math.Min(mediaSizeHeight, mediaSizeWidth),
                MediaSizeWidth = Math.Max(mediaSizeHeight, mediaSizeWidth),
                Margin = settingsMargin
            };

            // Each side's margin is the larger of the user setting and the printer's non-printable
            // border. For example, with a 200 DIP origin and a 600 DIP extent on 1000 DIP media,
            // the far margin is 1000 - 800 = 200 DIP.
            if (imageableArea != null)
            {
                // Die Ränder müssen basierend auf der Ausrichtung berechnet werden.
                // Dabei werden die überlappenden Ränder der User-Settings und des Druckers verglichen.
                // Der größere Wert der beiden Ränder wird übernommen.
                if (printQueue.UserPrintTicket.PageOrientation == PageOrientation.Portrait || printQueue.UserPrintTicket.PageOrientation == PageOrientation.ReversePortrait)
                {
                    // Portrait
                    printableArea.Margin = new Thickness(Math.Max(imageableArea.OriginWidth, settingsMargin.Left),
                                                         Math.Max(imageableArea.OriginHeight, settingsMargin.Top),
                                                         Math.Max((printCapabilities.OrientedPageMediaWidth ?? 0) - (imageableArea.OriginWidth + imageableArea.ExtentWidth), settingsMargin.Right),
                                                         Math.Max((printCapabilities.OrientedPageMediaHeight ?? 0) - (imageableArea.OriginHeight + imageableArea.ExtentHeight), settingsMargin.Bottom));
                }
                else
                {
                    // Landscape
                    printableArea.Margin = new Thickness(Math.Max(imageableArea.OriginHeight, settingsMargin.Left),
                                                         Math.Max(imageableArea.OriginWidth, settingsMargin.Top),
                                                         Math.Max((printCapabilities.OrientedPageMediaHeight ?? 0) - (imageableArea.OriginHeight + imageableArea.ExtentHeight), settingsMargin.Right),
                                                         Math.Max((printCapabilities.OrientedPageMediaWidth ?? 0) - (imageableArea.OriginWidth + imageableArea.ExtentWidth), settingsMargin.Bottom));
                }
            }

            return printableArea;
        }
                        
        /// <summary>
        /// Erstellt aus den einzelnen Checklisten (Process) FlowDocumente.
        /// </summary>
        public PrintItems CreateFlowDocuments(IList<Checkliste> checklisten, PrintingCoverage printingCoverage, PrintQueue printQueue, bool singleChecklistPrint)
        {
            // A null printable area is passed through when the printer capabilities cannot be
            // read.
            return PrintDocument.CreateFlowDocuments(this, checklisten, printingCoverage, GetPrintableArea(printQueue), singleChecklistPrint);
        }

        public FixedDocument GetFixedDocument(PrintItems printItems, PrintQueue printQueue, string dokumentName, string header)
        {
            Guard.ArgumentNotNull(printItems, "printItems");
            Guard.ArgumentNotNull(printQueue, "printQueue");

            var printableArea = GetPrintableArea(printQueue);

            return XpsDocumentSupplier.GetFixedDocument(printItems, printableArea, dokumentName, header);
        }

        /// <summary>
        /// Lädt aus dem Datenbestand die einzelnen Checklisten anhand ihrer IDs.
        /// </summary>
        public IList<Checkliste> LoadProcessesFromDb(IList<int> processIds)
        {
            // Returns an empty list for null IDs or a missing controller, and null when the user
            // stops processing. Callers have to handle both cases.
            IList<Checkliste> processItems = new List<Checkliste>();

            var wpfController = wpfControllerInterface.GetWpfController() as WpfController;
            if ((processIds == null) || (wpfController == null))
                return processItems;

            foreach (var processId in processIds)
            {
                // Pumps pending UI work so that a cancel request can set StopProcessing between
                // loads.
                UiResources.ProcessUiTasks();

                if (StopProcessing )
                    return null;

                var process = wpfController.BusinessController.GetProcess(processId, 0, false);

                var checkliste = new Checkliste
                {
                    Process = process,
                    WpfController = wpfControllerInterface
                };

                processItems.Add(checkliste);
            }


            return processItems;
        }
        
        /// <summary>
        /// Lädt über den übergebenen Importer die einzelnen Checklisten.
        /// </summary>
        public IList<Checkliste> LoadProcessesFromImporter(IList<string> processGuids, Importer importer)
        {
            // Behaves like LoadProcessesFromDb: empty for null input, null when cancelled.
            IList<Checkliste> processItems = new List<Checkliste>();

            if ((processGuids == null) || (importer == null))
                return processItems;

            foreach (var processGuid in processGuids)
            {
                UiResources.ProcessUiTasks();

                if (StopProcessing)
                    return null;

                var process = importer.GetProcess(processGuid);
     
                var checkliste = new Checkliste
                {
                    Process = process,
                    WpfController = wpfControllerInterface
                };

                processItems.Add(checkliste);
            }

            return processItems;
        }




        /// <summary>
        /// Silently does nothing when there is no document or no queue. It changes the queue's
        /// UserPrintTicket in place, so these settings stay in effect for later jobs on the same
        /// queue.
        /// </summary>
        public void Print(PrintQueue printQueue, PrintItems printItems, string dokumentName, ICollection<int> pageNumbers, int copies, bool sorted)
        {
            if ((printItems?.CompleteFixedDocument == null) || (printQueue == null))
                return;

            var printCapabilities = GetPrintCapabilities(printQueue);
            if (printCapabilities == null)
            {
                Tracer.Error("Torderel.VGS.Client.ClientPlugIn", "Drucken nicht möglich: UserPrintTicket ist null.");
                return;
            }

            Torderel.Framework.Diagnostics.RealTimeTracing.TraceEvent.Trace(OPCodes.VgsClientPlugInComponent.Presentation.Print, printItems.Count == 1 ? "Single" : "Multi");

            // Copies above the driver maximum are ignored, which leaves the ticket's previous
            // count in place. A null maximum makes this comparison false.
            if (copies <= printCapabilities.MaxCopyCount)
                printQueue.UserPrintTicket.CopyCount = copies;

            if (sorted && (printCapabilities.CollationCapability.Contains(Collation.Collated)))
                printQueue.UserPrintTicket.Collation = Collation.Collated;

            //Dokumentenname
            printQueue.CurrentJobSettings.Description = dokumentName;
            
            //ggf. Dokument aufteilen in die ausgewählten Seiten
            FixedDocument documentToPrint = printItems.CompleteFixedDocument;
            if (pageNumbers != null && pageNumbers.Count > 0)
            {
                var tempPrintDocument = new FixedDocument();
                foreach (var pageNumber in pageNumbers)
                {
                    if (pageNumber>0 && printItems.CompleteFixedDocument.Pages.Count >= pageNumber)
                    {
                        var orginalPage = printItems.CompleteFixedDocument.Pages[pageNumber-1];
                        // The page is copied into a new PageContent because a PageContent cannot
                        // belong to two FixedDocuments. The BaseUri is carried over so that the
                        // relative Source still resolves.
                        var pageContent = new PageContent { Source = orginalPage.Source };
                        ((System.Windows.Markup.IUriContext)pageContent).BaseUri = ((System.Windows.Markup.IUriContext)orginalPage).BaseUri;
                        var drucken = pageContent.GetPageRoot(false);
                        tempPrintDocument.Pages.Add(pageContent);
                    }
                }
                documentToPrint = tempPrintDocument;
            }
            
            var xpsDocumentWriter = PrintQueue.CreateXpsDocumentWriter(printQueue);
            // The write is asynchronous, so this method returns before spooling finishes.
            xpsDocumentWriter.WriteAsync(documentToPrint);
        }

        /// <summary>
        /// Returns false only when there are no print items. Otherwise it returns true even if the
        /// function was never started.
        /// </summary>
        public bool DmsTransmit(PrintQueue printQueue, PrintItems printItems, string description)
        {
            return DmsTransmit(printQueue, printItems, description, 0);
        }

        /// <summary>
        /// Ermittelt aus den übergebenen PrintItems die xps-Datei und übergibt das Ergebnis der DMS-Copy
        /// </summary>
        /// <param name="printQueue">Printqueue</param>
        /// <param name="printItems">Collection of PrintItem</param>
        /// <param name="description">Dokumentbeschreibung</param>
        /// <param name="instanceId">Instance ID</param>
        public bool DmsTransmit(PrintQueue printQueue, PrintItems printItems, string description, int instanceId)
        {
            if (printItems.Count == 0)
                return false;

            Torderel.Framework.Diagnostics.RealTimeTracing.TraceEvent.Trace(OPCodes.VgsClientPlugInComponent.Presentation.Transmit, printItems.Count == 1 ? "Single" : "Multi");

            IList<ICallingParameter> callingParameters = new List<ICallingParameter>
            {
                new CallingParameter
                {
                    // OrderNr 1 is kept for the XPS file path that StartFunction adds.
                    OrderNr = 2,
                    Type = typeof(string).ToString(),
                    Key = Enum.GetName(typeof(VGSParameterKeys), VGSParameterKeys.LocalDirectory), 
                    Value = description
                }
            };

            StartFunction(printQueue, printItems, callingParameters, "VGS00009");

            return true;
        }

        /// <summary>
        /// Erstellt eine Pdf und einem Inhaltsverzeichnis
        /// </summary>
        /// <param name="printQueue">Printqueue</param>
        /// <param name="printItems">Collection of PrintItem</param>
        /// <param name="targetPath">Zielpfad für die Pdf-Datei</param>
        public bool CreatePdfWithTableOfContents(PrintQueue printQueue, PrintItems printItems, string targetPath)
        {
            if (printItems.Count == 0)
                return false;

            Torderel.Framework.Diagnostics.RealTimeTracing.TraceEvent.Trace(OPCodes.VgsClientPlugInComponent.Presentation.Transmit, "PDF");

            // Outline serialisieren.
            var pdfTreeSerialized = DataSerializer.Serialize(PdfTreeSupplier.GetPdfTree(printItems, wpfControllerInterface));

            IList<ICallingParameter> callingParameters = new List<ICallingParameter>
            {
                new CallingParameter
                {
                    OrderNr = 2,
                    Type = typeof(string).ToString(),
                    Key = Enum.GetName(typeof(VGSParameterKeys), VGSParameterKeys.TargetPath), 
                    Value = targetPath
                },
                new CallingParameter
                {
                    OrderNr = 3,
                    Type = typeof(string).ToString(),
                    Key = Enum.GetName(typeof(VGSParameterKeys), VGSParameterKeys.PdfTree), 
                    Value = pdfTreeSerialized
                }
            };

            StartFunction(printQueue, printItems, callingParameters, "VGS00014");

            return true;
        }

        /// <summary>
        /// Schreibt das FixedDocument in eine temporäre xps-Datei und startet die gewünschte Funktion, wobei der Pfad der xps-Datei als Parameter übergeben wird.
        /// </summary>
        /// <param name="printQueue">Der Drucker in welchem gedruckt werden soll</param>
        /// <param name="printItems">FixedDocument</param>
        /// <param name="callingParameters">Zusätzliche Parameter, mit welchen die Funktion aufgerufen werden soll</param>
        /// <param name="functionKey">Funktions-Name, welche gestartet werden soll</param>
        private void StartFunction(PrintQueue printQueue, PrintItems printItems, IList<ICallingParameter> callingParameters, string functionKey)
        {
            // The temporary XPS file is written even when printQueue is null, in which case the
            // function is not started.
            var xpsDocumentFileName = XpsDocumentSupplier.CreateXpsFile(printItems.CompleteFixedDocument);
            callingParameters.Add(new CallingParameter
                                  {
                                      OrderNr = 1, 
                                      Type = typeof(string).ToString(),
                                      Key = Enum.GetName(typeof(VGSParameterKeys), VGSParameterKeys.LocalPath), 
                                      Value = xpsDocumentFileName
                                  });

            var wpfController = wpfControllerInterface.GetWpfController() as WpfController;

            if ((printQueue != null) && (!string.IsNullOrEmpty(xpsDocumentFileName)))
            {
                wpfController?.BusinessController.StartFunction(functionKey, callingParameters);
            }
        }
    }
}
