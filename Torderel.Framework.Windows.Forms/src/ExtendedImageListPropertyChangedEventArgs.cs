using System;
using System.Drawing.Drawing2D;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Event arguments passed when the <see cref="ExtendedImageList.PropertyChanged" /> event is fired.
    /// </summary>
    public class ExtendedImageListPropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedImageListPropertyChangedEventArgs" /> class.
        /// </summary>
        private ExtendedImageListPropertyChangedEventArgs()
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedImageListPropertyChangedEventArgs" /> class.
        /// </summary>
        /// <param name="imageList">The image list.</param>
        /// <param name="property">The property.</param>
        public ExtendedImageListPropertyChangedEventArgs(ExtendedImageList imageList,
                                                         ExtendedImageListProperty property)
        {
            // No null check; a null image list is stored as given and handlers must allow for it.
            this.imageList = imageList;
            this.property = property;
        }


        /// <summary>
        /// Both fields are writable through the public setters, so a handler can change what later
        /// handlers of the same event see.
        /// </summary>
        private ExtendedImageList imageList;
        private ExtendedImageListProperty property;

        /// <summary>
        /// Gets or sets the image list.
        /// </summary>
        /// <value>The image list.</value>
        public ExtendedImageList ImageList
        {
            get { return this.imageList; }
            set { this.imageList = value; }
        }


        /// <summary>
        /// Gets or sets the property.
        /// </summary>
        /// <value>The property.</value>
        public ExtendedImageListProperty Property
        {
            get { return this.property; }
            set { this.property = value; }
        }
    }
}
