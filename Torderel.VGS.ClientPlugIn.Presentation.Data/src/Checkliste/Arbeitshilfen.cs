/*
 * Wraps the calling functions of a checklist point as view items. Arbeitshilfen builds its item
 * collection from the point's activity on first read and keeps it. Each Arbeitshilfe works out its
 * icon, broken state and link availability only when first read, through the business controller
 * reached via the checklist's WPF controller, and then caches the result. A value that could not
 * be obtained because no controller or image was reachable is not stored, so the next read tries
 * again. Icons are converted from the extracted System.Drawing image into a frozen WPF bitmap.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.BusinessCore.MainController.Links;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// The work aids (calling functions) of a checklist point.
    /// </summary>
    public class Arbeitshilfen
    {
        /// <summary>
        /// Filled on the first read of Collection and kept from then on, so later changes to the
        /// point's calling functions do not show up in it.
        /// </summary>
        private ObservableCollection<Arbeitshilfe> collection;

        public Arbeitshilfen(Checkpunkt checkpunkt)
        {
            Checkpunkt = checkpunkt;
        }

        public Checkpunkt Checkpunkt { get; }

        /// <summary>
        /// True: the availability of the links is checked in the background (the view updates);
        /// false: it is checked when read (printing).
        /// </summary>
        public bool Asynchron { get; set; } = true;

        public ObservableCollection<Arbeitshilfe> Collection
        {
            get
            {
                if (collection == null)
                {
                    collection = new ObservableCollection<Arbeitshilfe>();
                    // When the point, its activity or its function list is null, the collection
                    // stays empty but is still cached as that empty instance.
                    foreach (ICallingFunction callingFunction in Checkpunkt?.ActivityBase?.CallingFunctions ?? new ICallingFunction[0])
                        collection.Add(new Arbeitshilfe(this, callingFunction));
                }

                return collection;
            }
        }

        /// <summary>
        /// Null when any link in the chain is missing or the controller is not a WpfController; the
        /// members below treat null as "not available yet".
        /// </summary>
        internal BusinessController BusinessController =>
            (Checkpunkt?.Checkliste?.WpfController?.GetWpfController() as WpfController)?.BusinessController;
    }

    /// <summary>
    /// One work aid (calling function) of a checklist point.
    /// </summary>
    public class Arbeitshilfe
    {
        private ExtractedImage extractedImage;
        private ImageSource imageSource;
        private LinkAvailability? verfuegbarkeit;

        public Arbeitshilfe(Arbeitshilfen arbeitshilfen, ICallingFunction callfunc)
        {
            Arbeitshilfen = arbeitshilfen;
            Callfunc = callfunc;
        }

        public Arbeitshilfen Arbeitshilfen { get; }

        public ICallingFunction Callfunc { get; }

        public string Bezeichnung => Callfunc?.Bezeichnung;

        public string Beschreibung => Callfunc?.Beschreibung;

        private ExtractedImage ExtractedImage
        {
            get
            {
                // A null result from the extractor is not cached, so extraction is attempted again
                // on the next read.
                if (extractedImage == null && Callfunc != null)
                    extractedImage = Arbeitshilfen?.BusinessController?.ImageExtractor.ExtractImagesForFunction(Callfunc, true);
                return extractedImage;
            }
        }

        /// <summary>True when the linked file is missing or unreadable.</summary>
        public bool IsBroken => ExtractedImage?.IsBroken ?? false;

        public ImageSource ImageSource
        {
            get
            {
                if (imageSource == null && ExtractedImage?.Image != null)
                {
                    using (var stream = new MemoryStream())
                    {
                        // Moves the image into WPF by writing it as PNG bytes into memory and
                        // decoding those bytes as a BitmapImage.
                        ExtractedImage.Image.Save(stream, ImageFormat.Png);
                        stream.Position = 0;
                        var bitmapImage = new BitmapImage();
                        bitmapImage.BeginInit();
                        // OnLoad makes the bitmap read the whole stream during EndInit; without it
                        // the bitmap would read from a stream that the using block has already
                        // disposed.
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.StreamSource = stream;
                        bitmapImage.EndInit();
                        // Freezing makes the bitmap read-only, so it can also be used from threads
                        // other than the one that created it.
                        bitmapImage.Freeze();
                        imageSource = bitmapImage;
                    }
                }

                return imageSource;
            }
        }

        /// <summary>
        /// Availability of the link, checked through the link validator of the business side;
        /// Undefined while it is unknown (no business controller).
        /// </summary>
        public LinkAvailability Verfuegbarkeit
        {
            get
            {
                if (!verfuegbarkeit.HasValue)
                {
                    var businessController = Arbeitshilfen?.BusinessController;
                    // Undefined is returned without being stored, so a later read retries once a
                    // business controller is reachable.
                    if (businessController == null)
                        return LinkAvailability.Undefined;
                    // Once stored, the availability is never checked again for this item, so a
                    // link that changes later keeps its first result.
                    verfuegbarkeit = new LinkValidator(businessController.WorkItem).GetAvailability(Callfunc as CallingFunction);
                }

                return verfuegbarkeit.Value;
            }
        }
    }
}
