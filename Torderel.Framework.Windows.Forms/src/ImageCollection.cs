using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Represents list of <see cref="Image"/> objects.
    /// </summary>
    /// <remarks>
    /// <para><b>New in 4.2.0.0</b></para>
    /// </remarks>
    [TypeConverter(typeof(ImageCollectionConverter))]
    public class ImageCollection : EventPublishingCollection<Image>
    {
        ///<summary>
        ///Initializes a new instance of <see cref="ImageCollection"/> class.
        ///</summary>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public ImageCollection()
        {
        }

        ///<summary>
        ///Gets the <see cref="Image"/> located at the specified index.
        ///</summary>
        ///<param name="index">The index of an image in the collection.</param>
        ///<returns>The <see cref="Image"/> at the specified index.</returns>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new Image this[int index]
        {
            // Read-only through this type. Items change only through Add and Insert, which reject
            // duplicates.
            get { return base[index]; }
        }

        ///<summary>
        ///Adds icon to the ExtendedImageList's collection.
        ///</summary>
        ///<param name="icon">The <see cref="Icon"/> to add.</param>
        ///<returns>The position into which the new image was inserted, or -1 to indicate that the image was not inserted.</returns>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        [ContractAnnotation("icon:null => halt")]
        public int Add([NotNull] Icon icon)
        {
            Guard.ArgumentNotNull(icon, nameof(icon));

            // Stays -1 when the icon's bitmap is not added.
            int retVal = -1;

            if (icon != null)
            {
                if (!Contains(icon))
                {
                    // Convert icon to image and make transparent.
                    Bitmap bitmap = icon.ToBitmap();
                    // MakeTransparent with no colour uses the bitmap's lower-left pixel as the
                    // transparent colour.
                    bitmap.MakeTransparent();

                    Image image = bitmap;

                    Add(image);
                    retVal = IndexOf(image);
                }
            }

            return retVal;
        }

        ///<summary>
        ///Adds an <see cref="Image"/> to the collection.
        ///</summary>
        ///<param name="image">The <see cref="Image"/> to add.</param>
        ///<returns>The position into which the new image was inserted, or -1 to indicate that the image was not inserted.</returns>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new int Add(Image image)
        {
            int retVal = -1;
            // A duplicate is not added and -1 is returned; the existing position is available only
            // through IndexOf.
            if (!Contains(image))
            {
                base.Add(image);
                // The index is looked up after adding rather than assumed to be the last slot.
                retVal = IndexOf(image);
            }

            return retVal;
        }

        ///<summary>
        ///Copies the items of the array to the end of the list.
        ///</summary>
        ///<param name="imagesToAdd">The images to add.</param>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public void AddRange(Image[] imagesToAdd)
        {
            Guard.ArgumentNotNull(imagesToAdd, nameof(imagesToAdd));

            // Images already present, or repeated within the array, are skipped without error.
            foreach (Image image in imagesToAdd)
            {
                Add(image);
            }
        }

        ///<summary>
        ///Determines whether the ImageCollection contains a specific element.
        ///</summary>
        ///<param name="image">The image to be found.</param>
        ///<returns>true if the ImageCollection contains the specified value; otherwise, false.</returns>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new bool Contains(Image image)
        {
            return base.Contains(image);
        }

        ///<summary>
        ///Determines the first occurrence of a specific image in the collection.
        ///</summary>
        ///<param name="image">The image to be found in the collection.</param>
        ///<returns>The index of the first occurrence of image in the collection.</returns>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new int IndexOf(Image image)
        {
            return base.IndexOf(image);
        }

        ///<summary>
        ///Inserts an image at a specified index into the ImageCollection.
        ///</summary>
        ///<param name="index">The index into which the new image is inserted.</param>
        ///<param name="image">The image to insert into the collection.</param>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new void Insert(int index, Image image)
        {
            // An image already in the collection is skipped silently and keeps its current
            // position.
            if (!Contains(image))
            {
                base.Insert(index, image);
            }
        }

        ///<summary>
        ///Removes element from the ImageCollection.
        ///</summary>
        ///<param name="image">The image to be removed from the collection.</param>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public new void Remove(Image image)
        {
            // Removing an image that is not present does nothing.
            if (Contains(image))
            {
                base.Remove(image);
            }
        }
    }

    ///<summary>
    ///Converts the collection of images to a string representation.
    ///</summary>
    ///<remarks>
    ///<para><b>New in 4.2.0.0</b></para>
    ///</remarks>
    internal class ImageCollectionConverter : CollectionConverter
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of <see cref="ImageCollectionConverter"/> class.
        /// </summary>
        /// <remarks>
        /// <para><b>New in 4.2.0.0</b></para>
        /// </remarks>
        public ImageCollectionConverter()
        {
        }
        #endregion

        #region CollectionConverter
        ///<summary>
        ///Converts the specified source object to the specified destination type.
        ///</summary>
        ///<param name="context">A formatter context.</param>
        ///<param name="culture">The culture used during conversion.</param>
        ///<param name="value">The object to convert.</param>
        ///<param name="destinationType">The target type to convert the object to. </param>
        ///<returns>The converted object.</returns>
        ///<exception cref="ArgumentNullException"><paramref name="destinationType"/> is null.</exception>
        ///<remarks>
        ///<para><b>New in 4.2.0.0</b></para>
        ///</remarks>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The property grid shows "(Images)" for any collection instead of its type name. All
            // other conversions go to the base converter.
            if (destinationType == typeof(string) && value is System.Collections.ICollection)
            {
                return "(Images)";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}
