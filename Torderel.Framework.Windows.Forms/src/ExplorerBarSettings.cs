using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torderel.Framework.Interop.WinApi.Graphics;

// ReSharper disable UseNameofExpression
namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// This class contains all settings of an <see cref="ExtendedExplorerBar" />).
    /// </summary>
    public class ExplorerBarSettings : IDisposable
    {
        /// <summary>
        /// Null until assigned; neither the constructor nor Dispose touches it, so any bitmap
        /// inside it is not released by this class.
        /// </summary>
        private BitmapSettings backgroundBitmapSettings;
        private Color borderColor;
        private Rectangle borderThickness;
        /// <summary>
        /// Plain flag with no logic of its own; nothing here sets it, so whoever loads the settings
        /// is responsible for setting it true only when loading succeeded.
        /// </summary>
        private bool fileLoaded;
        private Color gradientEndColor;
        /// <summary>
        /// Defaults to Vertical from the constructor; the other colours default to Color.Empty, so
        /// a caller can tell an unset colour from a chosen one.
        /// </summary>
        private LinearGradientMode gradientMode;
        private Color gradientStartColor;
        /// <summary>
        /// Owned by this instance: Dispose disposes the bitmap assigned here, so a caller must not
        /// dispose it elsewhere or share it with another settings object.
        /// </summary>
        private Bitmap normalHeaderBitmap;
        /// <summary>
        /// Owned by this instance and disposed in Dispose together with the other three arrow image
        /// lists.
        /// </summary>
        private ExtendedImageList normalHeaderDownArrowImageList;
        private Color normalHeaderHotLinkColor;
        private Color normalHeaderHotTextColor;
        private Color normalHeaderNormalLinkColor;
        private Color normalHeaderNormalTextColor;
        private Color normalHeaderPanelBackColor;
        private BitmapSettings normalHeaderPanelBitmapSettings;
        private Color normalHeaderPanelBorderColor;
        /// <summary>
        /// A Rectangle is used as four border widths rather than a position; Rectangle.Empty means
        /// zero on every side.
        /// </summary>
        private Rectangle normalHeaderPanelBorderThickness;
        private ExtendedImageList normalHeaderUpArrowImageList;
        /// <summary>
        /// Owned by this instance like the normal header bitmap; it is disposed and set to null in
        /// Dispose.
        /// </summary>
        private Bitmap specialHeaderBitmap;
        private ExtendedImageList specialHeaderDownArrowImageList;
        private Color specialHeaderHotLinkColor;
        private Color specialHeaderHotTextColor;
        private Color specialHeaderNormalLinkColor;
        private Color specialHeaderNormalTextColor;
        private Color specialHeaderPanelBackColor;
        private BitmapSettings specialHeaderPanelBitmapSettings;
        private Color specialHeaderPanelBorderColor;
        private Rectangle specialHeaderPanelBorderThickness;
        private ExtendedImageList specialHeaderUpArrowImageList;
        /// <summary>
        /// Not set by the constructor, so it starts at zero.
        /// </summary>
        private int topMargin;


        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerBarSettings" /> class.
        /// </summary>
        public ExplorerBarSettings()
        {
            // Background settings
            this.gradientStartColor = Color.Empty;
            // Color.Empty is the "not set" marker for every colour here, distinct from any real
            // colour including Transparent.
            this.gradientEndColor = Color.Empty;
            this.borderColor = Color.Empty;
            this.gradientMode = LinearGradientMode.Vertical;
            // Rectangle.Empty gives zero thickness on all four sides until a value is assigned.
            this.borderThickness = Rectangle.Empty;

            // Special header settings
            this.specialHeaderNormalTextColor = Color.Empty;
            this.specialHeaderHotTextColor = Color.Empty;
            this.specialHeaderPanelBackColor = Color.Empty;
            this.specialHeaderPanelBorderColor = Color.Empty;
            this.specialHeaderPanelBorderThickness = Rectangle.Empty;
            this.specialHeaderNormalLinkColor = Color.Empty;
            this.specialHeaderHotLinkColor = Color.Empty;

            // Normal header settings
            this.normalHeaderNormalTextColor = Color.Empty;
            this.normalHeaderHotTextColor = Color.Empty;
            this.normalHeaderPanelBackColor = Color.Empty;
            this.normalHeaderPanelBorderColor = Color.Empty;
            this.normalHeaderPanelBorderThickness = Rectangle.Empty;
            this.normalHeaderNormalLinkColor = Color.Empty;
            this.normalHeaderHotLinkColor = Color.Empty;
        }


        /// <summary>
        /// Background image and settings
        /// </summary>
        public BitmapSettings BackgroundBitmapSettings
        {
            get { return this.backgroundBitmapSettings; }
            // Replacing the value does not dispose the previous settings object; Dispose never
            // releases it either.
            set { this.backgroundBitmapSettings = value; }
        }


        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }


        /// <summary>
        /// Gets or sets the border thickness.
        /// </summary>
        /// <value>The border thickness.</value>
        public Rectangle BorderThickness
        {
            get { return this.borderThickness; }
            set { this.borderThickness = value; }
        }


        /// <summary>
        /// Returns true, if the file has been loaded. Returns false, the file has not been loaded or a problem occured during loading the setting.
        /// </summary>
        public bool FileLoaded
        {
            get { return this.fileLoaded; }
            set { this.fileLoaded = value; }
        }


        /// <summary>
        /// Gets or sets the gradient end color.
        /// </summary>
        /// <value>The color of the gradient end.</value>
        public Color GradientEndColor
        {
            get { return this.gradientEndColor; }
            set { this.gradientEndColor = value; }
        }


        /// <summary>
        /// Gets or sets the gradient mode.
        /// </summary>
        /// <value>The gradient mode.</value>
        public LinearGradientMode GradientMode
        {
            get { return this.gradientMode; }
            set { this.gradientMode = value; }
        }


        /// <summary>
        /// Gets or sets the gradient start color.
        /// </summary>
        /// <value>The color of the gradient start.</value>
        public Color GradientStartColor
        {
            get { return this.gradientStartColor; }
            set { this.gradientStartColor = value; }
        }


        /// <summary>
        /// Normal header. Image associated with normal headers.
        /// </summary>
        public Bitmap NormalHeaderBitmap
        {
            get { return this.normalHeaderBitmap; }
            // The setter does not dispose the bitmap it replaces, so the caller must dispose the
            // old one before assigning a new one or it stays alive until finalization.
            set { this.normalHeaderBitmap = value; }
        }


        /// <summary>
        /// Gets or sets the normal header down arrow image list.
        /// </summary>
        /// <value>The normal header down arrow image list.</value>
        public ExtendedImageList NormalHeaderDownArrowImageList
        {
            get { return this.normalHeaderDownArrowImageList; }
            // Assigning a new list does not dispose the old one; only the list held when Dispose
            // runs is released.
            set { this.normalHeaderDownArrowImageList = value; }
        }


        /// <summary>
        /// Gets or sets the hot color of the normal header link.
        /// </summary>
        /// <value>The hot color of the normal header link.</value>
        public Color NormalHeaderHotLinkColor
        {
            get { return this.normalHeaderHotLinkColor; }
            set { this.normalHeaderHotLinkColor = value; }
        }


        /// <summary>
        /// Gets or sets the color of the normal hot header text.
        /// </summary>
        /// <value>The color of the normal hot header text.</value>
        public Color NormalHeaderHotTextColor
        {
            get { return this.normalHeaderHotTextColor; }
            set { this.normalHeaderHotTextColor = value; }
        }


        /// <summary>
        /// Gets or sets the normal color of the normal header link.
        /// </summary>
        /// <value>The normal color of the normal header link.</value>
        public Color NormalHeaderNormalLinkColor
        {
            get { return this.normalHeaderNormalLinkColor; }
            set { this.normalHeaderNormalLinkColor = value; }
        }


        /// <summary>
        /// Gets or sets the color of the beginning normal header text.
        /// </summary>
        /// <value>The color of the beginning normal header text.</value>
        public Color NormalHeaderNormalTextColor
        {
            get { return this.normalHeaderNormalTextColor; }
            set { this.normalHeaderNormalTextColor = value; }
        }


        /// <summary>
        /// Normal header panel back color
        /// </summary>
        public Color NormalHeaderPanelBackColor
        {
            get { return this.normalHeaderPanelBackColor; }
            set { this.normalHeaderPanelBackColor = value; }
        }


        /// <summary>
        /// Background image and settings
        /// </summary>
        public BitmapSettings NormalHeaderPanelBitmapSettings
        {
            get { return this.normalHeaderPanelBitmapSettings; }
            set { this.normalHeaderPanelBitmapSettings = value; }
        }


        /// <summary>
        /// Gets or sets the color of the normal header panel border.
        /// </summary>
        /// <value>The color of the normal header panel border.</value>
        public Color NormalHeaderPanelBorderColor
        {
            get { return this.normalHeaderPanelBorderColor; }
            set { this.normalHeaderPanelBorderColor = value; }
        }


        /// <summary>
        /// Gets or sets the normal header panel border thickness.
        /// </summary>
        /// <value>The normal header panel border thickness.</value>
        public Rectangle NormalHeaderPanelBorderThickness
        {
            get { return this.normalHeaderPanelBorderThickness; }
            set { this.normalHeaderPanelBorderThickness = value; }
        }


        /// <summary>
        /// Gets or sets the normal header up arrow image list.
        /// </summary>
        /// <value>The normal header up arrow image list.</value>
        public ExtendedImageList NormalHeaderUpArrowImageList
        {
            get { return this.normalHeaderUpArrowImageList; }
            set { this.normalHeaderUpArrowImageList = value; }
        }


        /// <summary>
        /// Special header. Image associated with special headers.
        /// </summary>
        public Bitmap SpecialHeaderBitmap
        {
            get { return this.specialHeaderBitmap; }
            // The old bitmap is not disposed on replace; only the one held at Dispose time is
            // released.
            set { this.specialHeaderBitmap = value; }
        }


        /// <summary>
        /// Gets or sets the special header down arrow image list.
        /// </summary>
        /// <value>The special header down arrow image list.</value>
        public ExtendedImageList SpecialHeaderDownArrowImageList
        {
            get { return this.specialHeaderDownArrowImageList; }
            set { this.specialHeaderDownArrowImageList = value; }
        }


        /// <summary>
        /// Gets or sets the hot color of the special header link.
        /// </summary>
        /// <value>The hot color of the special header link.</value>
        public Color SpecialHeaderHotLinkColor
        {
            get { return this.specialHeaderHotLinkColor; }
            set { this.specialHeaderHotLinkColor = value; }
        }


        /// <summary>
        /// Gets or sets the color of the special hot header text.
        /// </summary>
        /// <value>The color of the special hot header text.</value>
        public Color SpecialHeaderHotTextColor
        {
            get { return this.specialHeaderHotTextColor; }
            set { this.specialHeaderHotTextColor = value; }
        }


        /// <summary>
        /// Gets or sets the normal color of the special header link.
        /// </summary>
        /// <value>The normal color of the special header link.</value>
        public Color SpecialHeaderNormalLinkColor
        {
            get { return this.specialHeaderNormalLinkColor; }
            set { this.specialHeaderNormalLinkColor = value; }
        }


        /// <summary>
        /// Gets or sets the color of the special normal header text.
        /// </summary>
        /// <value>The color of the special normal header text.</value>
        public Color SpecialHeaderNormalTextColor
        {
            get { return this.specialHeaderNormalTextColor; }
            set { this.specialHeaderNormalTextColor = value; }
        }


        /// <summary>
        /// Special header panel back color
        /// </summary>
        public Color SpecialHeaderPanelBackColor
        {
            get { return this.specialHeaderPanelBackColor; }
            set { this.specialHeaderPanelBackColor = value; }
        }


        /// <summary>
        /// Background image and settings
        /// </summary>
        public BitmapSettings SpecialHeaderPanelBitmapSettings
        {
            get { return this.specialHeaderPanelBitmapSettings; }
            set { this.specialHeaderPanelBitmapSettings = value; }
        }


        /// <summary>
        /// Gets or sets the color of the special header panel border.
        /// </summary>
        /// <value>The color of the special header panel border.</value>
        public Color SpecialHeaderPanelBorderColor
        {
            get { return this.specialHeaderPanelBorderColor; }
            set { this.specialHeaderPanelBorderColor = value; }
        }


        /// <summary>
        /// Gets or sets the special header panel border thickness.
        /// </summary>
        /// <value>The special header panel border thickness.</value>
        public Rectangle SpecialHeaderPanelBorderThickness
        {
            get { return this.specialHeaderPanelBorderThickness; }
            set { this.specialHeaderPanelBorderThickness = value; }
        }


        /// <summary>
        /// Gets or sets the special header up arrow image list.
        /// </summary>
        /// <value>The special header up arrow image list.</value>
        public ExtendedImageList SpecialHeaderUpArrowImageList
        {
            get { return this.specialHeaderUpArrowImageList; }
            set { this.specialHeaderUpArrowImageList = value; }
        }


        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        /// <value>The top margin.</value>
        public int TopMargin
        {
            get { return this.topMargin; }
            set { this.topMargin = value; }
        }


        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this <see cref="ExplorerBarSettings" />.
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern: the managed images are released only on this path, because
            // disposing is true.
            this.Dispose(true);
            // This class declares no finalizer, so suppressing finalization has no effect here; it
            // keeps the pattern correct for subclasses that add one.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Releases unmanaged and - optionally - managed resources, called from <see cref="Dispose" /> and the finalizer.
        /// </summary>
        /// <param name="disposing">If true, dispose both managed and unmanaged resources; if false, dispose only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // When called with false, nothing is released, because bitmaps and image lists are
            // managed objects that must not be touched during finalization.
            if (disposing)
            {
                if (this.normalHeaderBitmap != null)
                {
                    this.normalHeaderBitmap.Dispose();
                    // Setting the field to null makes a second Dispose call skip this block
                    // instead of disposing the bitmap twice, and makes the property return null
                    // afterwards.
                    this.normalHeaderBitmap = null;
                }
                if (this.specialHeaderBitmap != null)
                {
                    this.specialHeaderBitmap.Dispose();
                    this.specialHeaderBitmap = null;
                }

                // The four arrow lists are released independently, so a null list (never assigned)
                // is simply skipped without affecting the others.
                if (this.normalHeaderUpArrowImageList != null)
                {
                    this.normalHeaderUpArrowImageList.Dispose();
                    this.normalHeaderUpArrowImageList = null;
                }

                if (this.normalHeaderDownArrowImageList != null)
                {
                    this.normalHeaderDownArrowImageList.Dispose();
                    this.normalHeaderDownArrowImageList = null;
                }

                if (this.specialHeaderUpArrowImageList != null)
                {
                    this.specialHeaderUpArrowImageList.Dispose();
                    this.specialHeaderUpArrowImageList = null;
                }

                if (this.specialHeaderDownArrowImageList != null)
                {
                    this.specialHeaderDownArrowImageList.Dispose();
                    this.specialHeaderDownArrowImageList = null;
                }
            }
        }

        #endregion
    }
}
