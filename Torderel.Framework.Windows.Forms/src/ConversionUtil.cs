using Drawing = System.Drawing;
using Torderel.Framework.Interop.WinApi.Graphics;

namespace Torderel.Framework.Windows.Forms
{
    public sealed class ConversionUtil
    {
        private ConversionUtil() { }

        /// <summary>
        /// RECT right and bottom are exclusive edges, so left 10 and right 30 give width 20. This
        /// method also drops the position and places the rectangle at 0,0.
        /// </summary>
        public static Drawing.Rectangle NormalizedRectangleFromRect(Gdi.RECT rc)
        {
            return new Drawing.Rectangle(0, 0, rc.right - rc.left, rc.bottom - rc.top);
        }


        public static Drawing.Rectangle RectangleFromRect(Gdi.RECT rc)
        {
            return new Drawing.Rectangle(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);
        }

        /// <summary>
        /// This is the inverse of RectangleFromRect.
        /// </summary>
        public static Gdi.RECT RectFromRectangle(Drawing.Rectangle rc)
        {
            var result = new Gdi.RECT { left = rc.Left, top = rc.Top, right = rc.Left + rc.Width, bottom = rc.Top + rc.Height };

            return result;
        }
    }
}
