using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
    ///<summary>
    ///Provides access to a collection of <see cref="Image"/> objects.
    ///</summary>
    ///<remarks>
    ///<para><b>New in 4.2.0.0</b></para>
    ///</remarks>
    [DefaultProperty("Images")]
    [ToolboxBitmap(typeof(System.Windows.Forms.ImageList))]
    public class ExtendedImageList : Component
    {
        #region Events
        /// <summary>
        /// Raised when a ExtendedImageListProperty changes
        /// </summary>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Description("Raised when a ExtendedImageListProperty changes")]
        [Category("ExtendedImageList Events")]
        public event EventHandler<ExtendedImageListPropertyChangedEventArgs> PropertyChanged;
        #endregion

        #region Construction
        ///<summary>
        ///Initializes a new instance of <see cref="ExtendedImageList"/> class with default settings.
        ///</summary>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public ExtendedImageList()
        {
            imageSize = Size.Empty;
            transparentColor = Color.Empty;
            stripOrientation = Orientation.Horizontal;

            InternalConstructor(null, Size.Empty);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ExtendedImageList"/> class based on existing 
        /// <see cref="System.Windows.Forms.ImageList"/>.
        /// </summary>
        /// <param name="imageList">An <see cref="System.Windows.Forms.ImageList"/> to initialize from.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public ExtendedImageList(System.Windows.Forms.ImageList imageList)
        {
            Guard.ArgumentNotNull(imageList, nameof(imageList));

            imageSize = Size.Empty;
            transparentColor = Color.Empty;
            stripOrientation = Orientation.Horizontal;

            // An empty list is rejected too, since a strip needs at least one tile.
            if (imageList == null || imageList.Images.Count == 0)
            {
                throw new ArgumentException(Resources.ExtendedImageList_ImageListIsNull, nameof(imageList));
            }

            // Creates Horizontal strip of images.
            int count = imageList.Images.Count;
            int width = imageList.ImageSize.Width;
            int height = imageList.ImageSize.Height;

            Bitmap image = null;
            Graphics graphics = null;

            try
            {
                // The strip is laid out horizontally, one tile per source image; five 16x16 images
                // give an 80x16 bitmap.
                image = new Bitmap(width * count, height);
                transparentColor = imageList.TransparentColor;

                image.MakeTransparent(transparentColor);
                graphics = Graphics.FromImage(image);

                for (int i = 0; i < count; i++)
                {
                    // Tile i lands at x = i * width, matching how DrawImage and GetImageAt locate
                    // it later.
                    imageList.Draw(graphics, i * width, 0, width, height, i);
                }

                InternalConstructor(image, new Size(width, height));
            }
            catch
            {
                // The partly built strip and its Graphics are disposed before rethrowing.
                if (image != null)
                {
                    image.Dispose();
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                throw;
            }
        }

        ///<summary>
        ///Initializes a new instance of <see cref="ExtendedImageList"/> class based on existing <see cref="Image"/>
        ///using specified <paramref name="imageSize"/> as collection settings.
        ///</summary>
        ///<param name="image">An <see cref="Image"/> to initialize from.</param>
        ///<param name="imageSize"><see cref="Size"/> of collection item.</param>
        ///<exception cref="ArgumentException">If the <paramref name="image"/> width is not divisible by <see cref="Size.Width"/>.</exception>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public ExtendedImageList(Bitmap image, Size imageSize)
        {
            this.imageSize = Size.Empty;
            transparentColor = Color.Empty;
            stripOrientation = Orientation.Horizontal;

            InternalConstructor(image, imageSize);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets corresponding <see cref="System.Windows.Forms.ImageList"/> containing the same objects.
        /// </summary>
        /// <value>A corresponding <see cref="System.Windows.Forms.ImageList"/> containing 
        /// the same image objects.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                if (image != null)
                {
                    // Create horizontal image strip.
                    System.Windows.Forms.ImageList imageList = null;
                    try
                    {
                        // Each call builds a new ImageList, which the caller owns and should
                        // dispose. The 32-bit depth keeps the alpha channel of the source images.
                        imageList = new System.Windows.Forms.ImageList { ColorDepth = ColorDepth.Depth32Bit };
                        if (count > 0)
                        {
                            if (stripOrientation == Orientation.Vertical)
                            {
                                // AddStrip only cuts along the width, so vertical tiles are added
                                // one by one at the tile size.
                                imageList.ImageSize = imageSize;
                                // The list may read the tiles only when its handle is made,
                                // so they are not disposed here.
                                for (int i = 0; i < count; i++)
                                {
                                    imageList.Images.Add(GetImageAt(i));
                                }

                                return imageList;
                            }

                            // AddStrip cuts the strip by ImageSize width, so that width is derived
                            // from the tile count. A 96 px strip with count 6 gives 16 px tiles.
                            // The height is the whole strip height.
                            imageList.ImageSize = new Size(image.Width / count, image.Height);
                        }

                        imageList.Images.AddStrip(image);

                        return imageList;
                    }
                    catch (Exception)
                    {
                        // A half-built list is disposed before rethrowing, so a failure does not
                        // leave its handle behind.
                        if (imageList != null)
                        {
                            imageList.Dispose();
                        }
                        throw;
                    }
                }
                else
                {
                    if (images.Count > 0)
                    {
                        System.Windows.Forms.ImageList imageList = null;
                        try
                        {
                            imageList = new System.Windows.Forms.ImageList { ColorDepth = ColorDepth.Depth32Bit };
                            // Every image is fitted to imageSize, which follows the first image
                            // unless it was set explicitly.
                            imageList.ImageSize = new Size(imageSize.Width, imageSize.Height);

                            for (int i = 0; i < images.Count; i++)
                            {
                                System.Drawing.Image item = images[i];
                                imageList.Images.Add(item);
                            }

                            return imageList;
                        }
                        catch (Exception)
                        {
                            if (imageList != null)
                            {
                                imageList.Dispose();
                            }
                            throw;
                        }
                    }
                }

                // Null when there is neither a strip nor any stored image.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="Image"/> object managed by the ExtendedImageList.
        /// </summary>
        /// <value>An <see cref="Image"/> object storing a strip of images.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Description("Image to be managed")]
        [DefaultValue(typeof(Bitmap), null)]
        [Category("ExtendedImageList Properties")]
        [Localizable(true)]
        public Bitmap Image
        {
            get { return image; }
            set
            {
                if (image != value)
                {
                    // Assigning a strip clears the image collection; assigning null drops the
                    // strip and resets size and count.
                    UpdateImageSettings(value);
                    OnPropertyChanged(ExtendedImageListProperty.Image);
                }
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="Image"/> objects contained in the <see cref="ExtendedImageList"/>.
        /// </summary>
        /// <value>A <see cref="ImageCollection"/> that contains the <see cref="Image"/> objects
        /// of this <see cref="ExtendedImageList"/>.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Localizable(true)]
        [Category("ExtendedImageList Properties")]
        [Description("The collection of images contained in the ExtendedImageList control")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("Torderel.Framework.Windows.Controls.Designer.ImageCollectionEditor, Torderel.Framework.Windows.Designer, Version=4.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b", typeof(UITypeEditor))]
        public ImageCollection Images
        {
            get { return images; }
        }

        /// <summary>
        /// Gets or sets the dimensions of an <see cref="Image"/> in the <see cref="ImageList"/>.
        /// </summary>
        /// <value>The dimensions of <see cref="Image"/> object.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Category("ExtendedImageList Properties")]
        [Description("Dimensions of an image in the ExtendedImageList")]
        [Localizable(true)]
        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                if (imageSize != value)
                {
                    // UpdateImageDimensions throws on a size that does not fit the strip, and in
                    // that case no event is raised.
                    UpdateImageDimensions(value);
                    OnPropertyChanged(ExtendedImageListProperty.ImageSize);
                }
            }
        }

        /// <summary>
        /// Gets or sets <see cref="Orientation"/> of an image strip.
        /// </summary>
        /// <value>An <see cref="Orientation.Horizontal"/> by default.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Category("ExtendedImageList Properties")]
        [Localizable(true)]
        [Description("Dimensions of an image in the ExtendedImageList")]
        [DefaultValue(typeof(Orientation), "Horizontal")]
        public Orientation StripOrientation
        {
            get { return stripOrientation; }
            set
            {
                if (stripOrientation != value)
                {
                    stripOrientation = value;
                    // Changing orientation recounts the tiles along the new axis with the current
                    // tile size. No PropertyChanged is raised here.
                    UpdateImageDimensions(imageSize);
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> for transparency of underlying <see cref="Image"/>.
        /// </summary>
        /// <value>A <see cref="Color"/> to use as transparency color for underlying <see cref="Image"/>.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Localizable(true)]
        [Description("Transparent color for the image being managed")]
        [Category("ExtendedImageList Properties")]
        public Color TransparentColor
        {
            get { return transparentColor; }
            set
            {
                if (transparentColor != value)
                {
                    if (image != null)
                    {
                        if (value != Color.Empty)
                        {
                            // MakeTransparent changes the pixels in place. Colours made
                            // transparent earlier stay transparent when another colour is chosen.
                            // Color.Empty is stored without touching any pixel.
                            image.MakeTransparent(value);
                        }
                    }
                    else
                    {
                        if (value != Color.Empty)
                        {
                            // Without a strip, the colour is applied to every stored image, each
                            // of which must be a Bitmap.
                            MakeImageCollectionTransparent(value);
                        }
                    }

                    transparentColor = value;
                    OnPropertyChanged(ExtendedImageListProperty.TransparentColor);
                }
            }
        }

        /// <summary>
        /// Gets the number of images in the list.
        /// </summary>
        /// <value>A number of images in this collection.</value>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        [Category("ExtendedImageList Properties")]
        [DefaultValue(0)]
        [Browsable(false)]
        [Description("Count of images in the list")]
        public int Count
        {
            get
            {
                // With a strip this is the tile count; otherwise it is the number of stored
                // images.
                return image == null ? images.Count : count;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Draws the image at the specified index at the specified <paramref name="pt"/>.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to use for drawing.</param>
        /// <param name="pt">The destination <see cref="Point"/> to draw the image.</param>
        /// <param name="imageIndex">Image index into the underlying <see cref="Image"/>.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImage(Graphics g, Point pt, int imageIndex)
        {
            Guard.ArgumentNotNull(g, nameof(g));

            if (image != null)
            {
                DrawImage(g, pt.X, pt.Y, imageIndex);
            }
            else
            {
                if (images.Count > 0 && imageIndex < images.Count)
                {
                    // Collection images are stretched to imageSize, so images of other sizes are
                    // scaled.
                    g.DrawImage(images[imageIndex],
                        new Rectangle(pt.X, pt.Y, imageSize.Width, imageSize.Height),
                        0, 0, images[imageIndex].Width, images[imageIndex].Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Draws the image at the specified index into the specified <paramref name="destRect"/>.
        /// </summary>
        /// <param name="drawingSurface">The <see cref="Graphics"/> object to use for drawing.</param>
        /// <param name="destRect">
        /// A <see cref="Rectangle"/> that specifies the location where to draw the image.
        /// </param>
        /// <param name="imageIndex">Image index into an underlying drawing surface.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImage(Graphics drawingSurface, Rectangle destRect, int imageIndex)
        {
            Guard.ArgumentNotNull(drawingSurface, nameof(drawingSurface));
            if (drawingSurface == null)
            {
                return;
            }

            if (image != null)
            {
                // Draw from a custom strip of images.
                int srcX;

                if (stripOrientation == Orientation.Horizontal)
                {
                    // Tiles sit side by side: index 3 with 16 px tiles starts at x = 48. The
                    // source is read at tile size and scaled into destRect.
                    srcX = imageIndex * imageSize.Width;
                    drawingSurface.DrawImage(image, destRect,
                        srcX, 0, imageSize.Width, imageSize.Height, GraphicsUnit.Pixel);
                }
                else
                {
                    int srcY = imageIndex * imageSize.Height;
                    drawingSurface.DrawImage(image, destRect,
                        0, srcY, imageSize.Width, imageSize.Height, GraphicsUnit.Pixel);
                }
            }
            else
            {
                // Draw from an image collection.
                if (images.Count > 0 && imageIndex < images.Count)
                {
                    // Separate images are drawn whole and scaled into destRect; an index at or
                    // past the end draws nothing.
                    drawingSurface.DrawImage(images[imageIndex],
                        destRect,
                        0, 0, images[imageIndex].Width, images[imageIndex].Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Draws the image at the specified index based on
        /// specified <paramref name="destX"/> and <paramref name="destY"/> co-ordinates.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> object to use for drawing.</param>
        /// <param name="destX">The destination x-coordinate to draw the image.</param>
        /// <param name="destY">The destination y-coordinate to draw the image.</param>
        /// <param name="imageIndex">Image index into the underlying <see cref="Image"/>.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImage(Graphics g, int destX, int destY, int imageIndex)
        {
            Guard.ArgumentNotNull(g, nameof(g));

            if (image != null)
            {
                // Strip tiles are drawn at their own tile size.
                DrawImage(g, new Rectangle(destX, destY, imageSize.Width, imageSize.Height), imageIndex);
            }
            else
            {
                if (images.Count > 0 && imageIndex < images.Count)
                {
                    g.DrawImage(images[imageIndex],
                        new Rectangle(destX, destY, imageSize.Width, imageSize.Height),
                        0, 0, images[imageIndex].Width, images[imageIndex].Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Draws the image at the specified index into <paramref name="drawingSurface"/> based on
        /// specified <paramref name="destX"/> and <paramref name="destY"/> co-ordinates using
        /// <paramref name="flip"/>.
        /// </summary>
        /// <param name="drawingSurface">The <see cref="Graphics"/> object to use for drawing.</param>
        /// <param name="destX">The destination x-coordinate to draw the image.</param>
        /// <param name="destY">The destination y-coordinate to draw the image.</param>
        /// <param name="imageIndex">Image index into an underlying drawing surface.</param>
        /// <param name="flip"><see cref="FlipType"/> destination to use for drawing.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImage(Graphics drawingSurface, int destX, int destY,
            int imageIndex, FlipType flip)
        {
            Guard.ArgumentNotNull(drawingSurface, nameof(drawingSurface));
            if (drawingSurface == null)
            {
                return;
            }

            int width = imageSize.Width;
            int height = imageSize.Height;

            int srcX = imageIndex * imageSize.Width;
            int srcY = 0;

            // Reverse srcX and srcY if needed.
            if (stripOrientation == Orientation.Vertical)
            {
                srcX = 0;
                srcY = imageIndex * imageSize.Height;
            }

            if ((flip & FlipType.Horizontal) != 0)
            {
                width *= -1;
                // With a negative source width GDI+ reads the source rectangle backwards, so the
                // start moves to the tile's last column. Example: index 2 with 16 px tiles gives
                // srcX = 32 + 15 = 47 and width -16, which reads columns 47 down to 32 into the
                // unflipped destRect.
                srcX += imageSize.Width - 1;
            }

            if ((flip & FlipType.Vertical) != 0)
            {
                height *= -1;
                // Same for rows: the start moves to the tile's last row and the negative height
                // reads upward. Index 1 of a vertical 16 px strip starts at row 31.
                srcY += imageSize.Height - 1;
            }

            // The destination always keeps the positive tile size; only the source rectangle
            // carries the flip.
            Rectangle destRect = new Rectangle(destX, destY, imageSize.Width, imageSize.Height);

            if (image != null)
            {
                // Draw from a custom strip of images.
                drawingSurface.DrawImage(image, destRect,
                    srcX, srcY, width, height, GraphicsUnit.Pixel);
            }
            else
            {
                // Draw from an image collection.
                if (images.Count > 0 && imageIndex < images.Count)
                {
                    int w = images[imageIndex].Width;
                    int h = images[imageIndex].Height;

                    // Separate images carry no strip offset, so the strip-based srcX and srcY
                    // computed above are discarded and rebuilt from this image's own size.
                    srcX = srcY = 0;

                    if ((flip & FlipType.Horizontal) != 0)
                    {
                        // The start is taken from the positive width before it is negated; a 24 px
                        // wide image gives srcX 23 and w -24.
                        srcX = w - 1;
                        w *= -1;
                    }

                    if ((flip & FlipType.Vertical) != 0)
                    {
                        srcY = h - 1;
                        h *= -1;
                    }

                    drawingSurface.DrawImage(images[imageIndex], destRect,
                        srcX, srcY, w, h, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Draws an image at specified location using Paint.Net shadow effect,
        /// making it look disabled.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> to draw on.</param>
        /// <param name="pt">Position of the destination.</param>
        /// <param name="imageIndex">Image index into the collection.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImageDisabled(Graphics g, Point pt, int imageIndex)
        {
            if (image != null)
            {
                // The tile is first rendered into a tile-sized bitmap, so the disabled effect sees
                // only that tile and not the whole strip. The temporary bitmap is disposed once
                // drawn.
                using (Bitmap bmp = new Bitmap(imageSize.Width, imageSize.Height))
                {
                    using (Graphics bmpGraphics = System.Drawing.Graphics.FromImage(bmp))
                    {
                        DrawImage(bmpGraphics, 0, 0, imageIndex);
                    }

                    DrawUtil.DrawImageDisabled(g, bmp, pt.X, pt.Y, imageSize.Width, imageSize.Height);
                }
            }
            else
            {
                if (images.Count > 0 && imageIndex < images.Count)
                {
                    // Separate images go to the disabled effect directly, scaled to imageSize.
                    DrawUtil.DrawImageDisabled(g, images[imageIndex], pt.X, pt.Y, imageSize.Width, imageSize.Height);
                }
            }
        }

        /// <summary>
        /// Draws an image at specified location using Paint.Net shadow effect,
        /// making it look disabled.
        /// </summary>
        /// <param name="g"><see cref="Graphics"/> to draw on.</param>
        /// <param name="left">Left position of the destination.</param>
        /// <param name="top">Top position of the destination.</param>
        /// <param name="imageIndex">Image index into the collection.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public void DrawImageDisabled(Graphics g, int left, int top, int imageIndex)
        {
            DrawImageDisabled(g, new Point(left, top), imageIndex);
        }

        /// <summary>
        /// Gets a <see cref="Bitmap"/> from the specified position.
        /// </summary>
        /// <param name="index">A zero-based index of the bitmap in the underlying <see cref="Image"/>.</param>
        /// <returns>A <see cref="Bitmap"/> storing image at the specified index into the <see cref="Image"/>.</returns>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public Bitmap GetImageAt(int index)
        {
            if (image != null)
            {
                // Get bitmap from the strip of images.
                if (stripOrientation == Orientation.Horizontal)
                {
                    // Returns null when the tile would reach past the strip end. With a 96 px
                    // strip and 16 px tiles, index 5 ends at 96 and is returned; index 6 would end
                    // at 112 and yields null.
                    if ((index + 1) * imageSize.Width > image.Width)
                    {
                        return null;
                    }

                    Bitmap bmp = null;
                    try
                    {
                        // The result is a new bitmap owned by the caller, in the strip's pixel
                        // format and at the full strip height.
                        bmp = new Bitmap(imageSize.Width, image.Height, image.PixelFormat);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            DrawImage(g, 0, 0, index);
                        }

                        return bmp;
                    }
                    catch (Exception)
                    {
                        // The new bitmap is disposed if drawing fails, so only a fully drawn tile
                        // is handed out.
                        if (bmp != null)
                        {
                            bmp.Dispose();
                        }
                        throw;
                    }
                }
                else
                {
                    if ((index + 1) * imageSize.Height > image.Height)
                    {
                        return null;
                    }

                    Bitmap bmp = null;
                    try
                    {
                        bmp = new Bitmap(image.Width, imageSize.Height, image.PixelFormat);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            DrawImage(g, 0, 0, index);
                        }

                        return bmp;
                    }
                    catch (Exception)
                    {
                        if (bmp != null)
                        {
                            bmp.Dispose();
                        }
                        throw;
                    }
                }
            }
            // Cast image from image collection.
            if (images.Count > 0 && index < images.Count)
            {
                // This returns the stored instance itself, not a copy, so disposing it affects the
                // collection. Stored images must be Bitmaps or the cast throws.
                return (Bitmap)images[index];
            }

            return null;
        }
        #endregion

        #region Private Methods

        private void InternalConstructor(Bitmap imageToSet, Size imageSizeToSet)
        {
            // Each instance gets a fresh collection, and the handler is attached before any image
            // arrives, so every later collection change is seen.
            images = new ImageCollection();
            images.CollectionChanged += OnImageCollectionChanged;

            // Process only if image is not null.
            if (imageToSet != null)
            {
                int imageWidth = imageToSet.Width;
                // Every constructor sets Horizontal orientation before calling here, so at
                // construction the strip is always cut along its width. The tile width must be
                // non-zero and divide the strip width exactly. A 96 px strip with 16 px tiles
                // gives count 6; with 20 px tiles it throws and nothing is stored.
                if (imageWidth % imageSizeToSet.Width != 0)
                {
                    throw new ArgumentException(Resources.ExtendedImageList_InvalidImageSize);
                }

                imageSize = imageSizeToSet;
                image = imageToSet;
                count = imageWidth / imageSizeToSet.Width;
            }
        }

        private void MakeImageCollectionTransparent(Color color)
        {
            for (int i = 0; i < images.Count; i++)
            {
                Bitmap bmp = (Bitmap)images[i];
                bmp.MakeTransparent(color);
            }
        }

        private void OnImageCollectionChanged(object sender, EventArgs e)
        {
            if (!skipOnCollectionChangedHandler)
            {
                // Any change that leaves images in the collection switches to collection mode: the
                // strip is dropped and the tile size follows the first image.
                if (images.Count > 0)
                {
                    // Reset image and count.
                    image = null;
                    count = 0;

                    imageSize = new Size(images[0].Width, images[0].Height);
                }
                else
                {
                    // Emptying the collection resets the size only when no strip is in use, so a
                    // strip's tile size survives.
                    if (image == null)
                    {
                        imageSize = Size.Empty;
                    }
                }
            }
        }

        ///<summary>
        ///Called when a <see cref="ExtendedImageListProperty"/> of a underlying control changes.
        ///</summary>
        ///<param name="changedProperty">Export property, which was changed.</param>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        protected virtual void OnPropertyChanged(ExtendedImageListProperty changedProperty)
        {
            // Copying to a local keeps a handler that unsubscribes on another thread from nulling
            // the event between the check and the call.
            EventHandler<ExtendedImageListPropertyChangedEventArgs> ev = PropertyChanged;

            // Tell the listener about our changes.
            if (ev != null)
            {
                ev(this, new ExtendedImageListPropertyChangedEventArgs(this, changedProperty));
            }
        }
        #endregion

        #region IPropertyChanged

        /// <summary>
        /// The designer finds Reset and ShouldSerialize methods by name through reflection, so they
        /// can stay private.
        /// </summary>
        private void ResetImageSize()
        {
            ImageSize = Size.Empty;
        }

        private void ResetTransparentColor()
        {
            TransparentColor = Color.Empty;
        }

        private bool ShouldSerializeImageSize()
        {
            return (imageSize.Width != 0 || imageSize.Height != 0);
        }

        private bool ShouldSerializeTransparentColor()
        {
            return !(transparentColor == Color.Empty);
        }


        private void UpdateImageDimensions(Size value)
        {
            if (image != null)
            {
                // Update underlying image width.
                int imageWidth;

                if (stripOrientation == Orientation.Horizontal)
                {
                    imageWidth = image.Width;

                    // Checked before anything is assigned, so an ArgumentException leaves
                    // imageSize and count as they were. A 96 px wide strip with 24 px tiles gives
                    // count 4.
                    if (value.Width == 0 || imageWidth % value.Width != 0)
                    {
                        // Invalid value, revert to previous value.
                        throw new ArgumentException(Resources.ExtendedImageList_InvalidImageSize);
                    }

                    // Set image size.
                    imageSize = value;
                    // Update count.
                    count = imageWidth / imageSize.Width;
                }
                else
                {
                    int imageHeight = image.Height;

                    // Vertical strips are cut by height: a 64 px high strip with 16 px tiles gives
                    // count 4.
                    if (value.Height == 0 || imageHeight % value.Height != 0)
                    {
                        throw new ArgumentException(Resources.ExtendedImageList_InvalidImageSize);
                    }

                    // Set image size.
                    imageSize = value;
                    // Update count.
                    count = imageHeight / imageSize.Height;
                }
            }
            else
            {
                // Update images collection if any.
                if (images.Count != 0)
                {
                    // Without a strip, the size is kept only when there are images to scale. On an
                    // empty collection the value is dropped, though the ImageSize setter still
                    // raises PropertyChanged.
                    imageSize = value;
                }
            }
        }

        /// <summary>
        /// Updates underlying image and recreates collection of images if specified image is applicable.
        /// </summary>
        /// <param name="value">An image to update from.</param>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        private void UpdateImageSettings(Bitmap value)
        {
            if (value != null && this.image != value)
            {
                // Update settings.
                image = value;
                // A newly assigned strip starts as a single tile covering the whole bitmap.
                // ImageSize must be set afterwards to cut it into tiles.
                imageSize = new Size(image.Width, image.Height);
                count = 1;

                // Clear all images as they made be unusable.
                skipOnCollectionChangedHandler = true;
                // The existing images are cleared with the flag set, so the collection-change
                // handler leaves the strip, size and count just assigned as they are.
                images.Clear();
                skipOnCollectionChangedHandler = false;
            }
            else
            {
                if (value == null)
                {
                    // Setting null returns to the empty state; the image collection is left as it
                    // is.
                    image = null;
                    imageSize = Size.Empty;
                    count = 0;
                }
            }
        }
        #endregion

        #region Private Member Fields
        // Local Variables.
        private int count;
        private Bitmap image;
        private ImageCollection images;
        private Size imageSize;
        private bool skipOnCollectionChangedHandler;
        private Orientation stripOrientation;
        private Color transparentColor;
        #endregion
    }
}
