namespace Torderel.Framework.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;
    using Torderel.Framework;
    using Diagnostics;
    using Interop.WinApi;
    using Interop.WinApi.Graphics;
    using static Interop.WinApi.Graphics.Gdi;

    /// <summary>
    /// Helper class for drawing text
    /// </summary>
    /// <since>6.4.0</since>
    public sealed class TextUtil
    {
        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        private TextUtil()
        {
        }

        #endregion

        /// <summary>
        /// Shifts the bounds horizontally so the visible ink of the text, not its advance box,
        /// lands where the alignment asks. The first glyph's A width and the last glyph's C width
        /// can be negative (overhang) or positive (leading or trailing space). Only the X position
        /// changes; width and height are kept.
        /// </summary>
        private static void ApplyABCOffsets(ref Rectangle bounds, ContentAlignment ca, ref ABC abc)
        {
            switch (ca)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    // Moving left by A puts the first glyph's ink at bounds.Left. For example,
                    // with A = 2 the rectangle starts 2 pixels further left, and with A = -1 it
                    // starts 1 pixel further right.
                    bounds = new Rectangle(bounds.Left - abc.abcA, bounds.Top, bounds.Width, bounds.Height);
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    // Centers the ink width B inside the bounds, then backs off A so that the ink,
                    // not the advance origin, is centered. For example, Left = 10, Width = 100, B
                    // = 60, A = 2 gives 10 + 20 - 2 = 28. Odd differences are truncated by the
                    // integer division.
                    int left = bounds.Left + (bounds.Width - abc.abcB) / 2 - abc.abcA;
                    bounds = new Rectangle(left, bounds.Top, bounds.Width, bounds.Height);
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    // Adds C, the last glyph's trailing space, to the X position. This counts on
                    // GetFormatFlags setting DT_RIGHT for right alignment, so that the text is
                    // laid out from the right edge.
                    bounds = new Rectangle(bounds.Left + abc.abcC, bounds.Top, bounds.Width, bounds.Height);
                    break;
            }
        }

        /// <summary>
        /// Shared worker for every DrawAlignedText overload. The order of steps matters. The ABC
        /// extent is measured first. Then the bounds are positioned, either by wrapping or by ABC
        /// offsets. Then margins and right-to-left handling are applied inside the flag builders.
        /// Drawing comes last. The flag builders take bounds by reference and change it, so they
        /// must run after the position is fixed.
        /// </summary>
        private static void DoDrawAlignedText(
            Graphics g,
            Rectangle bounds,
            string text,
            Font font,
            Color textColor,
            Color disableTextColor,
            bool enabled,
            ContentAlignment ca,
            RightToLeft rightToLeft,
            int margin,
            int farMargin,
            Rectangle clipRect,
            bool adjustBounds,
            bool drawAmpersand,
            bool wrapText,
            bool verticalText)
        {
            // get text abc values
            int height;
            ABC abc = new ABC();
            // Measured on the caller's Graphics with mnemonic handling off. For null or empty
            // text, height is 0 and abc keeps its zeroed defaults, so the offsets below change
            // nothing.
            DoGetTextABCExtent(g, font, text, out height, ref abc, false);

            // wrap text if appropriate
            if (wrapText)
            {
                // In wrapped mode the ABC offsets are not applied. Only the vertical position is
                // derived, from the measured height of the wrapped block. The horizontal placement
                // comes from the DT_ flags that GetWrappedTextFlags picks.
                bounds = GetWrappedTextBounds(g, text, font, bounds, ca);
            }
            else
            {
                ApplyABCOffsets(ref bounds, ca, ref abc);
            }

            if (adjustBounds)
            {
                // Widens the rectangle by both side bearings and sets its height to the
                // single-line height, so the whole ink fits. For example, Width 80, A = 2, C = 3
                // gives 85. The clip is then set to exactly this rectangle, which replaces any
                // clipRect the caller passed.
                bounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width + abc.abcA + abc.abcC, height);
                clipRect = bounds;
            }

            // adjust flags
            DrawTextFormatFlags flags;
            if (wrapText)
            {
                // Both flag builders may shift and shrink bounds for margin and right-to-left
                // mirroring. This is why bounds is passed by reference and read again afterwards.
                flags = GetWrappedTextFlags(ref bounds, ca, rightToLeft, margin, farMargin);
            }
            else
            {
                flags = GetFormatFlags(ref bounds, ca, rightToLeft, margin, farMargin);
            }

            if (drawAmpersand)
            {
                // DT_NOPREFIX makes an ampersand print literally instead of underlining the next
                // character.
                flags |= DrawTextFormatFlags.DT_NOPREFIX;
            }

            // adjust color
            Color color = textColor;
            if (!enabled)
            {
                color = disableTextColor;
            }

            // The vertical branch draws with GDI+ DrawString at the top-left of the bounds. It
            // ignores the computed flags, the clip rectangle and the bounds size.
            if (verticalText)
            {
                using (var brush = new SolidBrush(color))
                {
                    g.DrawString(text, font, brush, new Point(bounds.Left, bounds.Top));
                }
            }
            else
            {
                // do the work
                DrawText(g, text, font, bounds, color, flags, clipRect);
            }
        }

        /// <summary>
        /// Draws through GDI on the Graphics' device context. While the HDC is held, the Graphics
        /// must not be used, so every GDI object chosen here is put back before ReleaseHdc. hFont,
        /// when non-zero, belongs to the caller and is never deleted. Otherwise a handle is made
        /// from font and deleted here, so font must not be null in that case.
        /// </summary>
        private static void DoDrawText(
            Graphics g,
            string text,
            Font font,
            Rectangle rect,
            Color textColor,
            DrawTextFormatFlags flags,
            Rectangle clipRect,
            IntPtr hFont)
        {
            IntPtr hdc = g.GetHdc();

            IntPtr hrgnOld = IntPtr.Zero;
            // Rectangle.Empty means no clipping. Any other rectangle becomes a region selected as
            // the clip. After drawing, the clip is reset to none rather than to any earlier clip.
            if (clipRect != Rectangle.Empty)
            {
                hrgnOld = Gdi.CreateRectRgn(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom);
                Gdi.SelectClipRgn(hdc, hrgnOld);
            }

            IntPtr localFont = hFont;
            if (localFont == IntPtr.Zero)
            {
                // ToHfont creates a new GDI object. It has to be deleted after it has been
                // selected out, or a GDI handle leaks on every call.
                localFont = font.ToHfont();
            }

            IntPtr fontOld = Gdi.SelectObject(hdc, localFont);

            // Color.Empty keeps whatever text color the DC already has.
            if (textColor != Color.Empty)
            {
                int iTextColor = ColorUtil.GetColorRef(textColor);
                Gdi.SetTextColor(hdc, iTextColor);
            }

            // Transparent mode keeps DrawText from filling the text box with the background color.
            // The previous mode is saved so that it can be restored.
            int wOldBkMode = Gdi.SetBkMode(hdc, BackgroundMode.TRANSPARENT);

            RECT rc = new RECT();
            rc.left = rect.Left;
            rc.top = rect.Top;
            // Right and bottom are exclusive edges in RECT, so Left + Width matches
            // Rectangle.Right.
            rc.right = rc.left + rect.Width;
            rc.bottom = rc.top + rect.Height;

            Gdi.DrawText(hdc, text, text.Length, ref rc, flags);

            // The old font must be selected back before the created one is deleted, because a font
            // still selected into a DC cannot be freed.
            Gdi.SelectObject(hdc, fontOld);
            if (hFont == IntPtr.Zero)
            {
                Gdi.DeleteObject(localFont);
            }

            Gdi.SetBkMode(hdc, (BackgroundMode)wOldBkMode);

            if (hrgnOld != IntPtr.Zero)
            {
                Gdi.SelectClipRgn(hdc, IntPtr.Zero);
                Gdi.DeleteObject(hrgnOld);
            }

            g.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Fills abc for a whole string. A comes from the first character, C from the last, and B
        /// is the extent width without those two bearings. For example, cx = 100, A = 2, C = -3
        /// gives B = 100 - 2 + 3 = 101. height is the single-line extent height. With no Graphics,
        /// the screen DC is used.
        /// </summary>
        private static void DoGetTextABCExtent(Graphics g, Font font, string text, out int height, ref ABC abc, bool useMnemonic)
        {
            // remove mnemonic character, if appropriate
            if (useMnemonic && text != null)
            {
                // Removes only the first ampersand, so "&&" still keeps one. If the string was
                // just "&", it becomes empty and is measured as empty text below.
                int amperIndex = text.IndexOf("&", StringComparison.Ordinal);
                if (amperIndex != -1)
                {
                    text = text.Remove(amperIndex, 1);
                }
            }

            // Returns early for null or empty text. text[0] below needs at least one character,
            // and abc is left untouched.
            if (string.IsNullOrEmpty(text))
            {
                height = 0;
                return;
            }

            IntPtr hdc;
            if (g != null)
            {
                hdc = g.GetHdc();
            }
            else
            {
                // Computes the DC with respect to the entire screen by using a NULL value for the hWnd parameter
                hdc = Gdi.GetDC(IntPtr.Zero);
            }

            IntPtr hFont = font.ToHfont();

            IntPtr fontOld = Gdi.SelectObject(hdc, hFont);
            SIZE textSize = new SIZE();
            ABC textAbc = new ABC();

            // retrieve text height and width
            Gdi.GetTextExtentPoint32(hdc, text, text.Length, ref textSize);
            height = textSize.cy;
            abc.abcB = textSize.cx;

            // retrieve first character a-b-c values and fix width
            Gdi.GetCharABCWidths(hdc, text[0], text[0], ref textAbc);
            // B starts as the full advance width, cx. Subtracting the first glyph's A leaves it
            // measured from the ink start.
            abc.abcB -= textAbc.abcA;
            abc.abcA = textAbc.abcA;

            // retrieve last character a-b-c values and fix width
            Gdi.GetCharABCWidths(hdc, text[text.Length - 1], text[text.Length - 1], ref textAbc);
            // textAbc is reused, so the first character's values are replaced here. Only C is
            // taken from the last character.
            abc.abcB -= textAbc.abcC;
            abc.abcC = textAbc.abcC;

            Gdi.SelectObject(hdc, fontOld);
            Gdi.DeleteObject(hFont);

            if (g != null)
            {
                // The release must match the acquire: a Graphics HDC goes back to the Graphics,
                // and the screen DC goes back through ReleaseDC.
                g.ReleaseHdc(hdc);
            }
            else
            {
                Gdi.ReleaseDC(IntPtr.Zero, hdc);
            }
        }

        /// <summary>
        /// Measures with DrawText and DT_CALCRECT, which computes the rectangle without drawing.
        /// The input rectangle is the width limit when word breaking. For single-line text an empty
        /// rectangle is enough, since DrawText widens it. rc is passed by reference but is never
        /// written back; only the returned Size carries the result.
        /// </summary>
        private static Size DoGetTextSize(Graphics g, string text, Font font, ref Rectangle rc, DrawTextFormatFlags flags, bool drawAmpersand, IntPtr hFont)
        {
            IntPtr hdc;
            RECT textRect;
            if (g != null)
            {
                hdc = g.GetHdc();
            }
            else
            {
                // Computes the DC with respect to the entire screen by using a NULL value for the hWnd parameter
                hdc = Gdi.GetDC(IntPtr.Zero);
            }

            IntPtr localFont = hFont;
            if (localFont == IntPtr.Zero)
            {
                localFont = font.ToHfont();
            }

            IntPtr fontOld = Gdi.SelectObject(hdc, localFont);

            // measure
            textRect = new RECT();
            textRect.left = rc.Left;
            textRect.right = rc.Right;
            textRect.top = rc.Top;
            textRect.bottom = rc.Bottom;

            // set flags
            flags |= DrawTextFormatFlags.DT_CALCRECT;

            if (drawAmpersand)
            {
                flags |= DrawTextFormatFlags.DT_NOPREFIX;
            }

            Gdi.DrawText(hdc, text, text.Length, ref textRect, flags);

            Gdi.SelectObject(hdc, fontOld);

            if (hFont == IntPtr.Zero)
            {
                Gdi.DeleteObject(localFont);
            }

            if (g != null)
            {
                g.ReleaseHdc(hdc);
            }
            else
            {
                Gdi.ReleaseDC(IntPtr.Zero, hdc);
            }

            // build Rectangle
            Size size = new Size(textRect.right - textRect.left, textRect.bottom - textRect.top);

            return size;
        }

        #region DrawAlignedText

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        public static void DrawAlignedText(Graphics g, Rectangle bounds, string text, Font font, Color textColor, Color disableTextColor, bool enabled, ContentAlignment ca)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, RightToLeft.No, 0, 0, Rectangle.Empty, false, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        public static void DrawAlignedText(Graphics g, Rectangle bounds, string text, Font font, Color textColor, Color disableTextColor, bool enabled, ContentAlignment ca, RightToLeft rightToLeft)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, 0, 0, Rectangle.Empty, false, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin value</param>
        public static void DrawAlignedText(Graphics g, Rectangle bounds, string text, Font font, Color textColor, Color disableTextColor, bool enabled, ContentAlignment ca, RightToLeft rightToLeft, int margin)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, 0, Rectangle.Empty, false, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin value</param>
        /// <param name="wrapText">Should the text be wrapped</param>
        public static void DrawAlignedText(Graphics g, Rectangle bounds, string text, Font font, Color textColor, Color disableTextColor, bool enabled, ContentAlignment ca, RightToLeft rightToLeft, int margin, bool wrapText)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, 0, Rectangle.Empty, false, false, wrapText, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin value</param>
        /// <param name="clipRect">Clipping rectangle</param>
        public static void DrawAlignedText(Graphics g, Rectangle bounds, string text, Font font, Color textColor, Color disableTextColor, bool enabled, ContentAlignment ca, RightToLeft rightToLeft, int margin, Rectangle clipRect)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, 0, clipRect, false, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin value</param>
        /// <param name="clipRect">Clipping rectangle</param>
        /// <param name="adjustBounds">should the bounds be adjusted according to the abc table</param>
        public static void DrawAlignedText(
            Graphics g,
            Rectangle bounds,
            string text,
            Font font,
            Color textColor,
            Color disableTextColor,
            bool enabled,
            ContentAlignment ca,
            RightToLeft rightToLeft,
            int margin,
            Rectangle clipRect,
            bool adjustBounds)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, 0, clipRect, adjustBounds, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin horizontal or vertical value</param>
        /// <param name="farMargin">Far margin value</param>
        /// <param name="clipRect">Clipping rectangle</param>
        /// <since>2.2.1</since>
        public static void DrawAlignedText(
            Graphics g,
            Rectangle bounds,
            string text,
            Font font,
            Color textColor,
            Color disableTextColor,
            bool enabled,
            ContentAlignment ca,
            RightToLeft rightToLeft,
            int margin,
            int farMargin,
            Rectangle clipRect)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, farMargin, clipRect, false, false, false, false);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin horizontal or vertical value</param>
        /// <param name="clipRect">Clipping rectangle</param>
        /// <param name="adjustBounds">Should the bounds be adjusted</param>
        /// <param name="drawAmpersand">Should the & character be printed?</param>
        /// <param name="wrapText">Should the text be wrapped</param>
        /// <param name="verticalText">should the text be vertical</param>
        public static void DrawAlignedText(
            Graphics g,
            Rectangle bounds,
            string text,
            Font font,
            Color textColor,
            Color disableTextColor,
            bool enabled,
            ContentAlignment ca,
            RightToLeft rightToLeft,
            int margin,
            Rectangle clipRect,
            bool adjustBounds,
            bool drawAmpersand,
            bool wrapText,
            bool verticalText)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, 0, clipRect, adjustBounds, drawAmpersand, wrapText, verticalText);
        }

        /// <summary>
        /// Draws a text aligned and adjusts left and/or right sided typeface overlaps
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="bounds">Boundings</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="disableTextColor">Text color (disabled)</param>
        /// <param name="enabled">Text enabled</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin horizontal or vertical value</param>
        /// <param name="farMargin">Far margin value</param>
        /// <param name="clipRect">Clipping rectangle</param>
        /// <param name="adjustBounds">Should the bounds be adjusted</param>
        /// <param name="drawAmpersand">Should the & character be printed?</param>
        /// <param name="wrapText">Should the text be wrapped</param>
        /// <param name="verticalText">should the text be vertical</param>
        /// <since>2.2.1</since>
        public static void DrawAlignedText(
            Graphics g,
            Rectangle bounds,
            string text,
            Font font,
            Color textColor,
            Color disableTextColor,
            bool enabled,
            ContentAlignment ca,
            RightToLeft rightToLeft,
            int margin,
            int farMargin,
            Rectangle clipRect,
            bool adjustBounds,
            bool drawAmpersand,
            bool wrapText,
            bool verticalText)
        {
            DoDrawAlignedText(g, bounds, text, font, textColor, disableTextColor, enabled, ca, rightToLeft, margin, farMargin, clipRect, adjustBounds, drawAmpersand, wrapText, verticalText);
        }
        #endregion

        #region DrawRotatedText

        /// <summary>
        /// Draws a text left rotated
        /// </summary>
        /// <param name="drawingSurface">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">Canvas</param>
        /// <param name="brush">Brush</param>
        /// <param name="format">StringFormat</param>
        public static void DrawLeftRotatedText(Graphics drawingSurface, string text, Font font, Rectangle rect, Brush brush, StringFormat format)
        {
            Guard.ArgumentNotNull(drawingSurface, "drawingSurface");

            // Width and height are swapped, because after a -90° turn about the bottom-left
            // corner, the text runs upward along the rect's height.
            Rectangle leftRect = new Rectangle(rect.Left, rect.Bottom, rect.Height, rect.Width);

            using (Matrix matrix = new Matrix())
            {
                Matrix oldMatrix = drawingSurface.Transform;
                matrix.RotateAt(-90f, new Point(rect.Left, rect.Bottom), MatrixOrder.Append);
                // Replaces the current transform with a pure rotation rather than appending to it.
                // The earlier transform is put back right after drawing.
                drawingSurface.Transform = matrix;
                drawingSurface.DrawString(text, font, brush, leftRect, format);
                drawingSurface.Transform = oldMatrix;
            }
        }

        /// <summary>
        /// Draws a text left rotated
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">Canvas</param>
        /// <param name="color">Color</param>
        /// <param name="format">StringFormat</param>
        public static void DrawLeftRotatedText(Graphics g, string text, Font font, Rectangle rect, Color color, StringFormat format)
        {
            using (Brush brush = new SolidBrush(color))
            {
                DrawLeftRotatedText(g, text, font, rect, brush, format);
            }
        }

        /// <summary>
        /// Draws a text right rotated
        /// </summary>
        /// <param name="drawingSurface">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">Canvas</param>
        /// <param name="brush">Brush</param>
        /// <param name="format">StringFormat</param>
        public static void DrawRightRotatedText(Graphics drawingSurface, string text, Font font, Rectangle rect, Brush brush, StringFormat format)
        {
            Guard.ArgumentNotNull(drawingSurface, "drawingSurface");

            // The rectangle starts at the top-right corner with its size swapped. A +90° turn
            // about that point makes the text run downward inside rect.
            Rectangle rightRect = new Rectangle(rect.Left + rect.Width, rect.Top, rect.Height, rect.Width);

            using (Matrix matrix = new Matrix())
            {
                Matrix oldMatrix = drawingSurface.Transform;
                matrix.RotateAt(90f, new Point(rect.Left + rect.Width, rect.Top), MatrixOrder.Append);
                drawingSurface.Transform = matrix;
                drawingSurface.DrawString(text, font, brush, rightRect, format);
                drawingSurface.Transform = oldMatrix;
            }
        }

        /// <summary>
        /// Draws a text right rotated
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">Canvas</param>
        /// <param name="color">Color</param>
        /// <param name="format">StringFormat</param>
        public static void DrawRightRotatedText(Graphics g, string text, Font font, Rectangle rect, Color color, StringFormat format)
        {
            using (Brush brush = new SolidBrush(color))
            {
                DrawRightRotatedText(g, text, font, rect, brush, format);
            }
        }
        #endregion

        #region DrawText

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">displaying area</param>
        public static void DrawText(Graphics g, string text, Font font, Rectangle rect)
        {
            DrawText(g, text, font, rect, Color.Black);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        public static void DrawText(Graphics g, string text, Font font, Rectangle rect, Color textColor)
        {
            DrawText(g, text, font, rect, textColor, Rectangle.Empty);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="hFont">Font handle</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        public static void DrawText(Graphics g, string text, IntPtr hFont, Rectangle rect, Color textColor)
        {
            // DT_WORD_ELLIPSIS without DT_MODIFYSTRING draws the ellipsis but leaves the passed
            // string unchanged.
            const DrawTextFormatFlags Flags =
                DrawTextFormatFlags.DT_SINGLELINE |
                DrawTextFormatFlags.DT_WORD_ELLIPSIS;
            
            // No Font is given, so hFont must be non-zero; DoDrawText would otherwise call ToHfont
            // on null.
            DoDrawText(g, text, null, rect, textColor, Flags, Rectangle.Empty, hFont);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        /// <param name="flags">Flags</param>
        public static void DrawText(Graphics g, string text, Font font, Rectangle rect, Color textColor, DrawTextFormatFlags flags)
        {
            DrawText(g, text, font, rect, textColor, flags, Rectangle.Empty);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        /// <param name="clipRect">Clipping rectangle</param>
        public static void DrawText(Graphics g, string text, Font font, Rectangle rect, Color textColor, Rectangle clipRect)
        {
            const DrawTextFormatFlags Flags =
                DrawTextFormatFlags.DT_SINGLELINE |
                DrawTextFormatFlags.DT_WORD_ELLIPSIS;

            DrawText(g, text, font, rect, textColor, Flags, clipRect);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="hFont">Font handle</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        /// <param name="flags">Flags</param>
        /// <since>5.2.0</since>
        public static void DrawText(Graphics g, string text, IntPtr hFont, Rectangle rect, Color textColor, DrawTextFormatFlags flags)
        {
            DoDrawText(g, text, null, rect, textColor, flags, Rectangle.Empty, hFont);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        /// <param name="flags">Flags</param>
        /// <param name="clipRect">Clipping rectangle</param>
        public static void DrawText(Graphics g, string text, Font font, Rectangle rect, Color textColor, DrawTextFormatFlags flags, Rectangle clipRect)
        {
            DoDrawText(g, text, font, rect, textColor, flags, clipRect, IntPtr.Zero);
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="hFont">Font handle</param>
        /// <param name="rect">displaying area</param>
        /// <param name="textColor">Text color</param>
        /// <param name="flags">Flags</param>
        /// <param name="clipRect">Clipping rectangle</param>
        public static void DrawText(Graphics g, string text, IntPtr hFont, Rectangle rect, Color textColor, DrawTextFormatFlags flags, Rectangle clipRect)
        {
            DoDrawText(g, text, null, rect, textColor, flags, clipRect, hFont);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Builds single-line flags for the non-wrapped path. The alignment is first mapped for
        /// right-to-left, and the margins are applied to bounds. Center alignments get no DT_CENTER
        /// here, because ApplyABCOffsets has already moved the rectangle to center the ink. Adding
        /// DT_CENTER would center the text a second time.
        /// </summary>
        private static DrawTextFormatFlags GetFormatFlags(ref Rectangle bounds, ContentAlignment ca, RightToLeft rightToLeft, int margin, int farMargin)
        {
            // mapping content alignment to string format
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_SINGLELINE;

            // clone content alignment for possible changes
            DrawUtil.GetContentAlignment(ref ca, rightToLeft);

            // adjust margin 
            bounds = DrawUtil.GetMarginRectangle(bounds, ca, margin, farMargin);

            switch (ca)
            {
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopRight:
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.TopCenter:
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.BottomCenter:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    break;
                default:
                    break;
            }

            return flags;
        }

        /// <summary>
        /// Gets the abc extends
        /// <param name="font">Font</param>
        /// <param name="text">Text</param>
        /// <param name="height">Height</param>
        /// <param name="abc">ABC values</param>
        /// </summary>
        public static void GetTextAbcExtent(Font font, string text, out int height, ref ABC abc)
        {
            GetTextAbcExtent(font, text, out height, ref abc, false);
        }

        /// <summary>
        /// Gets the abc extends
        /// </summary>
        /// <param name="font">Font</param>
        /// <param name="text">Text</param>
        /// <param name="height">Height</param>
        /// <param name="abc">ABC values</param>
        /// <param name="useMnemonic">Wether mnemonic logic should be performed or not (will not draw mnemonic character)</param>
        /// <since>2.2.1</since>
        public static void GetTextAbcExtent(Font font, string text, out int height, ref ABC abc, bool useMnemonic)
        {
            DoGetTextABCExtent(null, font, text, out height, ref abc, useMnemonic);
        }

        /// <summary>
        /// Gets the abc extends
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="font">Font</param>
        /// <param name="text">Text</param>
        /// <param name="height">Height</param>
        /// <param name="abc">ABC values</param>
        public static void GetTextAbcExtent(Graphics g, Font font, string text, out int height, ref ABC abc)
        {
            DoGetTextABCExtent(g, font, text, out height, ref abc, false);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(string text, Font font)
        {
            return GetTextSize(null, text, font);
        }
        
        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, Font font)
        {
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_SINGLELINE | DrawTextFormatFlags.DT_CALCRECT;
            return GetTextSize(g, text, font, flags);
        }
        
        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="hFont">Font handle</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, IntPtr hFont)
        {
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_SINGLELINE | DrawTextFormatFlags.DT_CALCRECT;
            Rectangle rc = Rectangle.Empty;
            return DoGetTextSize(g, text, null, ref rc, flags, false, hFont);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="flags">Draw flags</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, Font font, DrawTextFormatFlags flags)
        {
            return GetTextSize(g, text, font, flags, false);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="hFont">Font handle</param>
        /// <param name="drawAmpersand">Should the & character be printed?</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, IntPtr hFont, bool drawAmpersand)
        {
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_SINGLELINE | DrawTextFormatFlags.DT_CALCRECT;
            Rectangle rc = Rectangle.Empty;
            return DoGetTextSize(g, text, null, ref rc, flags, drawAmpersand, hFont);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="flags">Draw flags</param>
        /// <param name="drawAmpersand">Should the & character be printed?</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, Font font, DrawTextFormatFlags flags, bool drawAmpersand)
        {
            Rectangle rc = Rectangle.Empty;
            return GetTextSize(g, text, font, ref rc, flags, drawAmpersand);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rc">Canvas</param>
        /// <param name="flags">Draw flags</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, Font font, ref Rectangle rc, DrawTextFormatFlags flags)
        {
            return GetTextSize(g, text, font, ref rc, flags, false);
        }

        /// <summary>
        /// Gets the string extend
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="rc">Canvas</param>
        /// <param name="flags">Draw flags</param>
        /// <param name="drawAmpersand">Should the & character be printed?</param>
        /// <returns>Size of the string</returns>
        public static Size GetTextSize(Graphics g, string text, Font font, ref Rectangle rc, DrawTextFormatFlags flags, bool drawAmpersand)
        {
            return DoGetTextSize(g, text, font, ref rc, flags, drawAmpersand, IntPtr.Zero);
        }

        /// <summary>
        /// Gets the bounds for a wrapped text
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="text">Text that should be wrapped</param>
        /// <param name="font">Font</param>
        /// <param name="bounds">bounding area</param>
        /// <param name="ca">Content alignment</param>
        /// <returns>Bounding area</returns>
        private static Rectangle GetWrappedTextBounds(Graphics g, string text, Font font, Rectangle bounds, ContentAlignment ca)
        {
            Rectangle displayRectangle = bounds;

            // flags for calculationg the bounds
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_WORDBREAK | DrawTextFormatFlags.DT_VCENTER | DrawTextFormatFlags.DT_CENTER;

            // no single line, word wrap
            flags &= ~(DrawTextFormatFlags.DT_SINGLELINE);

            // measure
            Rectangle rc = displayRectangle;
            // The measurement uses centered word-break flags, whatever the alignment. Only its
            // Height is used, so the horizontal flags do not matter here.
            Size textSize = GetTextSize(g, text, font, ref rc, flags);

            switch (ca)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return new Rectangle(bounds.Left, bounds.Top + ((bounds.Height - textSize.Height) / 2), bounds.Width, bounds.Height);
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    // Bottom alignments put the block's bottom on bounds.Bottom while keeping the
                    // full height, so the rectangle reaches below the original bounds.
                    return new Rectangle(bounds.Left, bounds.Bottom - textSize.Height, bounds.Width, bounds.Height);
                default:
                    // Top alignments keep the bounds unchanged.
                    return displayRectangle;
            }
        }

        /// <summary>
        /// Gets the flags for a wrapped text
        /// </summary>
        /// <param name="bounds">Boundings</param>
        /// <param name="ca">Content alignment</param>
        /// <param name="rightToLeft">RightToLeft indicator</param>
        /// <param name="margin">Near margin value</param>
        /// <param name="farMargin">Far margin value</param>
        /// <returns>Draw text format flags</returns>
        private static DrawTextFormatFlags GetWrappedTextFlags(ref Rectangle bounds, ContentAlignment ca, RightToLeft rightToLeft, int margin, int farMargin)
        {
            // Unlike GetFormatFlags, the center cases set DT_CENTER here. In wrapped mode,
            // horizontal placement is left entirely to DrawText.
            DrawTextFormatFlags flags = DrawTextFormatFlags.DT_WORDBREAK;
            
            // no single line, word wrap
            flags &= ~(DrawTextFormatFlags.DT_SINGLELINE);

            // clone content alignment for possible changes
            DrawUtil.GetContentAlignment(ref ca, rightToLeft);

            // adjust margin 
            bounds = DrawUtil.GetMarginRectangle(bounds, ca, margin, farMargin);

            switch (ca)
            {
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopRight:
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.TopCenter:
                    flags |= DrawTextFormatFlags.DT_CENTER;
                    break;
                case ContentAlignment.BottomLeft:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    break;
                case ContentAlignment.MiddleLeft:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    break;
                case ContentAlignment.MiddleRight:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.MiddleCenter:
                    flags |= DrawTextFormatFlags.DT_VCENTER;
                    flags |= DrawTextFormatFlags.DT_CENTER;
                    break;
                case ContentAlignment.BottomRight:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    flags |= DrawTextFormatFlags.DT_RIGHT;
                    break;
                case ContentAlignment.BottomCenter:
                    flags |= DrawTextFormatFlags.DT_BOTTOM;
                    flags |= DrawTextFormatFlags.DT_CENTER;
                    break;
                default:
                    break;
            }

            return flags;
        }
        #endregion

        #region helper methods

        /// <summary>
        /// Swaps characters in a string
        /// </summary>
        /// <param name="target">Original string that should be changed</param>
        /// <param name="from">character that should be changed</param>
        /// <param name="to">character that should be used as new character</param>
        /// <returns>string</returns>
        public static string SwapCharacter(string target, char from, char to)
        {
            Guard.ArgumentNotNullOrEmptyString(target, "target");

            if (!string.IsNullOrEmpty(target))
            {
                StringBuilder sb = new StringBuilder();
                for (var i = 0; i < target.Length; ++i)
                {
                    sb.Append(target[i]);

                    // sb has just received character i, so sb[i] is that character, and each
                    // matching character is swapped as it is copied.
                    if (sb[i] == from)
                    {
                        sb[i] = to;
                    }
                }

                return sb.ToString();
            }

            return null;
        }
        #endregion
    }
}
