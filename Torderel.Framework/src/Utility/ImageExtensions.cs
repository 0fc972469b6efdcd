#region Using Directives

using System.Drawing;
using System.IO;
using Torderel.Framework.Diagnostics;

#endregion

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Image extensions.
    /// </summary>
    public static class ImageExtensions
    {
        /// <summary>
        /// Creates a image from the specified file path, without locking the file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>A safe image object.</returns>
        [CanBeNull]
        public static Image SafeImageFromFile(string path)
        {
            // no file no image
            if (!File.Exists(path))
            {
                // File.Exists returns false for null or invalid paths, so those give null instead
                // of an exception.
                return null;
            }

            // copies the image so the file is not kept locked as with System.Drawing.Image.FromFile
            Bitmap bitmap = null;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (Bitmap originalBitmap = new Bitmap(stream))
            {
                try
                {
                    // A Bitmap built from a stream needs that stream for its lifetime. Drawing
                    // into a new bitmap of the same size and pixel format lets both the stream and
                    // the original be disposed, which releases the file. Graphics.FromImage throws
                    // for indexed pixel formats, and that exception propagates.
                    bitmap = new Bitmap(originalBitmap.Width, originalBitmap.Height, originalBitmap.PixelFormat);
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.DrawImage(originalBitmap, Point.Empty);
                        graphics.Flush();
                    }
                    // The using blocks dispose the stream and the original before the method
                    // returns. The caller owns the copy and must dispose it.
                    return bitmap;
                }
                catch
                {
                    // On failure the partly drawn copy is disposed before rethrowing, so the
                    // caller never receives it.
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                    }
                    throw;
                }
            }
        }
    }
}
