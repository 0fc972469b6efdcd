namespace Torderel.Framework.Windows.Forms
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Interop.ShellApi;
	using Torderel.Framework.Interop.WinApi.Graphics;
	using Torderel.Framework.Interop.WinApi.WindowsMgt;
	using Torderel.Framework.Interop.WinApi.WindowsShell;

	/// <summary>
	/// Enthält diverse Hilfsmethoden für das Zeichnen.
	/// </summary>
	public sealed class DrawUtil
	{
		/// <summary>
		/// Privater Konstruktor.
		/// </summary>
		private DrawUtil()
		{
		}

		/// <summary>
		/// Konvertiert eine Bitmap in eine <see cref="Region"/> durch Verwendung einer transparenten Farbe.
		/// </summary>
		/// <param name="bitmap">Die Bitmap, die in eine Region umgewandelt werden soll.</param>
		/// <param name="transparentColor">Die Farbe, die in der Bitmap als transparent behandelt werden soll.</param>
		/// <returns>Die Region, die übergebene Bitmap repräsentiert.</returns>
		[ContractAnnotation("bitmap:null => halt")]
		public static Region BitmapToRegion([NotNull] Bitmap bitmap, Color transparentColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			Region reg;

			if (bitmap != null)
			{
				int bitmapHeight = bitmap.Height;
				int bitmapWidth = bitmap.Width;

				using (GraphicsPath path = new GraphicsPath())
				{
					for (int y = 0; y < bitmapHeight; y++)
					{
						for (int x = 0; x < bitmapWidth; x++)
						{
							if (bitmap.GetPixel(x, y) != transparentColor)
							{
								int left = x;
								// Extends the run while pixels differ from the transparent colour.
								// The loop ends on a transparent pixel or at the edge, and the
								// outer x++ then skips that pixel.
								for (; x < bitmapWidth && bitmap.GetPixel(x, y) != transparentColor; x++)
								{
								}

								// Each opaque run becomes a rectangle one pixel high.
								path.AddRectangle(new Rectangle(left, y, x - left, 1));
							}
						}
					}

					reg = new Region(path);
				}
			}
			else
			{
				return null;
			}

			return reg;
		}

		/// <summary>
		/// Kopiert den inneren Teil einer Bitmap unabhängig vom aktuellen Zoom-Zustand in ein <see cref="Graphics"/>-Objekt.
		/// </summary>
		/// <param name="gDest">Das Ziel-Graphics-Objekt, in das die Bitmap gezeichnet werden soll.</param>
		/// <param name="rcDest">Das Ziel-Rechteck.</param>
		/// <param name="xSrc">Die x-Position der zu kopierenden Quelle.</param>
		/// <param name="ySrc">Die y-Position der zu kopierenden Quelle.</param>
		/// <param name="handleBitmap">Das Handle der Quell-Bitmap.</param>
		[ContractAnnotation("gDest:null => halt")]
		public static void BlitBitmap([NotNull] Graphics gDest, Rectangle rcDest, int xSrc, int ySrc, IntPtr handleBitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(gDest, "gDest");

			if (gDest != null)
			{
				// holt einen device context für das ziel
				IntPtr hdc = gDest.GetHdc();

				// erstellt einen kompatiblen device context
				IntPtr hdcMemAngel = Gdi.CreateCompatibleDC(hdc);

				// selektiert die quell-bitmap in den device context
				IntPtr hBmpOld = Gdi.SelectObject(hdcMemAngel, handleBitmap);

				// malt in den ziel-device-context
				Gdi.BitBlt(hdc, rcDest.Left, rcDest.Top, rcDest.Width, rcDest.Height, hdcMemAngel, xSrc, ySrc, Gdi.PatBltTypes.SourceCopy);

				// die selektierung aufheben
				Gdi.SelectObject(hdcMemAngel, hBmpOld);

				// kompatiblen device context freigeben
				Gdi.DeleteDC(hdcMemAngel);

				// gDest wieder freigeben
				gDest.ReleaseHdc(hdc);
			}
		}

		/// <summary>
		/// Macht einen Screenshot von einem Fenster.
		/// </summary>
		/// <param name="hWnd">Handle des Fensters von dem der Screenshot gemacht werden soll.</param>
		/// <param name="pt">Die zu kopierenden Koordinaten.</param>
		/// <returns>Die erstellte Bitmap.</returns>
		public static Bitmap CaptureScreenBitmap(IntPtr hWnd, Point pt)
		{
			// Takes the screen DC, so the capture copies whatever is visible on screen, not the
			// window's own content.
			IntPtr hDC = Gdi.GetWindowDC(IntPtr.Zero);
			Rectangle rcWindow = Gdi.GetWindowRect(hWnd);
			IntPtr hBitmap = Gdi.CreateCompatibleBitmap(hDC, rcWindow.Width, rcWindow.Height);
			IntPtr hMemDC = Gdi.CreateCompatibleDC(hDC);
			IntPtr hOldBmp = Gdi.SelectObject(hMemDC, hBitmap);
			Gdi.BitBlt(hMemDC, 0, 0, rcWindow.Width, rcWindow.Height, hDC, pt.X, pt.Y, Gdi.PatBltTypes.SourceCopy);
			// FromHbitmap makes its own copy, which allows the GDI bitmap to be deleted below.
			Bitmap bitmap = Image.FromHbitmap(hBitmap);
			Gdi.SelectObject(hMemDC, hOldBmp);
			Gdi.DeleteDC(hMemDC);
			Gdi.DeleteObject(hBitmap);
			Gdi.ReleaseDC(IntPtr.Zero, hDC);
			return bitmap;
		}

		/// <summary>
		/// Ändert die Farben eines Bildes farblich um.
		/// </summary>
		/// <param name="bitmap">Die Bitmap, dessen Farben verändert werden sollen.</param>
		/// <param name="oldColor">Die alte Farbe.</param>
		/// <param name="newColor">Die neue Farbe.</param>
		/// <returns>Bit-Map mit geänderten Farben.</returns>
		[ContractAnnotation("bitmap:null => halt")]
		public static Bitmap ChangeBitmapColor([NotNull] Bitmap bitmap, Color oldColor, Color newColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (bitmap != null)
			{
				// Works on a clone, so the input bitmap is left unchanged and the caller owns the
				// result.
				Bitmap newBitmap = (Bitmap)bitmap.Clone();

				for (int x = 0; x < bitmap.Width; x++)
				{
					for (int y = 0; y < bitmap.Height; y++)
					{
						Color pixelColor = newBitmap.GetPixel(x, y);

						// Compares the four channels instead of using Color equality, so a named
						// colour matches pixels with the same ARGB values.
						if (pixelColor.A.Equals(oldColor.A) &&
							pixelColor.R.Equals(oldColor.R) &&
							pixelColor.G.Equals(oldColor.G) &&
							pixelColor.B.Equals(oldColor.B))
						{
							newBitmap.SetPixel(x, y, newColor);
						}
					}
				}

				return newBitmap;
			}

			return null;
		}

		/// <summary>
		/// Erstellt eine rechteckige Region.
		/// </summary>
		/// <param name="rect">Das Rechteck, aus dem die Region erstellt werden soll.</param>
		/// <param name="width">Die Breite.</param>
		/// <returns>Die erstellte IntPtr.</returns>
		private static IntPtr CreateRectangleRegion(Rectangle rect, int width)
		{
			Gdi.RECT rc = new Gdi.RECT();
			rc = ConversionUtil.RectFromRectangle(rect);

			IntPtr rgnOuter = Gdi.CreateRectRgnIndirect(ref rc);

			// A width of zero or less, or one that fills the rectangle, yields a solid rectangle
			// region instead of a frame.
			if (width <= 0 || rect.Width <= width || rect.Height <= width)
			{
				return rgnOuter;
			}

			rc.left += width;
			rc.top += width;
			rc.right -= width;
			rc.bottom -= width;
			IntPtr rgnInner = Gdi.CreateRectRgnIndirect(ref rc);

			Gdi.RECT rcEmpty = new Gdi.RECT();
			IntPtr rgnResult = Gdi.CreateRectRgnIndirect(ref rcEmpty);

			// XOR of the outer and inner rectangles leaves a ring that is width pixels wide.
			// Example: 100x50 with width 2 gives an inner 96x46.
			Gdi.CombineRgn(rgnResult, rgnOuter, rgnInner, Gdi.CombineRgnStyles.RgnXor);

			Gdi.DeleteObject(rgnOuter);
			Gdi.DeleteObject(rgnInner);

			// The caller owns the returned region. The two temporary regions are already deleted.
			return rgnResult;
		}

		/// <summary>
		/// Zeichnet das Bitmap aus.
		/// </summary>
		/// <param name="g">Mögliches <see cref="Graphics"/>-Objekt.</param>
		/// <param name="image">Das aktuelle Image.</param>
		/// <param name="bounds">Die Grenzen in die das Bild gezeichnet werden soll.</param>
		/// <param name="ca">Die Position im Rechteck.</param>
		/// <param name="enabled">Ob das Bild aktiviert oder deaktiviert gemalt werden soll.</param>
		/// <param name="backColor">Die Hintergrundfarbe.</param>
		/// <param name="rightToLeft">Ob Right to Left.</param>
		/// <param name="margin">Rand.</param>
		/// <param name="drawImageDimmed">Ob das deaktivierte Bild abgeblendet gezeichnet werden soll.</param>
		/// <param name="dimmingPercentage">Alpha-Faktor des Images.</param>
		private static void DoDrawAlignedImage([NotNull] Graphics g, [NotNull] Image image, Rectangle bounds, ContentAlignment ca, bool enabled, Color backColor, RightToLeft rightToLeft, int margin, bool drawImageDimmed, double dimmingPercentage)
		{
			// Mirrors the alignment first, so the margin is applied on the side the image actually
			// ends up on.
			DrawUtil.GetContentAlignment(ref ca, rightToLeft);
			bounds = GetMarginRectangle(bounds, ca, margin, 0);

			int x = 0;
			int y = 0;
			switch (ca)
			{
				case ContentAlignment.TopLeft:
					{
						x = bounds.Left;
						y = bounds.Top;
					}

					break;

				case ContentAlignment.TopCenter:
					{
						// Centring example: bounds width 100 and image width 20 give x =
						// bounds.Left + 40. An image wider than bounds gets a negative offset and
						// extends past the left edge.
						x = bounds.Left + ((bounds.Width - image.Width) / 2);
						y = bounds.Top;
					}

					break;

				case ContentAlignment.TopRight:
					{
						x = bounds.Left + (bounds.Width - image.Width);
						y = bounds.Top;
					}

					break;

				case ContentAlignment.MiddleLeft:
					{
						x = bounds.Left;
						y = bounds.Top + ((bounds.Height - image.Height) / 2);
					}

					break;

				case ContentAlignment.MiddleCenter:
					{
						x = bounds.Left + ((bounds.Width - image.Width) / 2);
						y = bounds.Top + ((bounds.Height - image.Height) / 2);
					}

					break;

				case ContentAlignment.MiddleRight:
					{
						x = bounds.Left + (bounds.Width - image.Width);
						y = bounds.Top + ((bounds.Height - image.Height) / 2);
					}

					break;

				case ContentAlignment.BottomLeft:
					{
						x = bounds.Left;
						y = bounds.Top + (bounds.Height - image.Height);
					}

					break;

				case ContentAlignment.BottomCenter:
					{
						x = bounds.Left + ((bounds.Width - image.Width) / 2);
						y = bounds.Top + (bounds.Height - image.Height);
					}

					break;

				case ContentAlignment.BottomRight:
					{
						x = bounds.Left + (bounds.Width - image.Width);
						y = bounds.Top + (bounds.Height - image.Height);
					}

					break;
			}

			if (enabled)
			{
				Rectangle rcSource = new Rectangle(x, y, image.Width, image.Height);
				// The source and destination sizes match, so the image is drawn at its native
				// pixel size.
				g.DrawImage(image, rcSource, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
			}
			else
			{
				if (drawImageDimmed)
				{
					DrawUtil.DrawFadedImage(g, image, x, y, dimmingPercentage);
				}
				else
				{
					ControlPaint.DrawImageDisabled(g, image, x, y, backColor);
				}
			}
		}

		/// <summary>
		/// Zeichnet einen Office-2003-Button.
		/// </summary>
		/// <param name="g">Mögliches <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die aktuellen Ränder.</param>
		/// <param name="state">Mögliche Zustände: <see cref="DrawState"/>.</param>
		/// <param name="backColor">Mögliche Hintergrundfarbe.</param>
		/// <param name="drawBorder">Bestimmt ob der Button ohne Umrandung gezeichnet werden soll.</param>
		private static void DoDrawOffice2003Button(Graphics g, Rectangle rc, DrawState state, Color backColor, bool drawBorder)
		{
			Color gradientStartColor = ColorUtil.GetOffice2003ButtonGradientStartColor(state);
			Color gradientEndColor = ColorUtil.GetOffice2003ButtonGradientEndColor(state);
			Color borderColor = ColorUtil.Office2003ButtonBorderColor;

			if (state == DrawState.Disable)
			{
				borderColor = SystemColors.ControlDark;
			}

			// Erstmal den Hintergrund im BackColor.
			using (Brush bkg = new SolidBrush(backColor))
			{
				// The solid fill goes first, so gradient colours with alpha blend over backColor.
				g.FillRectangle(bkg, rc);
			}

			// und dann den gradienten.
			using (Brush brush = new LinearGradientBrush(rc, gradientStartColor, gradientEndColor, LinearGradientMode.Vertical))
			{
				g.FillRectangle(brush, rc);
			}

			// Rahmen drumrum
			if (drawBorder)
			{
				using (Pen pen = new Pen(borderColor))
				{
					// Width and height are reduced by 1 because DrawRectangle draws one pixel
					// beyond the given size.
					g.DrawRectangle(pen, rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
				}
			}
		}

		/// <summary>
		/// Einen Child-Control's Parent-Background zeichnen.
		/// </summary>
		/// <param name="g">Mögliche Graphics-Objekt.</param>
		/// <param name="parent">Übergeordnetes Control, dessen Background gemalt werden soll.</param>
		/// <param name="child">Kind-control, dessen Parents-Background gemalt werden soll.</param>
		/// <param name="targetRect">Rechteck.</param>
		private static void DoDrawParentBackground(Graphics g, Control parent, Control child, Rectangle targetRect)
		{
			if (parent == null || child == null)
			{
				throw new ArgumentException("Parent nor Child can be null.");
			}

			// hDC of parent, compatibles DC, hBitmap for compatible DC and restoring bitmap
			IntPtr hDC = Gdi.GetDC(parent.Handle);
			IntPtr compatibleHDC = Gdi.CreateCompatibleDC(hDC);
			IntPtr hBitmap = Gdi.CreateCompatibleBitmap(hDC, parent.ClientRectangle.Width, parent.ClientRectangle.Height);
			IntPtr oldBitmap = Gdi.SelectObject(compatibleHDC, hBitmap);

			// draw parent in compatible bitmap (WM_PRINT, PRF_CLIENT)
			Windowing.SendMessage(parent.Handle, 0x0317, (int)compatibleHDC, 4);

			// FromHbitmap copies the pixels, so the GDI bitmap can be deselected and deleted
			// afterwards.
			Bitmap erasedBitmap = Bitmap.FromHbitmap(hBitmap);

			if (targetRect == Rectangle.Empty)
			{
				// Just destRect taken from parent be drawn
				g.DrawImage(erasedBitmap, new Rectangle(0, 0, child.ClientRectangle.Width, child.ClientRectangle.Height), child.Bounds.Left, child.Bounds.Top, child.ClientRectangle.Width, child.ClientRectangle.Height, GraphicsUnit.Pixel);
			}
			else
			{
				// Translate target rectangle into parent client coords and draw it
				Rectangle controlRect = child.RectangleToScreen(targetRect);
				// The target rectangle goes from child coordinates through screen coordinates into
				// parent client coordinates, so it matches the parent bitmap.
				controlRect = parent.RectangleToClient(controlRect);

				g.DrawImage(erasedBitmap, new Rectangle(targetRect.Left, targetRect.Top, targetRect.Width, targetRect.Height), controlRect.Left, controlRect.Top, controlRect.Width, controlRect.Height, GraphicsUnit.Pixel);
			}

			erasedBitmap.Dispose();

			// restore compatible bitmap and dispose allocated parts
			Gdi.SelectObject(compatibleHDC, oldBitmap);
			Gdi.DeleteObject(hBitmap);
			Gdi.DeleteDC(compatibleHDC);
			Gdi.ReleaseDC(parent.Handle, hDC);
		}

		/// <summary>
		/// Zeichnet einen Control mit runden Ecken.
		/// </summary>
		/// <param name="targetGraphics">TargetGraphics können null sein. Falls TargetGraphics null ist, erstellt die Methode die Graphics selbst.</param>
		/// <param name="control">Control, welches angepasst werden soll.</param>
		/// <param name="bounds">Die Ränder des Controls.</param>
		/// <param name="borderColor">Farben.</param>
		/// <param name="innerBorderColor">Farben.</param>
		/// <param name="clipOffset">Offset.</param>
		private static void DoDrawRoundedControl(Graphics targetGraphics, Control control, Rectangle bounds, Color borderColor, Color innerBorderColor, int clipOffset)
		{
			// HDC surrounding control's non client area
			IntPtr hDC = IntPtr.Zero;
			Graphics g = null;

			if (targetGraphics == null)
			{
				// Ohne TargetGraphics entsteht das Problem, daß z.B. ein Panel schon im Konstruktor gezeichnet wird, während das Control noch nicht sichtbar ist.
				// Dann erhält man keinen HDC. Die Ausgabe ist dann nur ein weißes Rechteck.
				// Ist ein TargetGraphics gegeben, wird einfach auf diesen Graphics gezeichnet.
				hDC = Gdi.GetDCEx(control.Handle, IntPtr.Zero, Gdi.GetDCExFlags.DCX_WINDOW | Gdi.GetDCExFlags.DCX_PARENTCLIP);

				// graphics object to draw with
				g = Graphics.FromHdc(hDC);
			}
			else
			{
				g = targetGraphics;
			}

			Rectangle clipRect = bounds;

			if (control.Parent != null)
			{
				// Bereich um das Control transparent machen. Bei clipOffset -1 wird der Ausschnitt automatisch ermittelt.
				if (clipOffset == -1)
				{
					// With -1, only the outer one-pixel ring stays drawable for the parent
					// background.
					clipRect.Inflate(-1, -1);
				}
				else
				{
					// Ansonsten den angegebenen clipOffset verwenden.
					clipRect = new Rectangle(bounds.Left + clipOffset, bounds.Top + clipOffset, bounds.Width - (clipOffset * 2), bounds.Height - (clipOffset * 2));
				}

				// The clip is saved and restored, so excluding the interior affects only the
				// parent background drawing.
				Region clip = g.Clip;
				g.ExcludeClip(clipRect);

				DrawUtil.DrawParentBackground(g, control.Parent, control, bounds);
				g.Clip = clip;
			}

			// So something similar to the default drawing of the window
			// first determine an inner color for the rectangle
			if (innerBorderColor == Color.Empty)
			{
				if (!control.Enabled)
				{
					if (control.BackColor == SystemColors.Window)
					{
						innerBorderColor = SystemColors.Control;
					}
					else
					{
						innerBorderColor = control.BackColor;
					}
				}
				else
				{
					innerBorderColor = control.BackColor;
				}
			}

			// draw rect
			Rectangle innerRect = new Rectangle(bounds.Left + 1, bounds.Top + 1, bounds.Width - 3, bounds.Height - 3);

			using (Pen p = new Pen(innerBorderColor))
			{
				g.DrawRectangle(p, innerRect);
			}

			// draw rounded rect
			GraphicsPath rectPath = GetRoundedRectanglePath(bounds, new Size(8, 8));
			SmoothingMode previousMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (Pen p = new Pen(borderColor))
			{
				g.DrawPath(p, rectPath);
			}

			// restore smoothing mode
			g.SmoothingMode = previousMode;

			// release acquired DC
			if (targetGraphics == null)
			{
				// The DC is released only when it was acquired here; a caller-supplied Graphics is
				// left alone.
				g.Dispose();
				Gdi.ReleaseDC(control.Handle, hDC);
			}
		}

		#region public static methods

		/// <summary>
		/// Zeichnet ein 3D-Rechteck mit gegebener Farbe in <see cref="Graphics"/> Objekt.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Rechteck-Grenzen.</param>
		/// <param name="baseColor">Die zugrunde liegende Farbe.</param>
		/// <param name="raised">Wenn TRUE, ist die Erhöhung betroffen. Andernfalls ist die Vertiefung betroffen.</param>
		[ContractAnnotation("g:null => halt")]
		public static void Draw3DRect([NotNull] Graphics g, Rectangle rc, Color baseColor, bool raised)
		{
			Color topLeft = ControlPaint.LightLight(baseColor);
			Color bottomRight = ControlPaint.Dark(baseColor);

			if (raised)
			{
				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, topLeft, bottomRight);
			}
			else
			{
				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, bottomRight, topLeft);
			}
		}

		/// <summary>
		/// Zeichnen des 3D-Rechtecks mit den angegebenen Rechteckgrenzen und der Farben.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="rc">Die Rechteckgröße.</param>
		/// <param name="topLeft">Die obere linke Farbe für das 3D-Rechteck.</param>
		/// <param name="bottomRight">Die untere rechte Farbe des 3D-Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void Draw3DRect([NotNull] Graphics g, Rectangle rc, Color topLeft, Color bottomRight)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, topLeft, bottomRight);
		}

		/// <summary>
		/// Zeichnen des 3D-Rechtecks mit den angegebenen Rechteckgrenzen und der Farben.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="rc">Die Rechteckgröße.</param>
		/// <param name="outerLeftTopColor">Der obere linke Farbton des 3D-Rechtecks für die äußere Kante.</param>
		/// <param name="outerRightBottomColor">Der untere rechte Farbton des 3D-Rechtecks für die äußere Kante.</param>
		/// <param name="innerLeftTopColor">Der obere linke Farbton des 3D-Rechtecks für die innere Kante.</param>
		/// <param name="innerRightBottomColor">Der untere rechte Farbton des 3D-Rechtecks für die innere Kante.</param>
		[ContractAnnotation("g:null => halt")]
		public static void Draw3DRect([NotNull] Graphics g, Rectangle rc, Color outerLeftTopColor, Color outerRightBottomColor, Color innerLeftTopColor, Color innerRightBottomColor)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, outerLeftTopColor, outerRightBottomColor);

			// The inner frame is drawn one pixel inside the outer frame.
			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, innerLeftTopColor, innerRightBottomColor);
		}

		/// <summary>
		/// Zeichnen des 3D-Rechtecks mit den angegebenen Rechteckgrenzen und der Farben.
		/// </summary>
		/// <param name="graphics">Graphics-Objekt.</param>
		/// <param name="x">Die x-Position der linken oberen Ecke des 3D-Rechtecks.</param>
		/// <param name="y">Die y-Position der linken oberen Ecke des 3D-Rechtecks.</param>
		/// <param name="width">Die Breite des 3D-Rechtecks.</param>
		/// <param name="height">Die Höhe des 3D-Rechtecks.</param>
		/// <param name="topLeft">Die obere linke Farbe für das 3D-Rechteck.</param>
		/// <param name="bottomRight">Die untere rechte Farbe des 3D-Rechtecks.</param>
		[ContractAnnotation("graphics:null => halt")]
		public static void Draw3DRect([NotNull] Graphics graphics, int x, int y, int width, int height, Color topLeft, Color bottomRight)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");

			if (graphics != null)
			{
				// linie oben
				using (Brush topLeftBrush = new SolidBrush(topLeft))
				{
					// The top line stops one pixel short, so the right edge in bottomRight colour
					// owns the corner. The minimum of 1 still draws a pixel for a width of 0 or 1.
					int drawWidth = width > 1 ? width - 1 : 1;
					graphics.FillRectangle(topLeftBrush, x, y, drawWidth, 1);
				}

				// linie links
				using (Brush topLeftBrush = new SolidBrush(topLeft))
				{
					int drawHeight = height > 1 ? height - 1 : 1;
					graphics.FillRectangle(topLeftBrush, x, y, 1, drawHeight);
				}

				// linie rechts
				using (Brush topLeftBrush = new SolidBrush(bottomRight))
				{
					// The right and bottom lines span the full size and are drawn last, so
					// bottomRight wins at the bottom-left and top-right corners.
					graphics.FillRectangle(topLeftBrush, x + width - 1, y, 1, height);
				}

				// linie unten
				using (Brush topLeftBrush = new SolidBrush(bottomRight))
				{
					graphics.FillRectangle(topLeftBrush, x, y + height - 1, width, 1);
				}
			}
		}

		/// <summary>
		/// Zeichnet <see cref="Image"/> in den gegebenen Grenzen an den gegebenen Ort.
		/// </summary>
		/// <param name="g"><see cref="Graphics"/> Objekt.</param>
		/// <param name="image"><see cref="Image"/> repräsentiert das Bild, das gezeichnet werden soll.</param>
		/// <param name="bounds">Die Grenzen der <see cref="Rectangle"/> begrenzt das Bild.</param>
		/// <param name="ca">Der Ort des Bildes in der Grenze.</param>
		/// <param name="enabled"><see cref="bool"/> Wert, der angibt, ob das Bild aktiviert gezeichnet werden soll.</param>
		/// <param name="backColor">Die Hintergrundfarbe.</param>
		/// <param name="rightToLeft">Von rechts nach links.</param>
		/// <param name="margin">Der Rand.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawAlignedImage([NotNull] Graphics g, [NotNull] Image image, Rectangle bounds, ContentAlignment ca, bool enabled, Color backColor, RightToLeft rightToLeft, int margin)
		{
			DrawUtil.DoDrawAlignedImage(g, image, bounds, ca, enabled, backColor, rightToLeft, margin, false, 0);
		}

		/// <summary>
		/// Zeichnet <see cref="Image"/> in den gegebenen Grenzen an den gegebenen Ort.
		/// </summary>
		/// <param name="g"><see cref="Graphics"/> Objekt.</param>
		/// <param name="image"><see cref="Image"/> repräsentiert das Bild, das gezeichnet werden soll.</param>
		/// <param name="bounds">Die Grenzen der <see cref="Rectangle"/> begrenzt das Bild.</param>
		/// <param name="ca">Der Ort des Bildes in der Grenze.</param>
		/// <param name="enabled"><see cref="bool"/> Wert, der angibt, ob das Bild aktiviert gezeichnet werden soll.</param>
		/// <param name="backColor">Die Hintergrundfarbe.</param>
		/// <param name="rightToLeft">Von rechts nach links.</param>
		/// <param name="margin">Der Rand.</param>
		/// <param name="drawImageDimmed">Ob das deaktivierte Bild abgeblendet gezeichnet werden soll.</param>
		/// <param name="dimmingPercentage">Alpha-Faktor des Images.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawAlignedImage([NotNull] Graphics g, [NotNull] Image image, Rectangle bounds, ContentAlignment ca, bool enabled, Color backColor, RightToLeft rightToLeft, int margin, bool drawImageDimmed, double dimmingPercentage)
		{
			DrawUtil.DoDrawAlignedImage(g, image, bounds, ca, enabled, backColor, rightToLeft, margin, drawImageDimmed, dimmingPercentage);
		}

		/// <summary>
		/// Zeichnet das <see cref="ArrowGlyph"/> in das <see cref="Graphics"/>.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Grenzen des <see cref="ArrowGlyph"/>.</param>
		/// <param name="arrowGlyph">Der Pfeil dessen Richtung bestimmt werden soll.</param>
		/// <param name="brush">Gefüllter Brush in Form eines Pfeiles.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawArrowGlyph([NotNull] Graphics g, Rectangle rc, ArrowGlyph arrowGlyph, Brush brush)
		{
			// The default arrow is 5 pixels wide and 3 pixels high.
			DrawUtil.DrawArrowGlyph(g, rc, 5, 3, arrowGlyph, brush);
		}

		/// <summary>
		/// Zeichnet das <see cref="ArrowGlyph"/> in das <see cref="Graphics"/>.
		/// </summary>
		/// <param name="graphics">Das <see cref="Graphics"/>-Objekt, in das gezeichnet wird.</param>
		/// <param name="rc">Die Grenzen des <see cref="ArrowGlyph"/>.</param>
		/// <param name="arrowWidth">Die Breite des Pfeils.</param>
		/// <param name="arrowHeight">Die Höhe des Pfeils.</param>
		/// <param name="arrowGlyph">Der Pfeil dessen Richtung bestimmt werden soll.</param>
		/// <param name="brush">Gefüllter Brush in Form eines Pfeiles.</param>
		[ContractAnnotation("graphics:null => halt")]
		public static void DrawArrowGlyph([NotNull] Graphics graphics, Rectangle rc, int arrowWidth, int arrowHeight, ArrowGlyph arrowGlyph, Brush brush)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");

			if (graphics != null)
			{
				Point[] arrowPoints = GetArrowPoints(rc, arrowHeight, arrowGlyph, arrowWidth);

				graphics.FillPolygon(brush, arrowPoints);
			}
		}

		/// <summary>
		/// Zeichnet das <see cref="ArrowGlyph"/> in das <see cref="Graphics"/>.
		/// </summary>
		/// <param name="graphics">Das <see cref="Graphics"/>-Objekt, in das gezeichnet wird.</param>
		/// <param name="rc">Die Grenzen des <see cref="ArrowGlyph"/>.</param>
		/// <param name="arrowWidth">Die Breite des Pfeils.</param>
		/// <param name="arrowHeight">Die Höhe des Pfeils.</param>
		/// <param name="arrowGlyph">Der Pfeil dessen Richtung bestimmt werden soll.</param>
		/// <param name="arrowColor">Die <see cref="Color"/>, in dessen Farbe der Pfeil gezeichnet werden soll.</param>
		[ContractAnnotation("graphics:null => halt")]
		public static void DrawArrowGlyphOutline([NotNull] Graphics graphics, Rectangle rc, int arrowWidth, int arrowHeight, ArrowGlyph arrowGlyph, Color arrowColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");

			if (graphics != null)
			{
				Point[] arrowPoints = GetArrowPoints(rc, arrowHeight, arrowGlyph, arrowWidth);

				using (Pen pen = new Pen(arrowColor))
				{
					// Three lines that close the triangle given by GetArrowPoints.
					graphics.DrawLine(pen, arrowPoints[0], arrowPoints[1]);
					graphics.DrawLine(pen, arrowPoints[1], arrowPoints[2]);
					graphics.DrawLine(pen, arrowPoints[2], arrowPoints[0]);
				}
			}
		}

		/// <summary>
		/// Zeichnet die Bitmap auf den Bildschirm.
		/// </summary>
		/// <param name="bitmap">Das Bitmap.</param>
		[ContractAnnotation("bitmap:null => halt")]
		public static void DrawBitmapToScreen([NotNull] Bitmap bitmap)
		{
			DrawUtil.DrawBitmapToScreen(bitmap, 0, 0);
		}

		/// <summary>
		/// Zeichnet die Bitmap auf den Bildschirm im Rechteck.
		/// </summary>
		/// <param name="bitmap">Die Bitmap.</param>
		/// <param name="pos">Die aktuelle Position.</param>
		/// <param name="rcSource">Der Quell-Bitmap-Ausschnitt.</param>
		[ContractAnnotation("bitmap:null => halt")]
		public static void DrawBitmapToScreen([NotNull] Bitmap bitmap, Point pos, Rectangle rcSource)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (bitmap != null)
			{
				IntPtr dcScreen = Gdi.GetDC(IntPtr.Zero);
				IntPtr dcMemory = Gdi.CreateCompatibleDC(dcScreen);

				// GetHbitmap creates a new GDI bitmap on every call, which is deleted right after
				// the blit.
				IntPtr hBitmap = bitmap.GetHbitmap();
				IntPtr oldBitmap = Gdi.SelectObject(dcMemory, hBitmap);

				Gdi.BitBlt(dcScreen, pos.X, pos.Y, rcSource.Width, rcSource.Height, dcMemory, rcSource.Left, rcSource.Top, Gdi.PatBltTypes.SourceCopy);

				Gdi.SelectObject(dcMemory, oldBitmap);
				Gdi.DeleteObject(hBitmap);

				// Selektierte Objekte freigeben
				Gdi.DeleteDC(dcMemory);
				Gdi.ReleaseDC(IntPtr.Zero, dcScreen);
			}
		}

		/// <summary>
		/// Zeichnet die Bitmap auf den Bildschirm an die als Parameter übergebene Position.
		/// </summary>
		/// <param name="bitmap">Die Bitmap.</param>
		/// <param name="x">X-Position wo die Bitmap gezeichnet werden soll.</param>
		/// <param name="y">Y-Position wo die Bitmap gezeichnet werden soll.</param>
		[ContractAnnotation("bitmap:null => halt")]
		public static void DrawBitmapToScreen([NotNull] Bitmap bitmap, int x, int y)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (bitmap != null)
			{
				IntPtr dcScreen = Gdi.GetDC(IntPtr.Zero);
				IntPtr dcMemory = Gdi.CreateCompatibleDC(dcScreen);

				IntPtr hBitmap = bitmap.GetHbitmap();
				IntPtr oldBitmap = Gdi.SelectObject(dcMemory, hBitmap);

				// Draws straight into the screen DC, across any windows there. The pixels stay
				// only until those windows repaint.
				Gdi.BitBlt(dcScreen, x, y, bitmap.Width, bitmap.Height, dcMemory, 0, 0, Gdi.PatBltTypes.SourceCopy);

				Gdi.SelectObject(dcMemory, oldBitmap);
				Gdi.DeleteObject(hBitmap);

				// Selektierte Objekte freigeben
				Gdi.DeleteDC(dcMemory);
				Gdi.ReleaseDC(IntPtr.Zero, dcScreen);
			}
		}

		/// <summary>
		/// Zeichnet die Bitmap innerhalb der Grenzen auf den Bildschirm an die als Parameter übergebene Position.
		/// </summary>
		/// <param name="bitmap">Die Bitmap.</param>
		/// <param name="x">X-Position wo die Bitmap gezeichnet werden soll.</param>
		/// <param name="y">Y-Position wo die Bitmap gezeichnet werden soll.</param>
		/// <param name="rcSource">Die Grenzen in die die Bitmap gezeichnet werden soll.</param>
		[ContractAnnotation("bitmap:null => halt")]
		public static void DrawBitmapToScreen([NotNull] Bitmap bitmap, int x, int y, Rectangle rcSource)
		{
			DrawUtil.DrawBitmapToScreen(bitmap, new Point(x, y), rcSource);
		}

		/// <summary>
		/// Zeichnet ein Bild mit der angegebenen Helligkeit.
		/// </summary>
		/// <param name="graphics">Graphics-Objekt.</param>
		/// <param name="image">Image, dessen Brightness verändert werden soll.</param>
		/// <param name="x">X-position.</param>
		/// <param name="y">Y-position.</param>
		/// <param name="brightness">Brightness, die das Bild verändern soll.</param>
		[ContractAnnotation("graphics:null => halt; image:null => halt")]
		public static void DrawBrightImage([NotNull] Graphics graphics, [NotNull] Image image, int x, int y, double brightness)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (graphics != null && image != null)
			{
				// The fifth row adds brightness to R, G and B in units of the full channel range,
				// so 0.2 adds about 51 of 255. The 1 in the alpha column makes every pixel fully
				// opaque.
				float[][] colorMatrixElements = 
				{
					new float[] { 1, 0, 0, 0, 0 },
					new float[] { 0, 1, 0, 0, 0 },
					new float[] { 0, 0, 1, 0, 0 },
					new float[] { 0, 0, 0, 1, 0 },
					new float[] { (float)brightness, (float)brightness, (float)brightness, 1, 1 }
				};

				using (ImageAttributes imageAttributes = new ImageAttributes())
				{
					ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
					imageAttributes.SetColorMatrix(colorMatrix);
					graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
				}
			}
		}

		/// <summary>
		/// Zeichnet eine Shape.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt das angezeigt wird.</param>
		/// <param name="shape">Die Form der Farbvorschau, siehe <see cref="ColorPreviewShape"/>.</param>
		/// <param name="bounds">Die Grenzen der Shape.</param>
		/// <param name="fillColor">Die Farbe, die gefüllt werden soll.</param>
		/// <param name="borderColor">Die Farbe, die für die Umrandung der Vorschaufarbe gemalt werden soll.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("g:null => halt")]
		public static void DrawColorPreviewShape([NotNull] Graphics g, ColorPreviewShape shape, Rectangle bounds, Color fillColor, Color borderColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bounds, "bounds");

			if (g == null)
			{
				return;
			}

			using (Brush fillBrush = new SolidBrush(fillColor))
			{
				using (Pen pen = new Pen(borderColor))
				{
					#region Variablendefinitionen für die Farbvorschauformen

					int centerX = bounds.Left + (bounds.Width / 2); // Centerposition von Left
					int centerY = bounds.Top + (bounds.Height / 2); // Centerposition von Top
					int halfWidth = bounds.Width / 2; // Halbe Breite
					int halfHeight = bounds.Height / 2; // Halbe Höhe

					#endregion

					switch (shape)
					{
						case ColorPreviewShape.Rectangle:
							g.FillRectangle(fillBrush, bounds);
							g.DrawRectangle(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
							break;
						case ColorPreviewShape.Ellipse:
							g.FillEllipse(fillBrush, bounds);
							g.DrawEllipse(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
							break;
						case ColorPreviewShape.RoundedRectangle:
							GraphicsPath path = GetRoundedRectanglePath(bounds, new Size(8, 8));

							SmoothingMode oldSmoothingMode = g.SmoothingMode;
							g.SmoothingMode = SmoothingMode.AntiAlias;

							g.FillPath(fillBrush, path);
							g.DrawPath(pen, path);

							g.SmoothingMode = oldSmoothingMode;

							break;
						case ColorPreviewShape.Pentagon:
							#region Punkte berechnen

							// Pentagon: 5 Eckpunkte auf imaginärem Kreis verteilen,
							// X = PosX + Xm * sin(Winkel), Y = PosY - Ym * cos(Winkel)
							Point[] pointsPentagon = new Point[6];

							for (int i = 0; i < 5; i++)
							{
								// Angles step by 72 degrees. Point 0 is at the top, and sin/cos
								// place the points clockwise.
								double angle = (i * System.Math.PI * 2) / 5;

								int xp = centerX + (int)(halfWidth * System.Math.Sin(angle));

								if (i == 1)
								{
									// Points 1 and 4 are snapped to the side edges, and points 2
									// and 3 to the bottom edge, so the pentagon fills the bounds.
									xp = bounds.Right;
								}
								else if (i == 4)
								{
									xp = bounds.Left;
								}

								pointsPentagon[i].X = xp;
								int yp = centerY - (int)(halfHeight * Math.Cos(angle));

								if (i == 2 || i == 3)
								{
									yp = bounds.Bottom;
								}

								pointsPentagon[i].Y = yp;
							}

							// Der erste Punkt muss am Ende nochmals gezählt werden
							// dadurch wird die Figur immer geschlossen gezeichnet.
							pointsPentagon[5].X = pointsPentagon[0].X;
							pointsPentagon[5].Y = pointsPentagon[0].Y;

							#endregion
							g.FillPolygon(fillBrush, pointsPentagon);
							g.DrawPolygon(pen, pointsPentagon);
							break;
						case ColorPreviewShape.Plus:
							#region Punkte berechnen

							// The arm thickness is two thirds of the half size. Example: width 30
							// gives halfWidth 15, so the arm is 10 wide, spanning centerX ± 5.
							int halfRoughWidthPlus = (halfWidth * 2) / 3;
							int halfRoughHeightPlus = (halfHeight * 2) / 3;

							Point[] pointsPlus = new Point[13];

							pointsPlus[0].X = centerX - (halfRoughWidthPlus / 2);
							pointsPlus[0].Y = bounds.Top;
							pointsPlus[1].X = centerX + (halfRoughWidthPlus / 2);
							pointsPlus[1].Y = bounds.Top;
							pointsPlus[2].X = centerX + (halfRoughWidthPlus / 2);
							pointsPlus[2].Y = centerY - (halfRoughHeightPlus / 2);
							pointsPlus[3].X = bounds.Right;
							pointsPlus[3].Y = centerY - (halfRoughHeightPlus / 2);
							pointsPlus[4].X = bounds.Right;
							pointsPlus[4].Y = centerY + (halfRoughHeightPlus / 2);
							pointsPlus[5].X = centerX + (halfRoughWidthPlus / 2);
							pointsPlus[5].Y = centerY + (halfRoughHeightPlus / 2);
							pointsPlus[6].X = centerX + (halfRoughWidthPlus / 2);
							pointsPlus[6].Y = bounds.Bottom;
							pointsPlus[7].X = centerX - (halfRoughWidthPlus / 2);
							pointsPlus[7].Y = bounds.Bottom;
							pointsPlus[8].X = centerX - (halfRoughWidthPlus / 2);
							pointsPlus[8].Y = centerY + (halfRoughHeightPlus / 2);
							pointsPlus[9].X = bounds.Left;
							pointsPlus[9].Y = centerY + (halfRoughHeightPlus / 2);
							pointsPlus[10].X = bounds.Left;
							pointsPlus[10].Y = centerY - (halfRoughHeightPlus / 2);
							pointsPlus[11].X = centerX - (halfRoughWidthPlus / 2);
							pointsPlus[11].Y = centerY - (halfRoughHeightPlus / 2);

							// Der erste Punkt muss am Ende nochmals gezählt werden
							// dadurch wird die Figur immer geschlossen gezeichnet.
							pointsPlus[12].X = pointsPlus[0].X;
							pointsPlus[12].Y = pointsPlus[0].Y;

							#endregion
							g.FillPolygon(fillBrush, pointsPlus);
							g.DrawPolygon(pen, pointsPlus);
							break;
						case ColorPreviewShape.Diamond:
							#region Punkte berechnen

							Point[] pointsDiamond = new Point[5];

							pointsDiamond[0].X = centerX;
							pointsDiamond[0].Y = bounds.Bottom;
							pointsDiamond[1].X = bounds.Left;
							pointsDiamond[1].Y = centerY;
							pointsDiamond[2].X = centerX;
							pointsDiamond[2].Y = bounds.Top;
							pointsDiamond[3].X = bounds.Right;
							pointsDiamond[3].Y = centerY;

							// Der erste Punkt muss am Ende nochmals gezählt werden
							// dadurch wird die Figur immer geschlossen gezeichnet.
							pointsDiamond[4].X = pointsDiamond[0].X;
							pointsDiamond[4].Y = pointsDiamond[0].Y;
							#endregion
							g.FillPolygon(fillBrush, pointsDiamond);
							g.DrawPolygon(pen, pointsDiamond);
							break;
						case ColorPreviewShape.Star4:
							#region Punkte berechnen

							// The star's inner points sit one quarter of the size inside the
							// edges. Example: width 40 gives an inset of 10.
							int halfRoughWidthStar4 = (halfWidth * 2) / 4;
							int halfRoughHeightStar4 = (halfHeight * 2) / 4;

							Point[] pointsStar4 = new Point[9];

							pointsStar4[0].X = bounds.Left;
							pointsStar4[0].Y = bounds.Top;
							pointsStar4[1].X = centerX;
							pointsStar4[1].Y = bounds.Top + halfRoughHeightStar4;
							pointsStar4[2].X = bounds.Right;
							pointsStar4[2].Y = bounds.Top;
							pointsStar4[3].X = bounds.Right - halfRoughWidthStar4;
							pointsStar4[3].Y = centerY;
							pointsStar4[4].X = bounds.Right;
							pointsStar4[4].Y = bounds.Bottom;
							pointsStar4[5].X = centerX;
							pointsStar4[5].Y = bounds.Bottom - halfRoughHeightStar4;
							pointsStar4[6].X = bounds.Left;
							pointsStar4[6].Y = bounds.Bottom;
							pointsStar4[7].X = bounds.Left + halfRoughWidthStar4;
							pointsStar4[7].Y = centerY;

							// Der erste Punkt muss am Ende nochmals gezählt werden
							// dadurch wird die Figur immer geschlossen gezeichnet.
							pointsStar4[8].X = pointsStar4[0].X;
							pointsStar4[8].Y = pointsStar4[0].Y;

							#endregion
							g.FillPolygon(fillBrush, pointsStar4);
							g.DrawPolygon(pen, pointsStar4);
							break;
						case ColorPreviewShape.HourGlass:
							#region Punkte berechnen

							Point[] pointsHourGlass = new Point[7];

							pointsHourGlass[0].X = bounds.Left;
							pointsHourGlass[0].Y = bounds.Top;
							pointsHourGlass[1].X = bounds.Right;
							pointsHourGlass[1].Y = bounds.Top;
							pointsHourGlass[2].X = centerX;
							pointsHourGlass[2].Y = centerY;
							pointsHourGlass[3].X = bounds.Right;
							pointsHourGlass[3].Y = bounds.Bottom;
							pointsHourGlass[4].X = bounds.Left;
							pointsHourGlass[4].Y = bounds.Bottom;
							pointsHourGlass[5].X = centerX;
							pointsHourGlass[5].Y = centerY;

							// Der erste Punkt muss am Ende nochmals gezählt werden
							// dadurch wird die Figur immer geschlossen gezeichnet.
							pointsHourGlass[6].X = pointsHourGlass[0].X;
							pointsHourGlass[6].Y = pointsHourGlass[0].Y;
							#endregion
							g.FillPolygon(fillBrush, pointsHourGlass);
							g.DrawPolygon(pen, pointsHourGlass);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Zeichnet den <see cref="Control"/>-Hintergrund.
		/// </summary>
		/// <param name="g"><see cref="Graphics"/>-Objekt.</param>
		/// <param name="control"><see cref="Control"/> dessen Hintergrund gezeichnet werden soll.</param>
		/// <param name="rc">Die Grenzen des zu zeichnenden Controls.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[ContractAnnotation("g:null => halt; control:null => halt")]
		public static void DrawControlBackground([NotNull] Graphics g, [NotNull] Control control, Rectangle rc)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");

			if (g == null || control == null)
			{
				return;
			}

			// hDC of control, compatibles DC, hBitmap for compatible DC and restoring bitmap
			IntPtr hDC = Gdi.GetDC(control.Handle);
			IntPtr compatibleHDC = Gdi.CreateCompatibleDC(hDC);
			IntPtr hBitmap = Gdi.CreateCompatibleBitmap(hDC, control.ClientRectangle.Width, control.ClientRectangle.Height);
			IntPtr oldBitmap = Gdi.SelectObject(compatibleHDC, hBitmap);

			// draw control in compatible bitmap (WM_PRINT, PRF_CLIENT)
			Windowing.SendMessage(control.Handle, 0x0317, (int)compatibleHDC, 4);

			Bitmap erasedBitmap = Bitmap.FromHbitmap(hBitmap);

			// rc is in control client coordinates. That area is copied to the origin of g.
			g.DrawImage(erasedBitmap, new Rectangle(0, 0, rc.Width, rc.Height), rc.Left, rc.Top, rc.Width, rc.Height, GraphicsUnit.Pixel);
			erasedBitmap.Dispose();

			// restore compatible bitmap and dispose allocated parts
			Gdi.SelectObject(compatibleHDC, oldBitmap);
			Gdi.DeleteObject(hBitmap);
			Gdi.DeleteDC(compatibleHDC);
			Gdi.ReleaseDC(control.Handle, hDC);
		}

		/// <summary>
		/// Zeichnet ein transparentes Image.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="image">Das zu zeichnende <see cref="Image"/>.</param>
		/// <param name="x">Die x-Position des Bildes.</param>
		/// <param name="y">Die y-Position des Bildes.</param>
		/// <param name="transparency">Die Transparenz des Bildes: Wert zwischen 1 und 0.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawFadedImage([NotNull] Graphics g, [NotNull] Image image, int x, int y, double transparency)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (g == null || image == null)
			{
				return;
			}

			ImageAttributes imageAttribs = null;
			ColorMatrix colorMatrix = null;

			try
			{
				imageAttribs = new ImageAttributes();
				colorMatrix = new ColorMatrix();

				colorMatrix.Matrix00 = 1;
				colorMatrix.Matrix11 = 1;
				colorMatrix.Matrix22 = 1;
				// Scales alpha only. 0 is invisible, 1 is unchanged, and 0.5 halves each pixel's
				// alpha.
				colorMatrix.Matrix33 = (float)transparency;

				imageAttribs.SetColorMatrix(colorMatrix);

				g.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttribs);
			}
			finally
			{
				if (imageAttribs != null)
				{
					imageAttribs.Dispose();
					imageAttribs = null;
				}

				if (colorMatrix != null)
				{
					colorMatrix = null;
				}
			}
		}

		/// <summary>
		/// Zeichnen eines fixierten 3D-Rechtecks.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawFixed3DRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDark, SystemColors.ControlLightLight);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDarkDark, SystemColors.ControlLight);
		}

		/// <summary>
		/// Zeichnen eines fixierten 3D-Rechtecks.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		/// <param name="baseColor">Die zugrunde-liegenden Farben.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawFixed3DRectangle([NotNull] Graphics g, Rectangle rc, Color baseColor)
		{
			Color topLeft = ControlPaint.Dark(baseColor);
			Color bottomRight = ControlPaint.LightLight(baseColor);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, topLeft, bottomRight);

			rc.Inflate(-1, -1);

			topLeft = ControlPaint.DarkDark(baseColor);
			bottomRight = ControlPaint.Light(baseColor);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, topLeft, bottomRight);
		}

		/// <summary>
		/// Zeichnet einen fixierten SingleRectangle.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Größe des Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawFixedSingleRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, Color.Black, Color.Black);
		}

		/// <summary>
		/// Zeichnet das Bild horizontal gestreckt in die gegebenen Grenzen; die Ränder links und rechts werden nicht gestreckt.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="image">Das <see cref="Image"/>-Objekt.</param>
		/// <param name="rc">Die Grenzen geerbt von <see cref="Rectangle"/>.</param>
		/// <param name="leftStretchMargin">Der Rand nach links.</param>
		/// <param name="rightStretchMargin">Der Rand nach rechts.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawHorizontallyStretchedImage([NotNull] Graphics g, [NotNull] Image image, Rectangle rc, int leftStretchMargin, int rightStretchMargin)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (g == null || image == null)
			{
				return;
			}

			// Three slices: the fixed left margin, the stretched middle, and the fixed right
			// margin. Example: a 30-wide image with margins 5/5 stretches its middle 20 pixels to
			// rc.Width - 10.
			g.DrawImage(image, new Rectangle(rc.Left, rc.Top, leftStretchMargin, rc.Height), 0, 0, leftStretchMargin, image.Height, GraphicsUnit.Pixel);
			g.DrawImage(image, new Rectangle(rc.Left + leftStretchMargin, rc.Top, rc.Width - (leftStretchMargin + rightStretchMargin), rc.Height), leftStretchMargin, 0, image.Width - (leftStretchMargin + rightStretchMargin), image.Height, GraphicsUnit.Pixel);
			g.DrawImage(image, new Rectangle(rc.Right - rightStretchMargin, rc.Top, rightStretchMargin, rc.Height), image.Width - rightStretchMargin, 0, rightStretchMargin, image.Height, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Zeichnet das Bild als inaktiv.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt in dass gezeichnet wird.</param>
		/// <param name="image">Das zu zeichende Bild.</param>
		/// <param name="x">X-Position wo das Bild gezeichnet werden soll.</param>
		/// <param name="y">Y-Position wo das Bild gezeichnet werden soll.</param>
		/// <param name="width">Die Breite des Bildes.</param>
		/// <param name="height">Die Höhe des Bildes.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawImageDisabled([NotNull] Graphics g, [NotNull] Image image, int x, int y, int width, int height)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (g == null || image == null)
			{
				return;
			}

			// The rows hold the luminance weights 0.299/0.587/0.114, which sum to 1. Each channel
			// becomes the grey value, and alpha is kept.
			float[][] matrixItems =
			{
				new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
				new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
				new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
				new float[] { 0,0,0,1,0 },
				new float[] { 0,0,0,0,1 }
			};

			ImageAttributes imageAttributes = null;
			ColorMatrix colorMatrix = null;

			try
			{
				colorMatrix = new ColorMatrix(matrixItems);
				imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorKey();
				imageAttributes.SetColorMatrix(colorMatrix);

				// The whole image is scaled into width x height.
				g.DrawImage(image, new Rectangle(x, y, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
			}
			finally
			{
				if (imageAttributes != null)
				{
					imageAttributes.Dispose();
					imageAttributes = null;
				}

				if (colorMatrix != null)
				{
					colorMatrix = null;
				}
			}
		}

		/// <summary>
		/// Zeichnet den Menu-Bar Schatten.
		/// </summary>
		/// <param name="hDC">Zeichendevice.</param>
		/// <param name="baseColor">Zugrundeliegende Farbe.</param>
		/// <param name="left">Links.</param>
		/// <param name="top">Oben.</param>
		/// <param name="height">Wie hoch.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1509:OpeningBracesMustNotBePrecededByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		public static void DrawMenuBarDropShadow(IntPtr hDC, Color baseColor, int left, int top, int height)
		{
			// RGB-Farbe
			int bgRGB = ColorUtil.GetColorRef(baseColor);

			// Schatten
			try
			{
				// Checked arithmetic turns an overflowing left, top or height into a
				// DrawingException instead of wrapping coordinates.
				int right = checked(left + 4);
				int topBlend1 = checked(top + 4);
				int topBlend2 = checked(top + 8);
				int bottom = checked(top + (height - 1));

				// Pixelweises Zeichnen
				for (int x = left; x < right; ++x)
				{
					// Vollkommen Transparent
					for (int y = top; y < topBlend1; ++y)
					{
						Windowing.SetPixel(hDC, x, y, bgRGB);
					}

					// Oben Blenden
					for (int y = topBlend1; y < topBlend2; ++y)
					{
						// Example: at x = left, right - x is 4, and the rows top+4..top+7 give 24,
						// 48, 72, 96.
						int color = ColorUtil.DarkenColor(6 * (right - x) * (y - top - 3), bgRGB);

						Windowing.SetPixel(hDC, x, y, color);
					}

					// Gives 120 at the left column and falls to 30 at the column just before
					// right.
					int sides = ColorUtil.DarkenColor(30 * (right - x), bgRGB);

					// Schatten
					for (int y = topBlend2; y <= bottom; ++y)
					{
						Windowing.SetPixel(hDC, x, y, sides);
					}
				}
			}
			catch (OverflowException ex)
			{
				throw new DrawingException(Torderel.Framework.Windows.Forms.Properties.Resources.DrawUtil_InvalidDrawingParameter, ex);
			}
		}

		/// <summary>
		/// Zeichnet das modale Frame-Rechteck.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawModalFrameRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLight, SystemColors.ControlDarkDark);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLightLight, SystemColors.ControlDark);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.Control, SystemColors.Control);
		}

		/// <summary>
		/// Zeichnet das Image an die Grenzen des <see cref="Rectangle"/> so, dass die Grenzen beim Zeichnen eingehalten werden. Das Bild verzerrt sich nicht beim Ausmalen.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="stretchBounds">Die <see cref="Rectangle"/> für die Anpassung.</param>
		/// <param name="rc">Die Grenzen des <see cref="Rectangle"/> begrenzt.</param>
		/// <param name="image">Das als parameter übergebene <see cref="Image"/>.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawNonDistortedBitmap([NotNull] Graphics g, Rectangle stretchBounds, Rectangle rc, [NotNull] Image image)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (g == null || image == null)
			{
				return;
			}

			// The rectangle's Width and Height are used as the right and bottom margins, not as a
			// size. Example: (4, 3, 5, 6) means left 4, top 3, right 5, bottom 6.
			int marginLeft = stretchBounds.Left;
			int marginRight = stretchBounds.Width;
			int marginTop = stretchBounds.Top;
			int marginBottom = stretchBounds.Height;

			// left top
			g.DrawImage(
				image,
				new Rectangle(rc.Left, rc.Top, marginLeft, marginTop),
				0,
				0,
				marginLeft,
				marginTop,
				GraphicsUnit.Pixel);

			// middle top
			g.DrawImage(
				image,
				new Rectangle(rc.Left + marginLeft, rc.Top, rc.Width - (marginLeft + marginRight), marginTop),
				marginLeft,
				0,
				image.Width - (marginLeft + marginRight),
				marginTop,
				GraphicsUnit.Pixel);

			// right top
			g.DrawImage(
				image,
				new Rectangle(rc.Right - marginRight, rc.Top, marginRight, marginTop),
				image.Width - marginRight,
				0,
				marginRight,
				marginTop,
				GraphicsUnit.Pixel);

			// left middle
			g.DrawImage(
				image,
				new Rectangle(rc.Left, rc.Top + marginTop, marginLeft, rc.Height - (marginTop + marginBottom)),
				0,
				marginTop,
				marginLeft,
				image.Height - (marginTop + marginBottom),
				GraphicsUnit.Pixel);

			// middle middle
			g.DrawImage(
				image,
				new Rectangle(rc.Left + marginLeft, rc.Top + marginTop, rc.Width - (marginLeft + marginRight), rc.Height - (marginTop + marginBottom)),
				marginLeft,
				marginTop,
				image.Width - (marginLeft + marginRight),
				image.Height - (marginTop + marginBottom),
				GraphicsUnit.Pixel);

			// right middle
			g.DrawImage(
				image,
				new Rectangle(rc.Right - marginRight, rc.Top + marginTop, marginRight, rc.Height - (marginTop + marginBottom)),
				image.Width - marginRight,
				marginTop,
				marginRight,
				image.Height - (marginTop + marginBottom),
				GraphicsUnit.Pixel);

			// left bottom
			g.DrawImage(
				image,
				new Rectangle(rc.Left, rc.Bottom - marginBottom, marginLeft, marginBottom),
				0,
				image.Height - marginBottom,
				marginLeft,
				marginBottom,
				GraphicsUnit.Pixel);

			// middle bottom
			g.DrawImage(
				image,
				new Rectangle(rc.Left + marginLeft, rc.Bottom - marginBottom, rc.Width - (marginLeft + marginRight), marginBottom),
				marginLeft,
				image.Height - marginBottom,
				image.Width - (marginLeft + marginRight),
				marginBottom,
				GraphicsUnit.Pixel);

			// right bottom
			g.DrawImage(
				image,
				new Rectangle(rc.Right - marginRight, rc.Bottom - marginBottom, marginRight, marginBottom),
				image.Width - marginRight,
				image.Height - marginBottom,
				marginRight,
				marginBottom,
				GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Zeichnet einen Office-2003-Button.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/> Objekt.</param>
		/// <param name="rc">Die Grenzen des Buttons.</param>
		/// <param name="state">Zustand.</param>
		/// <param name="backColor">Die Hintergrundfarbe.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawOffice2003Button([NotNull] Graphics g, Rectangle rc, DrawState state, Color backColor)
		{
			DrawUtil.DoDrawOffice2003Button(g, rc, state, backColor, true);
		}

		/// <summary>
		/// Zeichnet einen Office-2003-Button.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Grenzen des Buttons.</param>
		/// <param name="state">Das aktuelle Zustand, welches dem Zustand entsprechend gezeichnet wird.</param>
		/// <param name="backColor">Die Farbe, die für den Hintergrund gezeichnet werden soll.</param>
		/// <param name="drawBorder">Bestimmt ob der Button ohne Umrandung gezeichnet werden soll.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawOffice2003Button([NotNull] Graphics g, Rectangle rc, DrawState state, Color backColor, bool drawBorder)
		{
			DrawUtil.DoDrawOffice2003Button(g, rc, state, backColor, drawBorder);
		}

		/// <summary>
		/// Zeichnet einen Background.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="bounds">Die Grenzen.</param>
		/// <param name="mode">Der Linear Gradient Mode.</param>
		/// <param name="state">Das Button-Zustand.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawOffice2003GradientBackground([NotNull] Graphics g, Rectangle bounds, LinearGradientMode mode, ButtonState state)
		{
			DrawUtil.DrawOffice2003GradientBackground(g, bounds, mode, state, false);
		}

		/// <summary>
		/// Zeichnet einen Background.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="bounds">Die Grenzen.</param>
		/// <param name="mode">Der linear gradient mode.</param>
		/// <param name="state">Der Button-Zustand.</param>
		/// <param name="useLighterEndColor">Boolean ob die hellere Endfarbe verwendet werden oder nicht.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawOffice2003GradientBackground([NotNull] Graphics g, Rectangle bounds, LinearGradientMode mode, ButtonState state, bool useLighterEndColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");

			if (g == null)
			{
				return;
			}

			// Empty bounds are skipped, because LinearGradientBrush does not accept a zero-sized
			// rectangle.
			if (bounds.Width > 0 && bounds.Height > 0)
			{
				Color start;
				Color end;

				DrawUtil.GetOffice2003BackgroundGradientColors(out start, out end, state, useLighterEndColor);

				using (LinearGradientBrush fillBrush = new LinearGradientBrush(bounds, start, end, mode))
				{
					g.FillRectangle(fillBrush, bounds);

					if (mode == LinearGradientMode.Vertical)
					{
						using (Pen pen = new Pen(start))
						{
							// Redraws the top row in the start colour, giving a crisp top edge.
							g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
						}
					}
				}
			}
		}

		/// <summary>
		/// Zeichnen eines Office-2003 Menu-Gradient-Backgrounds.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="bounds">Die Grenzen.</param>
		/// <param name="mode">LinearGradientMode.</param>
		/// <param name="state">ButtonState.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawOffice2003MenuGradientBackground([NotNull] Graphics g, Rectangle bounds, LinearGradientMode mode, ButtonState state)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");

			if (g == null)
			{
				return;
			}

			if (bounds.Width > 0 && bounds.Height > 0)
			{
				Color start;
				Color end;

				DrawUtil.GetOffice2003MenuBackgroundGradientColors(out start, out end, state);

				using (LinearGradientBrush fillBrush = new LinearGradientBrush(bounds, start, end, mode))
				{
					g.FillRectangle(fillBrush, bounds);
				}
			}
		}

		/// <summary>
		/// Zeichnet ein Tab im Aussehen eines OneNotes.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="bounds">Die Umrandung des Tabs.</param>
		/// <param name="startColor">Die Startfarbe des vertikalen Verlaufs.</param>
		/// <param name="endColor">Die Endfarbe des vertikalen Verlaufs.</param>
		/// <param name="selectedTab">Property für den ausgewählten Tab.</param>
		/// <param name="firstTab">Property ob der Tab der 1. ist oder nicht.</param>
		/// <param name="drawLeftEdge">Zeichnet die linke Kante des Tabs.</param>
		/// <param name="oneNoteColors">Liste der OneNote-Color-Object.</param>
		[ContractAnnotation("g:null => halt; oneNoteColors:null => halt")]
		public static void DrawOneNoteTab([NotNull] Graphics g, Rectangle bounds, Color startColor, Color endColor, bool selectedTab, bool firstTab, bool drawLeftEdge, [NotNull] OneNoteColors oneNoteColors)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(oneNoteColors, "oneNoteColors");

			if (g == null || oneNoteColors == null)
			{
				return;
			}

			// A selected or first tab uses the full height as the length of its slanted left edge.
			// Other tabs use a short 4-pixel bevel.
			int offset = (selectedTab || firstTab) ? bounds.Height : 4;
			Point[] polyPoints = null;

			if (selectedTab || firstTab)
			{
				polyPoints = new Point[5];

				polyPoints[0] = new Point(bounds.Left + 2, bounds.Bottom - 1);
				polyPoints[1] = new Point(bounds.Left + offset - 3, bounds.Top + 4);
				polyPoints[2] = new Point(bounds.Left + offset + 1, bounds.Top + 2);
				polyPoints[3] = new Point(bounds.Right - 2, bounds.Top + 2);
				polyPoints[4] = new Point(bounds.Right - 2, bounds.Bottom - 1);
			}
			else
			{
				polyPoints = new Point[5];

				polyPoints[0] = new Point(bounds.Left, bounds.Bottom - 1);
				polyPoints[1] = new Point(bounds.Left, bounds.Top + 4);
				polyPoints[2] = new Point(bounds.Left + 1, bounds.Top + 2);
				polyPoints[3] = new Point(bounds.Right - 2, bounds.Top + 2);
				polyPoints[4] = new Point(bounds.Right - 2, bounds.Bottom - 1);
			}

			using (LinearGradientBrush lgb = new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.Vertical))
			{
				g.FillPolygon(lgb, polyPoints);
			}

			// The border and the 3D highlights are drawn after the fill, so they lie on top of it.
			DrawUtil.DrawOneNoteTabBorder(g, bounds, selectedTab, firstTab, oneNoteColors, offset);
			DrawUtil.DrawOneNoteTab3DEffect(g, bounds, selectedTab, firstTab, drawLeftEdge, oneNoteColors, offset);
		}

		/// <summary>
		/// Den Tab-Border vom OneNote zeichnen.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="bounds">Die Umrandung des Tabs.</param>
		/// <param name="selectedTab">Boolean ob der Tab ausgewählt ist oder nicht.</param>
		/// <param name="firstTab">Boolean ob der Tab der 1. ist oder nicht.</param>
		/// <param name="oneNoteColors">Die Color-Objekt.</param>
		/// <param name="offset">Offset.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		private static void DrawOneNoteTabBorder(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, bool selectedTab, bool firstTab, OneNoteColors oneNoteColors, int offset)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(oneNoteColors, "oneNoteColors");

			if (g == null || oneNoteColors == null)
			{
				return;
			}

			Color darkColor = oneNoteColors.DarkColor;
			Color darkDarkColor = oneNoteColors.DarkDarkColor;

			using (Pen pen = new Pen(selectedTab ? darkColor : darkDarkColor))
			{
				if (selectedTab || firstTab)
				{
					g.DrawLine(pen, bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 2);
					g.DrawLine(pen, bounds.Left + 1, bounds.Bottom - 2, bounds.Left + offset - 3, bounds.Top + 2);
				}
				else
				{
					DrawUtil.DrawPoint(g, darkColor, bounds.Left, bounds.Top + 3);
				}

				g.DrawLine(pen, bounds.Left + offset - 3, bounds.Top + 2, bounds.Left + offset - 2, bounds.Top + 2);
				g.DrawLine(pen, bounds.Left + offset - 1, bounds.Top + 1, bounds.Left + offset, bounds.Top + 1);
				g.DrawLine(pen, bounds.Left + offset + 1, bounds.Top, bounds.Right - 3, bounds.Top);
				g.DrawLine(pen, bounds.Left + offset - 3, bounds.Top + 2, bounds.Left + offset - 2, bounds.Top + 2);
				g.DrawLine(pen, bounds.Left + offset - 1, bounds.Top + 1, bounds.Left + offset, bounds.Top + 1);
				g.DrawLine(pen, bounds.Left + offset + 1, bounds.Top, bounds.Right - 3, bounds.Top);

				g.DrawLine(pen, bounds.Right - 3, bounds.Top, bounds.Right - 1, bounds.Top + 2);

				if (selectedTab || firstTab)
				{
					g.DrawLine(pen, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 2);
				}
				else
				{
					using (Pen lightLightPen = new Pen(darkDarkColor))
					{
						g.DrawLine(lightLightPen, bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom - 2);
					}
				}
			}
		}

		/// <summary>
		/// Zeichnet den 3D-Schatten vom Tab.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="bounds">Das <see cref="Rectangle"/> begrenzt das Tab.</param>
		/// <param name="selectedTab">Boolean ob der Tab der selektierte Tab ist oder nicht.</param>
		/// <param name="firstTab">Boolean ob der Tab der Erste ist.</param>
		/// <param name="drawLeftEdge">Boolean ob die Linke Kante gezeichnet wird oder nicht.</param>
		/// <param name="oneNoteColors">Die OneNote-Color-Object Liste.</param>
		/// <param name="offset">Offset.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		private static void DrawOneNoteTab3DEffect(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, bool selectedTab, bool firstTab, bool drawLeftEdge, OneNoteColors oneNoteColors, int offset)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(oneNoteColors, "oneNoteColors");

			if (g == null || oneNoteColors == null)
			{
				return;
			}

			using (Pen lightLightPen = new Pen(oneNoteColors.LightLightColor))
			{
				if (selectedTab || firstTab)
				{
					g.DrawLine(lightLightPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + offset - 3, bounds.Top + 3);
				}
				else
				{
					DrawUtil.DrawPoint(g, oneNoteColors.LightLightColor, bounds.Left, bounds.Top + 4);
				}

				g.DrawLine(lightLightPen, bounds.Left + offset - 3, bounds.Top + 3, bounds.Left + offset - 2, bounds.Top + 3);
				g.DrawLine(lightLightPen, bounds.Left + offset - 1, bounds.Top + 2, bounds.Left + offset, bounds.Top + 2);
				g.DrawLine(lightLightPen, bounds.Left + offset + 1, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
			}

			if (!selectedTab && !firstTab)
			{
				using (Pen lightPen = new Pen(oneNoteColors.LightColor))
				{
					g.DrawLine(lightPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
					g.DrawLine(lightPen, bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 2);
				}

				using (Pen darkPen = new Pen(oneNoteColors.DarkColor))
				{
					g.DrawLine(darkPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
				}
			}
			else
			{
				if (firstTab && !selectedTab)
				{
					using (Pen lightPen = new Pen(oneNoteColors.LightColor))
					{
						g.DrawLine(lightPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
						g.DrawLine(lightPen, bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 2);

						using (Pen fillPen = new Pen(oneNoteColors.FillColor))
						{
							g.DrawLine(fillPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
						}

						using (Pen darkPen = new Pen(oneNoteColors.DarkColor))
						{
							g.DrawLine(darkPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
						}
					}
				}
				else if (drawLeftEdge)
				{
					using (Pen darkDarkPen = new Pen(oneNoteColors.DarkDarkColor))
					{
						g.DrawLine(darkDarkPen, bounds.Left, bounds.Top + 3, bounds.Left, bounds.Bottom - 2);
					}
				}
			}

			// This final highlight is drawn over the right edge lines drawn earlier in this
			// method.
			using (Pen lightLightPen = new Pen(oneNoteColors.LightLightColor))
			{
				g.DrawLine(lightLightPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top + 2);
				g.DrawLine(lightLightPen, bounds.Right - 2, bounds.Top + 2, bounds.Right - 2, bounds.Bottom - 2);
			}
		}

		/// <summary>
		/// Zeichnet einen Control-Background.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="parent">Das übergeordnete Control.</param>
		/// <param name="child">Control, von dem die Grenzen abgerufen werden.</param>
		[ContractAnnotation("g:null => halt; parent:null => halt; child:null => halt")]
		public static void DrawParentBackground([NotNull] Graphics g, [NotNull] Control parent, [NotNull] Control child)
		{
			DrawUtil.DoDrawParentBackground(g, parent, child, Rectangle.Empty);
		}

		/// <summary>
		/// Zeichnet einen Control-Background.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="parent">Das übergeordnete Control.</param>
		/// <param name="child">Control, von dem die Grenzen abgerufen werden.</param>
		/// <param name="targetBounds">Die Grenzen des Targetrechtecks.</param>
		[ContractAnnotation("g:null => halt; parent:null => halt; child:null => halt")]
		public static void DrawParentBackground([NotNull] Graphics g, [NotNull] Control parent, [NotNull] Control child, Rectangle targetBounds)
		{
			DrawUtil.DoDrawParentBackground(g, parent, child, targetBounds);
		}

		/// <summary>
		/// Zeichnet einen Punkt an X- und Y-Position in der Color-Farbe.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="color">Die Farbe.</param>
		/// <param name="x">X-Position des Punktes.</param>
		/// <param name="y">Y-Position des Punktes.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawPoint([NotNull] Graphics g, Color color, int x, int y)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");

			if (g == null)
			{
				return;
			}

			using (SolidBrush b = new SolidBrush(color))
			{
				g.FillRectangle(b, x, y, 1, 1);
			}
		}

		/// <summary>
		/// Zeichnen ein erhaben "Frame"-Rechteck.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawRaisedFrameRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLight, SystemColors.ControlDarkDark);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLightLight, SystemColors.ControlDark);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.Control, SystemColors.Control);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDark, SystemColors.ControlLightLight);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDarkDark, SystemColors.ControlLight);
		}

		/// <summary>
		/// Zeichnet einen reversiblen Frame um ein Rechteck.
		/// <para /> Um den Rahmen zu entfernen, zeichnet man den Frame an exakt der selben Stelle erneut.
		/// <para /> Attention: Wenn mehrere Rechtecke übergeben werden, werden deren Rahmenregionen per XOR kombiniert
		/// und gemeinsam invertiert.
		/// </summary>
		/// <param name="rects">Das Rechteck das einen Rahmen bekommen.</param>
		/// <param name="width">Die Rahmenbreite.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1509:OpeningBracesMustNotBePrecededByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("rects:null => halt")]
		public static void DrawReversibleFrame([NotNull] Rectangle[] rects, int width)
		{
			if (rects != null && rects.Length > 0)
			{
				// The first rectangle's frame is the base region. Later frames are XORed in, so
				// overlapping parts cancel out.
				IntPtr hRgn = DrawUtil.CreateRectangleRegion(rects[0], width);

				for (int i = 1; i < rects.Length; ++i)
				{
					IntPtr hTempRgn = DrawUtil.CreateRectangleRegion(rects[i], width);
					Gdi.CombineRgn(hRgn, hRgn, hTempRgn, Gdi.CombineRgnStyles.RgnXor);
					Gdi.DeleteObject(hTempRgn);
				}

				IntPtr dc = Gdi.GetDC(IntPtr.Zero);
				Gdi.SelectClipRgn(dc, hRgn);

				var cb = new Gdi.RECT();
				// The clip box bounds the combined frame region. PatBlt covers that box, and the
				// clip limits the inversion to the frame pixels.
				Gdi.GetClipBox(dc, ref cb);

				Gdi.GdiHandle halfTone = DrawUtil.GetHalfToneBrush();
				IntPtr old = Gdi.SelectObject(dc, halfTone.Handle);

				// PATINVERT
				Gdi.PatBlt(dc, cb.left, cb.top, cb.right - cb.left, cb.bottom - cb.top, 0x5A0049);

				Gdi.SelectObject(dc, old);
				halfTone.Dispose();

				// The clip region is cleared and deleted before the screen DC is released.
				Gdi.SelectClipRgn(dc, IntPtr.Zero);
				Gdi.DeleteObject(hRgn);
				Gdi.ReleaseDC(IntPtr.Zero, dc);
			}
		}

		#region DrawRoundedControls
		/// <summary>Zeichnet ein Control mit runden Ecken.</summary>
		/// <param name="control">Control, welches angepasst werden soll.</param>
		/// <param name="bounds">Die Rechteck-Grenzen.</param>
		/// <param name="borderColor">Die Rahmenfarbe.</param>
		[ContractAnnotation("control:null => halt")]
		public static void DrawRoundedControl([NotNull] Control control, Rectangle bounds, Color borderColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");

			if (control == null)
			{
				return;
			}

			DrawUtil.DoDrawRoundedControl(null, control, bounds, borderColor, Color.Empty, -1);
		}

		/// <summary>
		/// Zeichnet ein abgerundetes Control.
		/// </summary>
		/// <param name="g">Mögliche Graphics-Objekt.</param>
		/// <param name="control">Control, welches angepasst werden soll.</param>
		/// <param name="borderColor">1. Farbmodell.</param>
		/// <param name="innerColor">2. Farbmodell.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[ContractAnnotation("g:null => halt; control:null => halt")]
		public static void DrawRoundedControl([NotNull] Graphics g, [NotNull] Control control, Color borderColor, Color innerColor)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");

			if (control == null)
			{
				return;
			}

			Color parentColor = SystemColors.Control;

			if (control.Parent != null)
			{
				if (control.Parent.BackColor == Color.Transparent &&
					control.Parent.Parent != null)
				{
					Control c = control.Parent;
					for (; c.BackColor == Color.Transparent && control.Parent.Parent != null; c = c.Parent)
					{
					}

					parentColor = c.BackColor;
				}
				else
				{
					parentColor = control.Parent.BackColor;
				}
			}

			// Uses a clip offset of 2, so the two outer pixel rings stay drawable.
			DrawUtil.DrawRoundedControlBorders(control, g, parentColor, borderColor, innerColor, 2);
		}

		/// <summary>
		/// Zeichnet ein abgerundetes Control.
		/// </summary>
		/// <param name="targetGraphics">TargetGraphics können null sein. Falls TargetGraphics null ist, erstellt die Methode die Graphics selbst.</param>
		/// <param name="control">Control, welches angepasst werden soll.</param>
		/// <param name="bounds">Rechteck-Grenzen des Controls, welches angepasst werden soll.</param>
		/// <param name="borderColor">1. Farbmodell.</param>
		/// <param name="innerBorderColor">2. Farbmodell.</param>
		[ContractAnnotation("control:null => halt")]
		public static void DrawRoundedControl(Graphics targetGraphics, [NotNull] Control control, Rectangle bounds, Color borderColor, Color innerBorderColor)
		{
			DrawUtil.DoDrawRoundedControl(targetGraphics, control, bounds, borderColor, innerBorderColor, -1);
		}

		/// <summary>
		/// Zeichnet ein abgerundetes Control.
		/// </summary>
		/// <param name="targetGraphics">TargetGraphics können null sein. Falls TargetGraphics null ist, erstellt die Methode die Graphics selbst.</param>
		/// <param name="control">Control, welches angepasst werden soll.</param>
		/// <param name="bounds">Rechteck-Grenzen des Controls, welches angepasst werden soll.</param>
		/// <param name="borderColor">1. Farbmodell.</param>
		/// <param name="innerBorderColor">2. Farbmodell.</param>
		/// <param name="clipOffset">Rahmen.</param>
		[ContractAnnotation("control:null => halt")]
		public static void DrawRoundedControl(Graphics targetGraphics, [NotNull] Control control, Rectangle bounds, Color borderColor, Color innerBorderColor, int clipOffset)
		{
			DrawUtil.DoDrawRoundedControl(targetGraphics, control, bounds, borderColor, innerBorderColor, clipOffset);
		}

		/// <summary>
		/// Zeichnen die Grenzen des runden Controls.
		/// </summary>
		/// <param name="control">Das zu zeichnende Control.</param>
		/// <param name="graphics">Graphics-Objekt wo er gezeichnet werden soll.</param>
		/// <param name="eraseColor">Farbe, mit der der Bereich außerhalb des runden Randes übermalt wird.</param>
		/// <param name="borderColor">Farbe des Randes.</param>
		/// <param name="innerBorderColor">Farbe des inneren Randrahmens.</param>
		/// <param name="clipOffset">Der Ausschitt, um den der Rand nach innen versetzt werden soll.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[ContractAnnotation("control:null => halt; graphics:null => halt")]
		public static void DrawRoundedControlBorders([NotNull] Control control, [NotNull] Graphics graphics, Color eraseColor, Color borderColor, Color innerBorderColor, int clipOffset)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");

			if (control == null || graphics == null)
			{
				return;
			}

			Graphics g = null;
			IntPtr hDC = IntPtr.Zero;

			if (graphics == null)
			{
				hDC = Gdi.GetWindowDC(control.Handle);

				Gdi.RECT rect = ConversionUtil.RectFromRectangle(new Rectangle(0, 0, control.Size.Width, control.Size.Height));

				IntPtr outerBrush = Gdi.CreateSolidBrush(ColorUtil.GetColorRef(eraseColor));
				Gdi.FrameRect(hDC, ref rect, outerBrush);
				Gdi.DeleteObject(outerBrush);

				rect.left = 1;
				rect.top = 1;
				rect.right -= 1;
				rect.bottom -= 1;

				IntPtr innerBrush = Gdi.CreateSolidBrush(ColorUtil.GetColorRef(innerBorderColor));
				Gdi.FrameRect(hDC, ref rect, innerBrush);
				Gdi.DeleteObject(innerBrush);
				
				if (hDC == IntPtr.Zero)
				{
					return;
				}

				g = Graphics.FromHdc(hDC);
			}
			else
			{
				g = graphics;

				using (Pen outerPen = new Pen(eraseColor))
				{
					g.DrawRectangle(outerPen, new Rectangle(0, 0, control.Width - 1, control.Height - 1));
				}

				using (Pen innerPen = new Pen(innerBorderColor))
				{
					g.DrawRectangle(innerPen, new Rectangle(1, 1, control.Width - 3, control.Height - 3));
				}
			}

			// make area around control transparent (small trick :-) )
			int clipWidth = checked(control.Width - clipOffset * 2);
			int clipHeight = checked(control.Bounds.Height - clipOffset * 2);
			Rectangle clipRect = new Rectangle(clipOffset, clipOffset, clipWidth, clipHeight);
			Region clip = g.Clip;
			// Excluding the interior leaves only the corner ring drawable for the rounded outline.
			g.ExcludeClip(clipRect);

			// draw rounded rect
			SmoothingMode previousMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// Radius 4 becomes an 8x8 corner ellipse.
			GraphicsPath rectPath = GetRoundedRectanglePath(new Rectangle(0, 0, control.Width, control.Height), 4);
			using (Pen borderPen = new Pen(borderColor))
			{
				g.DrawPath(borderPen, rectPath);
			}

			// restore smoothing mode
			g.SmoothingMode = previousMode;

			g.Clip = clip;

			// release acquired DC
			if (hDC != IntPtr.Zero)
			{
				Gdi.ReleaseDC(control.Handle, hDC);
				g.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// Zeichnet ein Rechteck mit runden Ecken.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="bounds">Die Grenzen das <see cref="Rectangle"/>.</param>
		/// <param name="borderColor">1. Farbmodell.</param>
		/// <param name="fillColor">2. Farbmodell.</param>
		/// <param name="radius">Radius.</param>
		/// <param name="antialias">Bool für den Rundungsmodus (Glattheit).</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawRoundedRectangle(
			[NotNull] Graphics g,
			Rectangle bounds,
			Color borderColor,
			Color fillColor,
			int radius,
			bool antialias)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");

			if (g == null)
			{
				return;
			}

			SmoothingMode oldSmoothingMode = g.SmoothingMode;
			// The smoothing mode is changed, and later restored, only when antialias is requested.
			if (antialias)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
			}

			GraphicsPath path = GetRoundedRectanglePath(bounds, radius);
			using (Brush b = new SolidBrush(fillColor))
			{
				g.FillPath(b, path);
			}

			using (Pen p = new Pen(borderColor))
			{
				g.DrawPath(p, path);
			}

			if (antialias)
			{
				g.SmoothingMode = oldSmoothingMode;
			}
		}

		/// <summary>
		/// Zeichnet einen gerundeten Polygon-Pfad.
		/// </summary>
		/// <param name="control">Das zu zeichnende Control.</param>
		/// <param name="graphics">Graphics-Objekt wo er gezeichnet werden soll.</param>
		/// <param name="bounds">Die Grenzen des Pfades.</param>
		/// <param name="pathColor">Farbe des Randes.</param>
		/// <param name="innerBorder">Farbe des inneren Randrahmens.</param>
		[ContractAnnotation("control:null => halt; graphics:null => halt")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		public static void DrawRoundedRectanglePolygonRegion([NotNull] Control control, [NotNull] Graphics graphics, Rectangle bounds, Color pathColor, Color innerBorder)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(graphics, "graphics");

			if (control == null || graphics == null)
			{
				return;
			}

			Graphics g = null;
			IntPtr hDC = IntPtr.Zero;

			if (graphics == null)
			{
				hDC = Gdi.GetDCEx(control.Handle, IntPtr.Zero, Gdi.GetDCExFlags.DCX_WINDOW | Gdi.GetDCExFlags.DCX_PARENTCLIP);

				if (hDC == IntPtr.Zero)
				{
					return;
				}

				g = Graphics.FromHdc(hDC);
			}
			else
			{
				g = graphics;
			}

			// draw inner border
			using (Pen pen = new Pen(innerBorder))
			{
				g.DrawRectangle(pen, new Rectangle(1, 1, bounds.Width - 3, bounds.Height - 3));
			}

			Point[] polyPoints = GetRoundedRectanglePolygonPoints(bounds);

			GraphicsPath path = null;

			try
			{
				path = new GraphicsPath();

				path.AddLines(polyPoints);

				using (Pen pen = new Pen(pathColor))
				{
					g.DrawPath(pen, path);
				}

				if (graphics == null && hDC != IntPtr.Zero)
				{
					Gdi.ReleaseDC(control.Handle, hDC);
					g.Dispose();
				}
			}
			finally
			{
				if (path != null)
				{
					path.Dispose();
				}
			}
		}

		/// <summary>
		/// Zeichnet Selektierten-Auswahlrahmen.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Grenzen in die der Selektierte-Auswahlrahmen gezeichnet werden soll.</param>
		/// <param name="width">Die Breite des Selektierten-Auswahlrahmens.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1500:CurlyBracketsMustNotBeOmitted", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("g:null => halt")]
		public static void DrawSelectionRectangle([NotNull] Graphics g, Rectangle rc, int width)
		{
			Rectangle outerRect = new Rectangle(rc.Left, rc.Top, rc.Width, rc.Height);
			// The inner rectangle is inset by width on each side. Example: 50x20 with width 3
			// gives 44x14.
			Rectangle innerRect = new Rectangle(
				rc.Left + width,
				rc.Top + width,
				rc.Width - checked(width * 2),
				rc.Height - checked(width * 2));

			ControlPaint.DrawSelectionFrame(g, false, outerRect, innerRect, SystemColors.Control);
		}

		/// <summary>
		/// Zeichnet einen statischen Kantenrahmen.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Der zu zeichnede Rahmen.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawStaticEdgeRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDark, SystemColors.ControlLightLight);
		}

		/// <summary>
		/// Zeichnet ein {@link Bitmap} auf der gegebenen Breite und Höhe.
		/// </summary>
		/// <param name="gDest">Das zu verwendende Graphics-Objekt.</param>
		/// <param name="rcDest">Das begrenzende Rechteck.</param>
		/// <param name="bitmap">Das auszumalende Bitmap.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[ContractAnnotation("gDest:null => halt; bitmap:null => halt")]
		public static void DrawStrechedBitmap([NotNull] Graphics gDest, Rectangle rcDest, [NotNull] Bitmap bitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(gDest, "gDest");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (gDest == null || bitmap == null)
			{
				return;
			}

			IntPtr hdcDst = gDest.GetHdc();

			// HALFTONE averages source pixels, giving smoother shrinking. The overload below uses
			// COLORONCOLOR, which drops pixels instead.
			Gdi.SetStretchBltMode(hdcDst, Gdi.StretchModeFlags.HALFTONE);

			IntPtr hdcMem = Gdi.CreateCompatibleDC(hdcDst);
			IntPtr hBitmap = bitmap.GetHbitmap();
			IntPtr old = Gdi.SelectObject(hdcMem, hBitmap);

			Gdi.StretchBlt(
				hdcDst,
				rcDest.Left,
				rcDest.Top,
				rcDest.Width,
				rcDest.Height,
				hdcMem,
				0,
				0,
				bitmap.Width,
				bitmap.Height,
				Gdi.PatBltTypes.SourceCopy);

			Gdi.SelectObject(hdcMem, old);
			Gdi.DeleteObject(hBitmap);
			Gdi.DeleteDC(hdcMem);
			gDest.ReleaseHdc(hdcDst);
		}

		/// <summary>
		/// Zeichnet den Teil eines BMPs in ein Rechteck.
		/// </summary>
		/// <param name="gDest">Das Graphics-Objekt als Geräte-Kontext.</param>
		/// <param name="rcDest">Das zu belegende Rechteck.</param>
		/// <param name="rcSource">Der Ausschnitt der Quell-Bitmap.</param>
		/// <param name="bitmap">Quell Image, dessen Teil angezeigt werden soll.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1500:CurlyBracketsMustNotBeOmitted", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("gDest:null => halt; bitmap:null => halt")]
		public static void DrawStrechedBitmap([NotNull] Graphics gDest, Rectangle rcDest, Rectangle rcSource, [NotNull] Bitmap bitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(gDest, "gDest");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (gDest == null || bitmap == null)
			{
				return;
			}

			IntPtr hdcDst = gDest.GetHdc();

			Gdi.SetStretchBltMode(hdcDst, Gdi.StretchModeFlags.COLORONCOLOR);

			IntPtr hdcMem = Gdi.CreateCompatibleDC(hdcDst);
			IntPtr hBitmap = bitmap.GetHbitmap();
			IntPtr old = Gdi.SelectObject(hdcMem, hBitmap);

			Gdi.StretchBlt(
				hdcDst,
				rcDest.Left,
				rcDest.Top,
				rcDest.Width,
				rcDest.Height,
				hdcMem,
				rcSource.Left,
				rcSource.Top,
				rcSource.Width,
				rcSource.Height,
				Gdi.PatBltTypes.SourceCopy);

			Gdi.SelectObject(hdcMem, old);
			Gdi.DeleteObject(hBitmap);
			Gdi.DeleteDC(hdcMem);
			gDest.ReleaseHdc(hdcDst);
		}

		/// <summary>
		/// Zeichnet ein Image.
		/// </summary>
		/// <param name="gDest">Das Graphics-Objekt als Device Context.</param>
		/// <param name="rcDest">Das Rechteck das die Image aufnehmen soll.</param>
		/// <param name="image">Das zu zeichnende Image.</param>
		[ContractAnnotation("gDest:null => halt; image:null => halt")]
		public static void DrawStrechedImage([NotNull] Graphics gDest, Rectangle rcDest, [NotNull] Image image)
		{
			// The Image is copied into a Bitmap because the stretch path needs GetHbitmap.
			using (Bitmap bitmap = new Bitmap(image))
			{
				DrawUtil.DrawStrechedBitmap(gDest, rcDest, bitmap);
			}
		}

		/// <summary>
		/// Zeichnet das Bild gestreckt, wobei die Ränder nicht verzerrt werden.
		/// </summary>
		/// <param name="g">Graphics-Objekt.</param>
		/// <param name="bounds">Die Grenzen von Rectangle.</param>
		/// <param name="image">Das anzuzeigende Image.</param>
		/// <param name="stretchMode">Die Richtung, in die gestreckt wird.</param>
		/// <param name="margins">Die Ränder des Bildes, die nicht gestreckt werden.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Suppression is OK here.")]
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawStrechedImage([NotNull] Graphics g, Rectangle bounds, [NotNull] Image image, ImageStretchMode stretchMode, Rectangle margins)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(g, "g");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(image, "image");

			if (g == null || image == null)
			{
				return;
			}

			// As above, margins.Width and margins.Height hold the right and bottom margins.
			int marginLeft = margins.Left;
			int marginRight = margins.Width;
			int marginTop = margins.Top;
			int marginBottom = margins.Height;

			if (stretchMode == ImageStretchMode.None)
			{
				// Besonderer Fall - passt das Bild in die Grenzen, wird es in Originalgröße gezeichnet.
				g.InterpolationMode = InterpolationMode.NearestNeighbor;

				// When bounds are no larger than the image, the image is drawn at native size and
				// clipped by nothing here. Otherwise it is stretched to fill bounds.
				if (bounds.Width <= image.Width && bounds.Height <= image.Height)
				{
					g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top, image.Width, image.Height));
				}
				else
				{
					g.DrawImage(image, bounds);
				}
			}
			else if (stretchMode == ImageStretchMode.Horizontal)
			{
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top, marginLeft, bounds.Height), 0, 0, marginLeft, image.Height, GraphicsUnit.Pixel);
				g.DrawImage(image, new Rectangle(bounds.Left + marginLeft, bounds.Top, bounds.Width - (marginLeft + marginRight), bounds.Height), marginLeft, 0, image.Width - (marginLeft + marginRight), image.Height, GraphicsUnit.Pixel);
				g.DrawImage(image, new Rectangle(bounds.Right - marginRight, bounds.Top, marginRight, bounds.Height), image.Width - marginRight, 0, marginRight, image.Height, GraphicsUnit.Pixel);
			}
			else if (stretchMode == ImageStretchMode.Vertical)
			{
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top, bounds.Width, marginTop), 0, 0, image.Width, marginTop, GraphicsUnit.Pixel);
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top + marginTop, bounds.Width, bounds.Height - (marginTop + marginBottom)), 0, marginTop, image.Width, image.Height - (marginTop + marginBottom), GraphicsUnit.Pixel);
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Bottom - marginBottom, bounds.Width, marginBottom), 0, image.Height - marginBottom, image.Width, marginBottom, GraphicsUnit.Pixel);
			}
			else if (stretchMode == ImageStretchMode.Both)
			{
				// left top
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top, marginLeft, marginTop), 0, 0, marginLeft, marginTop, GraphicsUnit.Pixel);

				// middle top
				g.DrawImage(image, new Rectangle(bounds.Left + marginLeft, bounds.Top, bounds.Width - (marginLeft + marginRight), marginTop), marginLeft, 0, image.Width - (marginLeft + marginRight), marginTop, GraphicsUnit.Pixel);

				// right top
				g.DrawImage(image, new Rectangle(bounds.Right - marginRight, bounds.Top, marginRight, marginTop), image.Width - marginRight, 0, marginRight, marginTop, GraphicsUnit.Pixel);

				// left middle
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Top + marginTop, marginLeft, bounds.Height - (marginTop + marginBottom)), 0, marginTop, marginLeft, image.Height - (marginTop + marginBottom), GraphicsUnit.Pixel);

				// middle middle
				g.DrawImage(image, new Rectangle(bounds.Left + marginLeft, bounds.Top + marginTop, bounds.Width - (marginLeft + marginRight), bounds.Height - (marginTop + marginBottom)), marginLeft, marginTop, image.Width - (marginLeft + marginRight), image.Height - (marginTop + marginBottom), GraphicsUnit.Pixel);

				// right middle
				g.DrawImage(image, new Rectangle(bounds.Right - marginRight, bounds.Top + marginTop, marginRight, bounds.Height - (marginTop + marginBottom)), image.Width - marginRight, marginTop, marginRight, image.Height - (marginTop + marginBottom), GraphicsUnit.Pixel);

				// left bottom
				g.DrawImage(image, new Rectangle(bounds.Left, bounds.Bottom - marginBottom, marginLeft, marginBottom), 0, image.Height - marginBottom, marginLeft, marginBottom, GraphicsUnit.Pixel);

				// middle bottom
				g.DrawImage(image, new Rectangle(bounds.Left + marginLeft, bounds.Bottom - marginBottom, bounds.Width - (marginLeft + marginRight), marginBottom), marginLeft, image.Height - marginBottom, image.Width - (marginLeft + marginRight), marginBottom, GraphicsUnit.Pixel);

				// right bottom
				g.DrawImage(image, new Rectangle(bounds.Right - marginRight, bounds.Bottom - marginBottom, marginRight, marginBottom), image.Width - marginRight, image.Height - marginBottom, marginRight, marginBottom, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Zeichnet ein Bild im Graphics-Objekt.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="oldColor">Die alte Farbe.</param>
		/// <param name="newColor">Die neue Farbe.</param>
		/// <param name="left">Die linke Position.</param>
		/// <param name="top">Die obere Position.</param>
		/// <param name="image">Das Bild-Objekt.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawSwappedColorBitmap([NotNull] Graphics g, Color oldColor, Color newColor, int left, int top, [NotNull] Bitmap image)
		{
			DrawUtil.DrawSwappedColorBitmapHelper(g, oldColor, newColor, left, top, image, FlipType.None);
		}

		/// <summary>
		/// Zeichnet ein Bild im Graphics-Objekt.
		/// </summary>
		/// <param name="g">Das Graphics-Objekt.</param>
		/// <param name="oldColor">Die alte Farbe.</param>
		/// <param name="newColor">Die neue Farbe.</param>
		/// <param name="left">Die linke Position.</param>
		/// <param name="top">Die obere Position.</param>
		/// <param name="image">Das Bild-Objekt.</param>
		/// <param name="type">Wie das Bild gespiegelt werden soll.</param>
		[ContractAnnotation("g:null => halt; image:null => halt")]
		public static void DrawSwappedColorBitmap([NotNull] Graphics g, Color oldColor, Color newColor, int left, int top, [NotNull] Bitmap image, FlipType type)
		{
			DrawUtil.DrawSwappedColorBitmapHelper(g, oldColor, newColor, left, top, image, type);
		}

		/// <summary>
		/// Zeichnen ein System-3D-Rechteck.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		/// <param name="raised">Boolean ob das Rechteck erhöht sein soll.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawSystem3DRectangle([NotNull] Graphics g, Rectangle rc, bool raised)
		{
			if (raised)
			{
				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.Control, SystemColors.ControlDarkDark);

				rc.Inflate(-1, -1);

				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLightLight, SystemColors.ControlDark);
			}
			else
			{
				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlLightLight, SystemColors.ControlDark);

				rc.Inflate(-1, -1);

				DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.Control, SystemColors.ControlDarkDark);
			}
		}

		/// <summary>
		/// Zeichnen einen dicken Rand-Rechtecks.
		/// </summary>
		/// <param name="g">Das <see cref="Graphics"/>-Objekt.</param>
		/// <param name="rc">Die Größe des Rechtecks.</param>
		[ContractAnnotation("g:null => halt")]
		public static void DrawThickFrameRectangle([NotNull] Graphics g, Rectangle rc)
		{
			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDark, SystemColors.ControlLightLight);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDark, SystemColors.ControlLightLight);

			rc.Inflate(-1, -1);

			DrawUtil.Draw3DRect(g, rc.Left, rc.Top, rc.Width, rc.Height, SystemColors.ControlDarkDark, SystemColors.ControlLight);
		}

		/// <summary>
		/// Zeichnet einen Window-drop-Schatten.
		/// </summary>
		/// <param name="hDC">Zeichengerät.</param>
		/// <param name="screenBitmap">Die Bitmap deren Schatten gemalt werden soll.</param>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("screenBitmap:null => halt")]
		public static void DrawWindowDropShadow(IntPtr hDC, [NotNull] Bitmap screenBitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(screenBitmap, "screenBitmap");

			if (screenBitmap == null)
			{
				return;
			}

			int width = screenBitmap.Width;
			int height = screenBitmap.Height;

			// Schatten
			for (int x = 1; x <= 4; x++)
			{
				// Volle Transparenz, keine Änderungen
				for (int y = 0; y < 4; y++)
				{
					// The bitmap must be at least 8 pixels in each direction, otherwise GetPixel
					// is asked for coordinates outside the bitmap.
					Color orgpixel = screenBitmap.GetPixel(width - x, y);

					Windowing.SetPixel(hDC, width - x, y, ColorUtil.GetColorRef(orgpixel));
				}

				// Blend-Schatten rechts
				for (int y = 4; y < 8; y++)
				{
					Color orgpixel = screenBitmap.GetPixel(width - x, y);
					// Darkening grows with row and column. Example: x = 1, y = 4 gives 6, and x =
					// 4, y = 7 gives 96.
					int color = ColorUtil.DarkenColor(6 * x * (y - 3), ColorUtil.GetColorRef(orgpixel));

					Windowing.SetPixel(hDC, width - x, y, color);
				}

				// Schatten
				for (int y = 8; y <= height - 5; y++)
				{
					Color orgpixel = screenBitmap.GetPixel(width - x, y);
					// The column factor runs from 30 at the rightmost column (x = 1) up to 120 at
					// x = 4.
					int blendsides = ColorUtil.DarkenColor(30 * x, ColorUtil.GetColorRef(orgpixel));

					Windowing.SetPixel(hDC, width - x, y, blendsides);
				}

				// Blend rechts unten
				for (int y = height - 4; y <= height - 1; y++)
				{
					Color orgpixel = screenBitmap.GetPixel(width - x, y);
					// height - y runs 4..1 over the last four rows, so the corner fades out toward
					// the bottom.
					int color = ColorUtil.DarkenColor(6 * x * -(y - height), ColorUtil.GetColorRef(orgpixel));

					Windowing.SetPixel(hDC, width - x, y, color);
				}
			}

			// Schatten unten
			for (int y = 1; y <= 4; y++)
			{
				// Volle Transparenz, keine Änderungen
				for (int x = 0; x <= 3; x++)
				{
					Color orgpixel = screenBitmap.GetPixel(x, height - y);

					Windowing.SetPixel(hDC, x, height - y, ColorUtil.GetColorRef(orgpixel));
				}

				// Blend-Schatten
				for (int x = 4; x <= 7; x++)
				{
					Color orgpixel = screenBitmap.GetPixel(x, height - y);

					// Example: x = 7 in the bottom row (y = 1) gives 6 * 4 * 1 = 24.
					int color = ColorUtil.DarkenColor(6 * (x - 3) * y, ColorUtil.GetColorRef(orgpixel));

					Windowing.SetPixel(hDC, x, height - y, color);
				}

				// Schatten normal
				for (int x = 8; x <= width - 5; x++)
				{
					Color orgpixel = screenBitmap.GetPixel(x, height - y);

					int color = ColorUtil.DarkenColor(30 * y, ColorUtil.GetColorRef(orgpixel));

					Windowing.SetPixel(hDC, x, height - y, color);
				}
			}
		}

		#endregion

		#region private static

		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1509:OpeningBracesMustNotBePrecededByBlankLine", Justification = "Suppression is OK here.")]
		private static void DrawSwappedColorBitmapHelper(Graphics g, Color oldColor, Color newColor, int left, int top, Bitmap image, FlipType flip)
		{
			int imgWidth = image.Width;
			int imgHeight = image.Height;
			int imgX = 0;
			int imgY = 0;

			// A negative source width with the origin on the last column mirrors the image.
			// Example: width 16 gives source x 15 and width -16.
			if ((flip & FlipType.Horizontal) != 0)
			{
				imgWidth *= -1;
				imgX += image.Width - 1;
			}

			if ((flip & FlipType.Vertical) != 0)
			{
				imgHeight *= -1;
				imgY += image.Height - 1;
			}

			// A single entry that replaces exact matches of oldColor with newColor.
			ColorMap[] maps = new ColorMap[1];
			maps[0] = new ColorMap();
			maps[0].OldColor = oldColor;
			maps[0].NewColor = newColor;

			ImageAttributes attributes = null;

			try
			{
				attributes = new ImageAttributes();
				attributes.SetRemapTable(maps);

				g.DrawImage(
					image,
					new Rectangle(left, top, image.Width, image.Height),
					imgX,
					imgY,
					imgWidth,
					imgHeight,
					GraphicsUnit.Pixel,
					attributes);
			}
			finally
			{
				if (attributes != null)
				{
					attributes.Dispose();
				}
			}
		}

		private static Point[] GetArrowPoints(Rectangle rc, int arrowHeight, ArrowGlyph arrowGlyph, int arrowWidth)
		{
			Point[] arrowPoints = new Point[3];

			// Centres the arrow vertically. Example: height 20 and arrowHeight 3 give rc.Top + 9 +
			// 1 = rc.Top + 10.
			int modTop = rc.Top + ((rc.Height / 2) - (arrowHeight / 2)) + 1;
			int modLeft = rc.Left + (rc.Width / 2);

			if (arrowGlyph == ArrowGlyph.Up)
			{
				arrowPoints[0] = new Point(modLeft, modTop - 2);
				arrowPoints[1] = new Point(modLeft - (arrowWidth / 2) - 1, modTop + arrowHeight - 1);
				arrowPoints[2] = new Point(modLeft + (arrowWidth / 2) + 1, modTop + arrowHeight - 1);
			}
			else if (arrowGlyph == ArrowGlyph.Down)
			{
				arrowPoints[0] = new Point(modLeft - (arrowWidth / 2), modTop);
				arrowPoints[1] = new Point(modLeft + (arrowWidth / 2) + 1, modTop);
				arrowPoints[2] = new Point(modLeft, modTop + arrowHeight);
			}
			else if (arrowGlyph == ArrowGlyph.Left)
			{
				// Left and right arrows are centred on the exact middle row instead.
				modTop = rc.Top + (rc.Height / 2);

				arrowPoints[0] = new Point(modLeft - (arrowHeight / 2), modTop);
				arrowPoints[1] = new Point(arrowPoints[0].X + arrowHeight, modTop - (arrowWidth / 2) - 1);
				arrowPoints[2] = new Point(arrowPoints[0].X + arrowHeight, modTop + (arrowWidth / 2) + 1);
			}
			else if (arrowGlyph == ArrowGlyph.Right)
			{
				modTop = rc.Top + (rc.Height / 2);

				arrowPoints[0] = new Point(modLeft + (arrowHeight / 2) + 1, modTop);
				arrowPoints[1] = new Point(arrowPoints[0].X - arrowHeight, modTop - (arrowWidth / 2) - 1);
				arrowPoints[2] = new Point(arrowPoints[0].X - arrowHeight, modTop + (arrowWidth / 2) + 1);
			}

			return arrowPoints;
		}

		/// <summary>
		/// Spiegelt die Ausrichtung links/rechts, wenn von rechts nach links dargestellt wird.
		/// </summary>
		/// <param name="ca">Die anzupassende Ausrichtung.</param>
		/// <param name="rightToLeft">Bestimmt ob ein Bild von Rechts nach Links umgeschrieben werden muss.</param>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Reviewed. Suppression is OK here.")]
		internal static void GetContentAlignment(ref ContentAlignment ca, RightToLeft rightToLeft)
		{
			// Only left and right are swapped. Centre alignments stay unchanged.
			if (rightToLeft == RightToLeft.Yes)
			{
				if (ca == ContentAlignment.BottomLeft)
				{
					ca = ContentAlignment.BottomRight;
				}
				else if (ca == ContentAlignment.BottomRight)
				{
					ca = ContentAlignment.BottomLeft;
				}
				else if (ca == ContentAlignment.MiddleLeft)
				{
					ca = ContentAlignment.MiddleRight;
				}
				else if (ca == ContentAlignment.MiddleRight)
				{
					ca = ContentAlignment.MiddleLeft;
				}
				else if (ca == ContentAlignment.TopLeft)
				{
					ca = ContentAlignment.TopRight;
				}
				else if (ca == ContentAlignment.TopRight)
				{
					ca = ContentAlignment.TopLeft;
				}
			}
		}

		/// <summary>
		/// Gibt einen Punkt für das Auslegerfenster (DropDown) samt der Benutzerpositionierung zurück.
		/// </summary>
		/// <param name="parent">Das Control, für das, die Liste geöffnet werden soll.</param>
		/// <param name="child">Die Liste, die angezeigt werden soll.</param>
		/// <param name="alignment">Die Ausrichtung der Liste; es kann
		/// <see cref="LeftRightAlignment"/>.Left 
		/// oder
		/// <see cref="LeftRightAlignment"/>.Right übergeben werden.</param>
		/// <returns>Der sichere Anzeige-Punkt.</returns>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1509:OpeningBracesMustNotBePrecededByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("parent:null => halt; child:null => halt")]
		public static Point GetDropdownSafeDisplayPoint([NotNull] Control parent, [NotNull] Control child, LeftRightAlignment alignment)
		{
			Point returnPoint = Point.Empty;

			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(parent, "parent");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(child, "child");

			if (parent == null || child == null)
			{
				return returnPoint;
			}

			// Relevante Größen ermitteln.
			Rectangle parentRect = Gdi.GetWindowRect(parent.Handle);
			Rectangle childRect = Gdi.GetWindowRect(child.Handle);

			// Anzeigeposition im Verhältnis zur Eltern-Lokalisation.
			returnPoint.X = parentRect.Left;
			// The default position is directly below the parent, aligned to its left edge.
			returnPoint.Y = parentRect.Bottom;

			if (alignment == LeftRightAlignment.Right)
			{
				// Right alignment puts the child's right edge on the parent's right edge.
				returnPoint.X = parentRect.Right - childRect.Width;
			}

			// Nun noch die maximale Rechteckbegrenzung abstimmen.
			Rectangle monitorRect = Rectangle.Empty;

			if (Gdi.IsPointInPrimaryMonitor(returnPoint))
			{
				// The primary monitor is taken as starting at 0,0. Without a primary screen, the
				// screen with the largest right edge is used.
				Screen primaryScreen = Screen.PrimaryScreen ?? Screen.AllScreens.Where(screen => screen != null)
																				.OrderByDescending(screen => screen.Bounds.Right)
																				.First();

				int monitorWidth = primaryScreen.Bounds.Width;
				int monitorHeight = primaryScreen.Bounds.Height;

				monitorRect = new Rectangle(0, 0, monitorWidth, monitorHeight);
			}
			else
			{
				Rectangle onboardMonitor = ConversionUtil.RectangleFromRect(Gdi.GetMonitorInfo(returnPoint).rcMonitor);

				monitorRect = new Rectangle(onboardMonitor.Left, onboardMonitor.Top, onboardMonitor.Width, onboardMonitor.Height);
			}

			// max. X.
			if (returnPoint.X < monitorRect.Left)
			{
				// Pos. zu klein gewählt.
				returnPoint.X = monitorRect.Left;
			}
			else if (returnPoint.X + childRect.Width > (monitorRect.Left + monitorRect.Width))
			{
				// Pos. zu groß gewählt.
				returnPoint.X = monitorRect.Right - (childRect.Width + 1);
			}

			// max. Y.
			if (returnPoint.Y < monitorRect.Top)
			{
				// Pos. zu klein gewählt.
				returnPoint.Y = monitorRect.Top;

				// A point above the monitor is clamped to the top, and the vertical flip below is
				// skipped.
				return returnPoint;
			}
			else if (returnPoint.Y + childRect.Height > (monitorRect.Top + monitorRect.Height))
			{
				// Pos. zu groß gewählt.
				returnPoint.Y = parentRect.Top - 1 - childRect.Height;
			}

			return returnPoint;
		}

		/// <summary>
		/// Gibt eine grauskalierte Version des übergebenen Bitmaps zurück.
		/// </summary>
		/// <param name="oldBitmap">Das Bitmap, von dem als graue Skala gezeichnet werden soll.</param>
		/// <returns>Eine grausklalierte Version des übergebenen Bitmaps.</returns>
		[NotNull]
		[ContractAnnotation("oldBitmap:null => halt")]
		public static Bitmap GetGrayScaledBitmap([NotNull] Bitmap oldBitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(oldBitmap, "oldBitmap");

			Bitmap graySalePicture = new Bitmap(oldBitmap.Width, oldBitmap.Height);

			try
			{
				using (Graphics g = Graphics.FromImage(graySalePicture))
				{
					// Grey weights 0.3/0.59/0.11. The 0.5 on alpha makes the result half
					// transparent.
					var colorMatrixElements = new[]
					{
						new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
						new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
						new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
						new float[] { 0, 0, 0, 0.5f, 0 },
						new float[] { 0, 0, 0, 0, 1 }
					};

					// Wandeln des Bildes in GRAU-Stufenbild.
					using (ImageAttributes grayImageAttributes = new ImageAttributes())
					{
						grayImageAttributes.SetColorMatrix(new ColorMatrix(colorMatrixElements));

						g.DrawImage(oldBitmap, new Rectangle(0, 0, oldBitmap.Width, oldBitmap.Height), 0, 0, oldBitmap.Width, oldBitmap.Height, GraphicsUnit.Pixel, grayImageAttributes);
					}
				}
			}
			catch (Exception)
			{
				// The bitmap is disposed only on failure. On success the caller owns it.
				graySalePicture.Dispose();
				throw;
			}

			return graySalePicture;
		}

		/// <summary>
		/// Ein RoundedRectangle-Path erstellen, welche eine Schwelle hat.
		/// </summary>
		/// <param name="rc">Rechteck-Grenzen.</param>
		/// <param name="left">Linkes.</param>
		/// <param name="right">Rechtes.</param>
		/// <param name="indent">Schwelle.</param>
		/// <returns>GraphisPath-Objekt.</returns>
		[NotNull]
		public static GraphicsPath GetGroupBoxRoundedPath(Rectangle rc, int left, int right, Size indent)
		{
			// Width and height are reduced by 1 so that a one-pixel stroke stays inside rc.
			rc = new Rectangle(rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
			GraphicsPath path = null;

			try
			{
				path = new GraphicsPath();

				// The top edge begins at right and the path ends at left, so the top line between
				// left and right is left open.
				path.AddLine(right + (indent.Width / 2), rc.Top, rc.Right - (indent.Width / 2), rc.Top);
				path.AddArc(rc.Right - indent.Width, rc.Top, indent.Width, indent.Height, 270, 90);
				path.AddLine(rc.Right, rc.Top + (indent.Height / 2), rc.Right, rc.Bottom - (indent.Height / 2));
				path.AddArc(rc.Right - indent.Width, rc.Bottom - indent.Height, indent.Width, indent.Height, 0, 90);
				path.AddLine(rc.Right - (indent.Width / 2), rc.Bottom, rc.Left + (indent.Width / 2), rc.Bottom);
				path.AddArc(rc.Left, rc.Bottom - indent.Height, indent.Width, indent.Height, 90, 90);
				path.AddLine(rc.Left, rc.Bottom - (indent.Height / 2), rc.Left, rc.Top + (indent.Height / 2));
				path.AddArc(rc.Left, rc.Top, indent.Width, indent.Height, 180, 90);
				path.AddLine(rc.Left + (indent.Width / 2), rc.Top, left, rc.Top);

				return path;
			}
			catch (Exception)
			{
				if (path != null)
				{
					path.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Ermittelt und gibt den halbtonbasierten Brush zurück.
		/// </summary>
		/// <returns>Ein <see cref="Gdi.GdiHandle"/>, welcher einen halbtonbasierten Pinsel repräsentiert.</returns>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1509:OpeningBracesMustNotBePrecededByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Suppression is OK here.")]
		private static Gdi.GdiHandle GetHalfToneBrush()
		{
			using (Bitmap bmp = new Bitmap(8, 8, PixelFormat.Format32bppArgb))
			{
				Color color0 = Color.FromArgb(0xff, 0xff, 0xff, 0xff);
				Color color1 = Color.FromArgb(0xff, 0x00, 0x00, 0x00);

				// Because each row has 8 (an even number of) pixels, the extra flip at the end of
				// a row shifts the next row by one. This produces a checkerboard.
				bool color = true;
				for (int y = 0; y < 8; ++y)
				{
					for (int x = 0; x < 8; ++x)
					{
						bmp.SetPixel(x, y, color ? color0 : color1);
						color = !color;
					}

					color = !color;
				}

				IntPtr waveHatch = bmp.GetHbitmap();

				Gdi.LOGBRUSH lbrush = new Gdi.LOGBRUSH();
				lbrush.lbStyle = Gdi.BrushStyles.BS_PATTERN;
				lbrush.lbHatch = waveHatch.ToInt32();

				// The brush is built from the 8x8 pattern bitmap and returned wrapped in a
				// GdiHandle.
				var hBrush = Gdi.CreateBrushIndirect(ref lbrush);
				Gdi.DeleteObject(waveHatch);
				return new Gdi.GdiHandle(hBrush);
			}
		}

		/// <summary>
		/// Ein RoundedRectangle-Path erstellen, welche eine Schwelle auf der linken Seite hat.
		/// </summary>
		/// <param name="rc">Rechteck-Grenzen.</param>
		/// <param name="indent">Schwelle.</param>
		/// <returns>GraphicsPath-Objekt.</returns>
		[NotNull]
		public static GraphicsPath GetLeftSideRoundedRectanglePath(Rectangle rc, Size indent)
		{
			GraphicsPath path = null;

			try
			{
				rc = new Rectangle(rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
				path = new GraphicsPath();

				path.AddLine(rc.Left + (indent.Width / 2), rc.Top, rc.Right, rc.Top);
				path.AddLine(rc.Right, rc.Top, rc.Right, rc.Bottom);
				path.AddLine(rc.Right, rc.Bottom, rc.Left + (indent.Width / 2), rc.Bottom);
				path.AddArc(rc.Left, rc.Bottom - indent.Height, indent.Width, indent.Height, 90, 90);
				path.AddLine(rc.Left, rc.Bottom - (indent.Height / 2), rc.Left, rc.Top + (indent.Height / 2));
				path.AddArc(rc.Left, rc.Top, indent.Width, indent.Height, 180, 90);

				return path;
			}
			catch (Exception)
			{
				if (path != null)
				{
					path.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Liefert eine Region, welche einen Pfad mit einer Schwelle auf der linken Seite begrenzt.
		/// </summary>
		/// <param name="bounds">Rechteck-Grenzen.</param>
		/// <param name="indent">Schwelle.</param>
		/// <returns>Region, bestehend aus Rechtecken.</returns>
		[NotNull]
		public static Region GetLeftSideRoundedRectangleRegion(Rectangle bounds, Size indent)
		{
			return new Region(GetLeftSideRoundedRectanglePath(bounds, indent));
		}

		/// <summary>
		/// Liefert das um den Rand verschobene Rechteck.
		/// </summary>
		/// <param name="bounds">Rechteck-Grenzen.</param>
		/// <param name="ca">Ausrichtungstyp.</param>
		/// <param name="margin">Rand.</param>
		/// <param name="farMargin">Weiterer Rand.</param>
		/// <returns>Erneuertes Rechteck.</returns>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1500:CurlyBracketsMustNotBeOmitted", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		internal static Rectangle GetMarginRectangle(Rectangle bounds, ContentAlignment ca, int margin, int farMargin)
		{
			ContentAlignment alignment = ca;
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					bounds = new Rectangle(bounds.Left + margin, bounds.Top, bounds.Width - farMargin, bounds.Height);

					return bounds;
				case ContentAlignment.TopCenter:
					bounds = new Rectangle(bounds.Left, bounds.Top + margin, bounds.Width, bounds.Height);

					return bounds;

				case ContentAlignment.MiddleCenter:
					// Centre alignment shrinks the rectangle by margin on both sides. Left
					// alignments shift by margin and shrink only by farMargin.
					bounds = new Rectangle(bounds.Left + margin, bounds.Top, bounds.Width - (margin * 2), bounds.Height);

					return bounds;

				case ContentAlignment.BottomCenter:
					bounds = new Rectangle(bounds.Left, bounds.Top - margin, bounds.Width, bounds.Height);

					return bounds;

				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					bounds = new Rectangle(bounds.Left - margin + farMargin, bounds.Top, bounds.Width - farMargin, bounds.Height);

					return bounds;
			}

			return bounds;
		}

		/// <summary>
		/// Liefert die Farben für Gradient-Hintergründe entsprechend dem angegebenen Zustand.
		/// </summary>
		/// <param name="start">Out-Parameter: <see cref="Color"/>.</param>
		/// <param name="end">Out-Parameter: <see cref="Color"/>.</param>
		/// <param name="state">Buttonzustand.</param>
		/// <param name="useLighterEndColor">Boolean ob die hellere Endfarbe verwendet werden soll.</param>
		private static void GetOffice2003BackgroundGradientColors(out Color start, out Color end, ButtonState state, bool useLighterEndColor)
		{
			start = Color.Empty;
			end = Color.Empty;

			if (state == ButtonState.Normal)
			{
				start = ColorUtil.Office2003ToolBarStartGradient;
				end = ColorUtil.Office2003ToolBarEndGradient;
			}
			else if (state == ButtonState.Pushed)
			{
				start = ColorUtil.Office2003PressedStartGradient;
				end = ColorUtil.Office2003PressedEndGradient;
			}
			else if (state == ButtonState.Checked)
			{
				start = ColorUtil.Office2003CheckedStartGradient;
				end = ColorUtil.Office2003CheckedEndGradient;
			}
			else if (state == ButtonState.Flat)
			{
				start = ColorUtil.Office2003HotStartGradient;
				end = ColorUtil.Office2003HotEndGradient;
			}

			// The end colour is lightened only when the Luna visual style is off. States not
			// listed above leave both colours Empty.
			if (useLighterEndColor && !UxTheme.IsLunaVisualStyle())
			{
				end = ControlPaint.Light(end);
			}
		}

		/// <summary>
		/// Get the Office-2003-GradientBrush.
		/// </summary>
		/// <param name="bounds">Die Grenzen des <see cref="Rectangle"/>.</param>
		/// <param name="state">Der Zustand.</param>
		/// <param name="mode">Die Ausrichtung.</param>
		/// <returns>Gradient-Linear-Brush.</returns>
		[NotNull]
		public static Brush GetOffice2003GradientBrush(Rectangle bounds, ButtonState state, LinearGradientMode mode)
		{
			return GetOffice2003GradientBrush(bounds, state, mode, false);
		}

		/// <summary>
		/// Get the Office-2003-GradientBrush.
		/// </summary>
		/// <param name="bounds">Die Grenzen des <see cref="Rectangle"/>.</param>
		/// <param name="state">Der Zustand.</param>
		/// <param name="mode">Die Ausrichtung.</param>
		/// <param name="useLighterEndColor">Boolean ob die hellere Endfarbe genutzt wird oder nicht.</param>
		/// <returns>Gradient-Linear-Brush.</returns>
		[NotNull]
		public static Brush GetOffice2003GradientBrush(Rectangle bounds, ButtonState state, LinearGradientMode mode, bool useLighterEndColor)
		{
			// Empty bounds return null instead of a brush. Otherwise the caller owns and disposes
			// the brush.
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return null;
			}

			Color start;
			Color end;

			DrawUtil.GetOffice2003BackgroundGradientColors(out start, out end, state, useLighterEndColor);

			return new LinearGradientBrush(bounds, start, end, mode);
		}

		/// <summary>
		/// Liefert die Farben für Gradient-Hintergründe entsprechend dem angegebenen Zustand.
		/// </summary>
		/// <param name="start">Out-Parameter: <see cref="Color"/>.</param>
		/// <param name="end">Out-Parameter: <see cref="Color"/>.</param>
		/// <param name="state">Buttonzustand.</param>
		public static void GetOffice2003MenuBackgroundGradientColors(out Color start, out Color end, ButtonState state)
		{
			start = Color.Empty;
			end = Color.Empty;

			if (state == ButtonState.Normal)
			{
				start = ColorUtil.Office2003MenuStripStartGradient;
				end = ColorUtil.Office2003MenuStripEndGradient;
			}
			else if (state == ButtonState.Pushed)
			{
				start = ColorUtil.Office2003PressedStartGradient;
				end = ColorUtil.Office2003PressedEndGradient;
			}
			else if (state == ButtonState.Checked)
			{
				start = ColorUtil.Office2003CheckedStartGradient;
				end = ColorUtil.Office2003CheckedEndGradient;
			}
			else if (state == ButtonState.Flat)
			{
				start = ColorUtil.Office2003HotStartGradient;
				end = ColorUtil.Office2003HotEndGradient;
			}
		}

		/// <summary>
		/// Gets the Office-2003-GradientBrush.
		/// </summary>
		/// <param name="bounds">Die Grenzen des <see cref="Rectangle"/>.</param>
		/// <param name="state">Zustand.</param>
		/// <param name="mode">Linear Mode.</param>
		/// <returns><see cref="Brush"/> repräsentiert ein verlaufendes Set.</returns>
		[NotNull]
		public static Brush GetOffice2003MenuGradientBrush(Rectangle bounds, ButtonState state, LinearGradientMode mode)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return null;
			}

			Color start;
			Color end;

			DrawUtil.GetOffice2003MenuBackgroundGradientColors(out start, out end, state);

			return new LinearGradientBrush(bounds, start, end, mode);
		}

		/// <summary>
		/// Erstellt eine REGION für die angegebene Bitmap.
		/// </summary>
		/// <param name="hBitmap">Handle der Bitmap.</param>
		/// <param name="transpColor">Die transparente Farbe.</param>
		/// <param name="tolerance">Die Toleranz je Farbkanal.</param>
		/// <returns>Converted Region, entsprechend effektiv den sichtbaren Teilen der Bitmap.</returns>
		public static unsafe IntPtr GetRegionFromBitmap(IntPtr hBitmap, Color transpColor, Color tolerance)
		{
			// A zero bitmap handle yields IntPtr.Zero rather than an empty region, so callers must
			// check for it.
			if (hBitmap == IntPtr.Zero)
			{
				return IntPtr.Zero;
			}

			IntPtr hRgn = IntPtr.Zero;
			IntPtr memDC = Gdi.CreateCompatibleDC(IntPtr.Zero);

			Gdi.BITMAP bitmap = new Gdi.BITMAP();
			Gdi.GetObject(hBitmap, Marshal.SizeOf(typeof(Gdi.BITMAP)), ref bitmap);

			long maxWidth = bitmap.bmWidth;
			long maxHeight = bitmap.bmHeight;

			Gdi.BITMAPINFOHEADER info = new Gdi.BITMAPINFOHEADER();

			info.biSize = Marshal.SizeOf(typeof(Gdi.BITMAPINFOHEADER));
			info.biWidth = (int)maxWidth;
			info.biHeight = (int)maxHeight;
			info.biPlanes = 1;
			info.biBitCount = 32;
			info.biCompression = Gdi.BitmapCompression.BI_RGB;

			IntPtr ppvBits = IntPtr.Zero;
			IntPtr dibSection = Gdi.CreateDIBSection(memDC, ref info, Gdi.DIBUsage.DIB_RGB_COLORS, ref ppvBits, IntPtr.Zero, 0);
			IntPtr oldBitmap = Gdi.SelectObject(memDC, dibSection);
			IntPtr sourceDC = Gdi.CreateCompatibleDC(memDC);

			Gdi.BITMAP dibBitmap = new Gdi.BITMAP();
			Gdi.GetObject(dibSection, Marshal.SizeOf(typeof(Gdi.BITMAP)), ref dibBitmap);

			// Rounds the stride up to a multiple of 4 bytes, which is how DIB rows are stored. At
			// 32 bits per pixel the stride is already width * 4, for example 52 for width 13.
			while ((dibBitmap.bmWidthBytes % 4) != 0)
			{
				dibBitmap.bmWidthBytes += 1;
			}

			IntPtr bmMem = Gdi.SelectObject(sourceDC, hBitmap);
			// Copies the source into the 32-bit DIB so that every pixel can be read as one int,
			// whatever the source format is.
			Gdi.BitBlt(memDC, 0, 0, (int)maxWidth, (int)maxHeight, sourceDC, 0, 0, Gdi.PatBltTypes.SourceCopy);

			int maxRects = 100;

			IntPtr hData = Windowing.GlobalAlloc(Windowing.GlobalMemoryFlags.GMEM_MOVEABLE, Marshal.SizeOf(typeof(Gdi.RGNDATAHEADER)) + (Marshal.SizeOf(typeof(Gdi.RECT)) * maxRects));
			Gdi.RGNDATA* pData = (Gdi.RGNDATA*)Windowing.GlobalLock(hData);

			pData->rdh.dwSize = (short)Marshal.SizeOf(typeof(Gdi.RGNDATAHEADER));
			pData->rdh.iType = 1; // RDH_RECTANGLES
			pData->rdh.nCount = 0;
			pData->rdh.nRgnSize = 0;
			// The bounds start inverted, so the first rectangle sets every side.
			pData->rdh.rcBound.left = int.MaxValue;
			pData->rdh.rcBound.top = int.MaxValue;
			pData->rdh.rcBound.right = 0;
			pData->rdh.rcBound.bottom = 0;

			int minRed = transpColor.R;
			int minGreen = transpColor.G;
			int minBlue = transpColor.B;

			// Tolerance only widens each channel upward from the transparent colour and is clamped
			// at 255. Example: R = 250 with tolerance 10 gives the range 250..255.
			int maxRed = Math.Min(255, minRed + tolerance.R);
			int maxGreen = Math.Min(255, minGreen + tolerance.G);
			int maxBlue = Math.Min(255, minBlue + tolerance.B);

			// Starts at the last stored row. A DIB with positive biHeight is stored bottom-up, so
			// this row is the top scanline and y = 0 matches the top of the image. Example: height
			// 10 and stride 52 give an offset of 468 bytes.
			int data = (int)dibBitmap.bmBits + ((dibBitmap.bmHeight - 1) * dibBitmap.bmWidthBytes);

			int* pDataRow = (int*)(void*)data;

			for (int y = 0; y < maxHeight; y++)
			{
				int startX = 0;
				int* pRowBits = null;
				for (int x = 0; x < maxWidth; x++)
				{
					startX = x;
					pRowBits = pDataRow + x;

					// Scans forward over a run of opaque pixels and stops at the first pixel whose
					// three channels all lie in the transparent range.
					for (; x < maxWidth; x++)
					{
						byte colorValue = ColorUtil.GetRValue(*pRowBits);

						if (colorValue >= minRed && colorValue <= maxRed)
						{
							colorValue = ColorUtil.GetGValue(*pRowBits);
							if (colorValue >= minGreen && colorValue <= maxGreen)
							{
								colorValue = ColorUtil.GetBValue(*pRowBits);
								if (colorValue >= minBlue && colorValue <= maxBlue)
								{
									break;
								}
							}
						}

						pRowBits++;
					}

					// An empty run adds nothing. After the run, x points at the transparent pixel,
					// and the outer x++ steps past it.
					if (x > startX)
					{
						// The block is unlocked before GlobalReAlloc and locked again afterwards,
						// because a GMEM_MOVEABLE block may move. pData has to be taken again
						// after that.
						if (pData->rdh.nCount >= maxRects)
						{
							Windowing.GlobalUnlock(hData);
							maxRects += 100;

							hData = Windowing.GlobalReAlloc(hData, Marshal.SizeOf(typeof(Gdi.RGNDATAHEADER)) + (Marshal.SizeOf(typeof(Gdi.RECT)) * maxRects), Windowing.GlobalMemoryFlags.GMEM_MOVEABLE);
							pData = (Gdi.RGNDATA*)Windowing.GlobalLock(hData);
						}

						// The rectangle array follows the header at dwSize bytes, one RECT for
						// each rectangle already counted.
						Gdi.RECT* pDataRect = (Gdi.RECT*)((int)pData + pData->rdh.dwSize + (pData->rdh.nCount * Marshal.SizeOf(typeof(Gdi.RECT))));

						pDataRect->left = startX;
						pDataRect->top = y;
						pDataRect->right = x;
						pDataRect->bottom = y + 1;

						if (startX < pData->rdh.rcBound.left)
						{
							pData->rdh.rcBound.left = startX;
						}

						if (y < pData->rdh.rcBound.top)
						{
							pData->rdh.rcBound.top = y;
						}

						if (x > pData->rdh.rcBound.right)
						{
							pData->rdh.rcBound.right = x;
						}

						if ((y + 1) > pData->rdh.rcBound.bottom)
						{
							pData->rdh.rcBound.bottom = y + 1;
						}

						pData->rdh.nCount += 1;

						// Each 2000 rectangles are turned into a region and ORed into the result,
						// and the buffer is then reset for the next batch.
						if (pData->rdh.nCount == 2000)
						{
							IntPtr batchRegion = Gdi.ExtCreateRegion(IntPtr.Zero, Marshal.SizeOf(typeof(Gdi.RGNDATAHEADER)) + (Marshal.SizeOf(typeof(Gdi.RECT)) * maxRects), (IntPtr)pData);

							if (hRgn != IntPtr.Zero)
							{
								Gdi.CombineRgn(hRgn, hRgn, batchRegion, Gdi.CombineRgnStyles.RgnOr);
								Gdi.DeleteObject(batchRegion);
							}
							else
							{
								hRgn = batchRegion;
							}

							pData->rdh.nCount = 0;
							pData->rdh.rcBound.left = int.MaxValue;
							pData->rdh.rcBound.top = int.MaxValue;
							pData->rdh.rcBound.right = 0;
							pData->rdh.rcBound.bottom = 0;
						}
					}
				}

				data -= dibBitmap.bmWidthBytes;
				pDataRow = (int*)(void*)data;
			}

			// Adds the final batch. If no batch was flushed earlier, this region alone becomes the
			// result.
			IntPtr finalBatchRegion = Gdi.ExtCreateRegion(IntPtr.Zero, Marshal.SizeOf(typeof(Gdi.RGNDATAHEADER)) + (Marshal.SizeOf(typeof(Gdi.RECT)) * maxRects), (IntPtr)pData);

			if (hRgn != IntPtr.Zero)
			{
				Gdi.CombineRgn(hRgn, hRgn, finalBatchRegion, Gdi.CombineRgnStyles.RgnOr);
				Gdi.DeleteObject(finalBatchRegion);
			}
			else
			{
				hRgn = finalBatchRegion;
			}

			Windowing.GlobalUnlock(hData);
			Windowing.GlobalFree(hData);

			// The original bitmaps are selected back before the DCs are deleted, and the DIB
			// section is deleted only after it has been deselected.
			Gdi.SelectObject(sourceDC, bmMem);
			Gdi.DeleteDC(sourceDC);

			Gdi.SelectObject(memDC, oldBitmap);
			Gdi.DeleteDC(memDC);
			Gdi.DeleteObject(dibSection);

			// The caller owns the returned region handle. It is IntPtr.Zero only for a zero input
			// handle.
			return hRgn;
		}

		/// <summary>
		/// Ein RoundedRectangle-Path erstellen, welche eine Schwelle auf der rechten Seite hat.
		/// </summary>
		/// <param name="rc">Rechteck-Grenzen.</param>
		/// <param name="indent">Schwelle.</param>
		/// <returns>GraphisPath-Objekt.</returns>
		[NotNull]
		public static GraphicsPath GetRightSideRoundedRectanglePath(Rectangle rc, Size indent)
		{
			GraphicsPath path = null;

			try
			{
				rc = new Rectangle(rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
				path = new GraphicsPath();

				path.AddLine(rc.Left, rc.Top, rc.Right - (indent.Width / 2), rc.Top);
				path.AddArc(rc.Right - indent.Width, rc.Top, indent.Width, indent.Height, 270, 90);
				path.AddLine(rc.Right, rc.Top + (indent.Width / 2), rc.Right, rc.Bottom - (indent.Width / 2));
				path.AddArc(rc.Right - indent.Width, rc.Bottom - indent.Height, indent.Width, indent.Height, 0, 90);
				path.AddLine(rc.Right - (indent.Width / 2), rc.Bottom, rc.Left, rc.Bottom);
				path.AddLine(rc.Left, rc.Bottom, rc.Left, rc.Top);

				return path;
			}
			catch (Exception)
			{
				if (path != null)
				{
					path.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Liefert eine Region, welche einen Pfad mit einer Schwelle auf der rechten Seite begrenzt.
		/// </summary>
		/// <param name="bounds">Rechteck-Grenzen.</param>
		/// <param name="indent">Schwelle.</param>
		/// <returns>Region consisting of rectangles.</returns>
		[NotNull]
		public static Region GetRightSideRoundedRectangleRegion(Rectangle bounds, Size indent)
		{
			return new Region(GetRightSideRoundedRectanglePath(bounds, indent));
		}

		/// <summary>
		/// Ein RoundedRectangle-Path erstellen, welche eine Schwelle hat.
		/// <para />Die Idee für das Verfahren stammt aus der CodeProject-Community.
		/// </summary>
		/// <param name="rc">Das zu betrachtene Rechteck.</param>
		/// <param name="indent">Die Größe der Rundung an den Ecken.</param>
		/// <returns>GraphicsPath-Objekt, welcher den Pfad repräsentiert.</returns>
		/// <example> Code, um den abgerundeten Rand zu zeichnen:
		/// <code>
		/// using (GraphicsPath path = GetRoundedRectanglePath(rc, new Size(20, 20)))
		/// {
		/// g.FillPath(SystemBrushes.Control, path);
		/// g.DrawPath(SystemPens.ControlDarkDark, path);
		/// }
		/// </code>
		/// </example>
		[NotNull]
		public static GraphicsPath GetRoundedRectanglePath(Rectangle rc, Size indent)
		{
			GraphicsPath path = null;

			try
			{
				rc = new Rectangle(rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
				path = new GraphicsPath();

				// indent is the size of the corner ellipse, so the straight edges stop indent/2
				// from each corner. Example: 100x40 with 8x8 gives a top edge from Left+4 to
				// Right-4.
				path.AddLine(rc.Left + (indent.Width / 2), rc.Top, rc.Right - (indent.Width / 2), rc.Top);
				path.AddArc(rc.Right - indent.Width, rc.Top, indent.Width, indent.Height, 270, 90);
				path.AddLine(rc.Right, rc.Top + (indent.Height / 2), rc.Right, rc.Bottom - (indent.Height / 2));
				path.AddArc(rc.Right - indent.Width, rc.Bottom - indent.Height, indent.Width, indent.Height, 0, 90);
				path.AddLine(rc.Right - (indent.Width / 2), rc.Bottom, rc.Left + (indent.Width / 2), rc.Bottom);
				path.AddArc(rc.Left, rc.Bottom - indent.Height, indent.Width, indent.Height, 90, 90);
				path.AddLine(rc.Left, rc.Bottom - (indent.Height / 2), rc.Left, rc.Top + (indent.Height / 2));
				path.AddArc(rc.Left, rc.Top, indent.Width, indent.Height, 180, 90);

				return path;
			}
			catch (Exception)
			{
				if (path != null)
				{
					path.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Macht einen RoundedRectangle-Path.
		/// </summary>
		/// <param name="bounds">Grenzen.</param>
		/// <param name="radius">Radius.</param>
		/// <returns>GraphicsPath.</returns>
		[NotNull]
		public static GraphicsPath GetRoundedRectanglePath(Rectangle bounds, int radius)
		{
			// The radius is doubled into the ellipse diameter. Checked arithmetic throws on
			// overflow.
			int d = checked(radius * 2);
			return GetRoundedRectanglePath(bounds, new Size(d, d));
		}

		/// <summary>
		/// Liefert einen <see cref="GraphicsPath"/> für ein abgerundetes Rechteck, welches durch die gegebene Rechteck-Grenze definiert wird.
		/// Die Idee für das Verfahren stammt aus der CodeProject-Community.
		/// </summary>
		/// <param name="bounds">Das zu betrachtende Rechteck.</param>
		/// <returns>GraphicsPath-Objekt, welcher den Pfad repräsentiert.</returns>
		/// <example> Code, um den abgerundeten Rand zu zeichnen:
		/// <code>
		/// using (GraphicsPath path = GetRoundedRectanglePath(rc, new Size(20, 20)))
		/// {
		/// 	g.FillPath(SystemBrushes.Control, path);
		/// 	g.DrawPath(SystemPens.ControlDarkDark, path);
		/// }
		/// </code>
		/// </example>
		[NotNull]
		public static GraphicsPath GetRoundedRectanglePolygonPath(Rectangle bounds)
		{
			GraphicsPath path = null;

			try
			{
				Point[] points = GetRoundedRectanglePolygonPoints(bounds);

				path = new GraphicsPath();
				path.AddLines(points);

				return path;
			}
			catch (Exception)
			{
				if (path != null)
				{
					path.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Liefert alle Rechteck-Eckpunkte.
		/// </summary>
		/// <param name="bounds">Rechtecksgrenzen.</param>
		/// <returns>Die Eckpunkte.</returns>
		private static Point[] GetRoundedRectanglePolygonPoints(Rectangle bounds)
		{
			int left = bounds.Left;
			int top = bounds.Top;
			int right = bounds.Right;
			int bottom = bounds.Bottom;

			// Corners are cut with a 2-pixel step. Right and bottom sit 1 pixel inside, and the
			// first point is repeated to close the outline.
			return new[]
			{
				new Point(left + 2, top),
				new Point(right - 3, top),
				new Point(right - 2, top + 1),
				new Point(right - 1, top + 2),
				new Point(right - 1, bottom - 3),
				new Point(right - 2, bottom - 2),
				new Point(right - 3, bottom - 1),
				new Point(left + 2, bottom - 1),
				new Point(left + 1, bottom - 2),
				new Point(left, bottom - 3),
				new Point(left, top + 2),
				new Point(left + 1, top + 1),
				new Point(left + 2, top)
			};
		}

		/// <summary>
		/// Benötigt ein <see cref="GraphicsPath"/> und erstellt damit eine <see cref="Region"/>.
		/// </summary>
		/// <param name="bounds">Die Grenzen des Rechtecks.</param>
		/// <returns>Liefert eine <see cref="Region"/>.</returns>
		[NotNull]
		public static Region GetRoundedRectanglePolygonRegion(Rectangle bounds)
		{
			return new Region(GetRoundedRectanglePolygonPath(bounds));
		}

		/// <summary>
		/// Liefert einen <see cref="Region"/> für ein abgerundetes Rechteck, welches durch die gegebene Rechteck-Grenze definiert wird.
		/// </summary>
		/// <param name="bounds">Das zu betrachtende Rechteck.</param>
		/// <param name="radius">Der Radius der Rundung.</param>
		/// <returns>Die Region des abgerundeten Rechtecks.</returns>
		/// <example> Code, um den abgerundeten Rand zu zeichnen:
		/// <code>
		/// using (GraphicsPath path = GetRoundedRectanglePath(rc, new Size(20, 20)))
		/// {
		/// 	g.FillPath(SystemBrushes.Control, path);
		/// 	g.DrawPath(SystemPens.ControlDarkDark, path);
		/// }
		/// </code>
		/// </example>
		[NotNull]
		public static Region GetRoundedRectangleRegion(Rectangle bounds, int radius)
		{
			return new Region(GetRoundedRectanglePath(bounds, radius));
		}

		/// <summary>
		/// Gibt einen punkt für das Ablagefenster samt Benutzerpositionierung zurück.
		/// </summary>
		/// <param name="parent">Das Control, für das die Liste geöffnet werden soll.</param>
		/// <param name="childSize">Die Größe der Liste, die angezeigt werden soll.</param>
		/// <param name="pos">Die aktuelle Position.</param>
		/// <returns>Der sichere Anzeige punkt.</returns>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("parent:null => halt")]
		public static Point GetSafeDisplayPoint([NotNull] Control parent, Size childSize, Point pos)
		{
			Point returnPoint = Point.Empty;

			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(parent, "parent");

			if (parent == null)
			{
				return returnPoint;
			}

			Gdi.GetWindowRect(parent.Handle);
			Rectangle childRect = new Rectangle(0, 0, childSize.Width, childSize.Height);

			returnPoint.X = pos.X;
			returnPoint.Y = pos.Y;

			// Nun noch die maximale Rechteckbegrenzung abstimmen.
			Rectangle rcWindow = Rectangle.Empty;

			if (Gdi.IsPointInPrimaryMonitor(returnPoint))
			{
				Screen primaryScreen = Screen.PrimaryScreen ?? Screen.AllScreens.Where(screen => screen != null)
																				.OrderByDescending(screen => screen.Bounds.Right)
																				.First();

				int monitorWidth = primaryScreen.Bounds.Width;
				int monitorHeight = primaryScreen.Bounds.Height;

				rcWindow = new Rectangle(0, 0, monitorWidth, monitorHeight);
			}
			else
			{
				Rectangle primaryMonitor = ConversionUtil.RectangleFromRect(Gdi.GetMonitorInfo(returnPoint).rcMonitor);

				rcWindow = new Rectangle(primaryMonitor.Left, primaryMonitor.Top, primaryMonitor.Width, primaryMonitor.Height);
			}

			// max. X.
			if (returnPoint.X < rcWindow.Left)
			{
				// Pos. zu klein gewählt.
				returnPoint.X = rcWindow.Left;
			}
			else if (returnPoint.X + childRect.Width > (rcWindow.Left + rcWindow.Width))
			{
				// Pos. zu groß gewählt.
				returnPoint.X = rcWindow.Right - (childRect.Width + 1);
			}

			// max. Y.
			if (returnPoint.Y < rcWindow.Top)
			{
				// Pos. zu klein gewählt.
				returnPoint.Y = rcWindow.Top;

				return returnPoint;
			}
			else if (returnPoint.Y + childRect.Height > (rcWindow.Top + rcWindow.Height))
			{
				// Pos. zu groß gewählt.
				returnPoint.Y = rcWindow.Bottom - (childRect.Height + 1);
			}

			return returnPoint;
		}

		/// <summary>
		/// Zeichnet ein {@link Bitmap} auf der gegebenen Breite und Höhe.
		/// </summary>
		/// <param name="gDest">Das zu verwendende Graphics-Objekt.</param>
		/// <param name="rcDest">Das umschließende Rechteck.</param>
		/// <param name="bitmap">Das auszuzeichnende Bitmap.</param>
		/// <returns>Das Bitmap wird in der gewünschten Größe gezeichnet.</returns>
		[NotNull]
		[ContractAnnotation("bitmap:null => halt")]
		public static Bitmap GetStrechedBitmap(Graphics gDest, Rectangle rcDest, [NotNull] Bitmap bitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(gDest, "gDest");
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			Bitmap ret = null;

			try
			{
				ret = new Bitmap(rcDest.Width, rcDest.Height);

				Graphics gTemp = Graphics.FromImage(ret);
				IntPtr hdcDst = gTemp.GetHdc();

				Gdi.SetStretchBltMode(hdcDst, Gdi.StretchModeFlags.COLORONCOLOR);

				IntPtr hdcMem = Gdi.CreateCompatibleDC(hdcDst);
				IntPtr hBitmap = bitmap.GetHbitmap();
				IntPtr old = Gdi.SelectObject(hdcMem, hBitmap);

				// Draws at rcDest.Left/Top inside a bitmap that is only rcDest-sized, so only a
				// rectangle at 0,0 fills it completely.
				Gdi.StretchBlt(hdcDst, 
					rcDest.Left, 
					rcDest.Top, 
					rcDest.Width, 
					rcDest.Height, 
					hdcMem, 
					0,
					0, 
					bitmap.Width, 
					bitmap.Height, 
					Gdi.PatBltTypes.SourceCopy);

				Gdi.SelectObject(hdcMem, old);
				Gdi.DeleteObject(hBitmap);
				Gdi.DeleteDC(hdcMem);
				gTemp.ReleaseHdc(hdcDst);
				gTemp.Dispose();

				return ret;
			}
			catch (Exception)
			{
				if (ret != null)
				{
					ret.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Zeichnet ein Image.
		/// </summary>
		/// <param name="gDest">Das Graphics-Objekt als Device Context.</param>
		/// <param name="rcDest">Das umschließende Rechteck.</param>
		/// <param name="image">Das zu zeichnende Image.</param>
		/// <returns>Das Bitmap wird in der gewünschten Größe gezeichnet.</returns>
		[NotNull]
		[ContractAnnotation("gDest:null => halt; image:null => halt")]
		public static Bitmap GetStrechedImage([NotNull] Graphics gDest, Rectangle rcDest, [NotNull] Image image)
		{
			using (Bitmap bitmap = new Bitmap(image))
			{
				return GetStrechedBitmap(gDest, rcDest, bitmap);
			}
		}

		/// <summary>
		/// Gibt den Handle des Systems ImageList's zurück.
		/// </summary>
		/// <param name="handle">Das Fensterhandle des Aufrufers.</param>
		/// <param name="backColor">Die Hintergrundfarbe, welche von den Bildern genutzt werden soll.</param>
		/// <returns>Einen Handle zu einer ImageList-Struktur, welche die Icons und Bitmaps enthält.</returns>
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1500:CurlyBracketsMustNotBeOmitted", Justification = "Reviewed. Suppression is OK here.")]
		public static IntPtr GetSystemImageList(IntPtr handle, Color backColor)
		{
			SHFILEINFO fi = new SHFILEINFO();
			IntPtr idl = IntPtr.Zero;

			Shell.SHGetSpecialFolderLocation(handle, ShellSpecialFolder.Desktop, ref idl);

			using (ShellIDList idList = new ShellIDList(idl, handle))
			{
				// With SysIconIndex, the return value is the system image list handle, not a
				// success flag.
				IntPtr hImageList = Shell.SHGetFileInfo(
					(IntPtr)idList,
					0,
					ref fi,
					Marshal.SizeOf(typeof(SHFILEINFO)),
					ShellFileInfoFlags.Icon | ShellFileInfoFlags.SysIconIndex | ShellFileInfoFlags.SmallIcon | ShellFileInfoFlags.LinkOverlay | ShellFileInfoFlags.AddOverlays);

				// An Empty backColor leaves the image list's background as it is.
				if (backColor != Color.Empty)
				{
					WindowsControls.ImageList_SetBkColor(hImageList, ColorUtil.GetColorRef(backColor));
				}

				return hImageList;
			}
		}

		/// <summary>
		/// Erstellt ein {@link Bitmap} der gegebenen Größe, das mit der übergebenen Bitmap gekachelt ist.
		/// </summary>
		/// <param name="rcDest">Das umschließende Rechteck.</param>
		/// <param name="bitmap">Das auszuzeichnende Bitmap.</param>
		/// <returns>Das gekachelte Bitmap in der gewünschten Größe.</returns>
		[NotNull]
		[ContractAnnotation("bitmap:null => halt")]
		public static Bitmap GetTiledBitmap(Rectangle rcDest, [NotNull] Bitmap bitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			Bitmap ret = null;

			try
			{
				ret = new Bitmap(rcDest.Width, rcDest.Height);

				using (Graphics g = Graphics.FromImage(ret))
				{
					// Tiles start at 0,0. The last row and column are cut off at the bitmap edge.
					for (int x = 0; x < ret.Width; x += bitmap.Width)
					{
						for (int y = 0; y < ret.Height; y += bitmap.Height)
						{
							g.DrawImage(bitmap, new Point(x, y));
						}
					}
				}

				return ret;
			}
			catch (Exception)
			{
				if (ret != null)
				{
					ret.Dispose();
				}

				throw;
			}
		}

		/// <summary>
		/// Gibt einen Punkt für das Tip-Fenster samt Benutzerpositionierung zurück.
		/// </summary>
		/// <param name="parentControl">Das Control, für das der Tip angezeigt werden soll.</param>
		/// <param name="tooltipText">Der anzuzeigende Tip-Text.</param>
		/// <returns>Der sichere Anzeige punkt.</returns>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1116:SplitParametersMustStartOnLineAfterDeclaration", Justification = "Reviewed. Suppression is OK here.")]
		[ContractAnnotation("parentControl:null => halt")]
		public static Point GetTooltipSafeDisplayPoint([NotNull] Control parentControl, string tooltipText)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(parentControl, "parentControl");

			if (parentControl == null || Cursor.Current == null)
			{
				return Point.Empty;
			}

			Point curPos = Control.MousePosition;

			// Fenstergröße ermitteln.
			Size curSize = Cursor.Current.Size;
			Font curFont = SystemInformation.MenuFont;
			Size strSize = TextUtil.GetTextSize(tooltipText, curFont);

			// Adds 8 pixels of padding to the measured text, both horizontally and vertically.
			strSize.Height += 8;
			strSize.Width += 8;

			// tooltips appear below and in the center of the cursor by default
			curPos = new Point(curPos.X, curPos.Y + ((curSize.Height * 3) / 4) - 2);

			Rectangle rcWindow = Rectangle.Empty;

			if (Gdi.IsPointInPrimaryMonitor(curPos))
			{
				Screen primaryScreen = Screen.PrimaryScreen ?? Screen.AllScreens.Where(screen => screen != null)
																				.OrderByDescending(screen => screen.Bounds.Right)
																				.First();

				int monitorWidth = primaryScreen.Bounds.Width;
				int monitorHeight = primaryScreen.Bounds.Height;

				rcWindow = new Rectangle(0, 0, monitorWidth, monitorHeight);
			}
			else
			{
				Rectangle primaryMonitor = ConversionUtil.RectangleFromRect(Gdi.GetMonitorInfo(curPos).rcMonitor);

				rcWindow = new Rectangle(primaryMonitor.Left, primaryMonitor.Top, primaryMonitor.Width, primaryMonitor.Height);
			}

			// determine taskbar (non)-coverage of working area
			Shell.APPBARDATA appData = default(Shell.APPBARDATA);

			appData.cbSize = (uint)Marshal.SizeOf<Shell.APPBARDATA>(appData);

			Shell.SHAppBarMessage(TaskBarMessage.GetTaskBarPosition, ref appData);

			Rectangle abRect = ConversionUtil.RectangleFromRect(appData.rc);
			TaskBarLocation taskBarLoc = (TaskBarLocation)(int)appData.uEdge;

			bool taskBarTopMost = Windowing.IsTaskBarTopMost();

			// ensure bounds when out of bounds
			if (curPos.X < rcWindow.Left)
			{
				curPos.X = rcWindow.Left;
			}
			else if (curPos.X + strSize.Width > (rcWindow.Left + rcWindow.Width))
			{
				curPos.X = rcWindow.Right - (strSize.Width + 1);
			}

			if (curPos.Y < rcWindow.Top)
			{
				curPos.Y = rcWindow.Top;
			}
			else if (curPos.Y + strSize.Height > (rcWindow.Top + rcWindow.Height))
			{
				curPos.Y = rcWindow.Bottom - (strSize.Height + 1);
			}

			// when taskbar is topmost make sure tooltip still gets displayed at correct position
			if (taskBarTopMost)
			{
				if (taskBarLoc == TaskBarLocation.Bottom)
				{
					// With a topmost taskbar, its thickness is also excluded from the edge it is
					// docked on.
					if (curPos.Y + strSize.Height > rcWindow.Top + rcWindow.Height - abRect.Height)
					{
						curPos.Y = rcWindow.Bottom - (strSize.Height + 1) - abRect.Height;
					}
				}
				else if (taskBarLoc == TaskBarLocation.Top)
				{
					if (curPos.Y < rcWindow.Top + abRect.Height)
					{
						curPos.Y = rcWindow.Top + abRect.Height + 1;
					}
				}
				else if (taskBarLoc == TaskBarLocation.Left)
				{
					if (curPos.X < rcWindow.Left + abRect.Width)
					{
						curPos.X = rcWindow.Left + abRect.Width + 1;
					}
				}
				else if (taskBarLoc == TaskBarLocation.Right)
				{
					if (curPos.X + strSize.Width > rcWindow.Left + rcWindow.Width - abRect.Width)
					{
						curPos.X = rcWindow.Right - (strSize.Width + 1) - abRect.Width;
					}
				}
			}

			// Returns client coordinates of parentControl, not screen coordinates.
			return parentControl.PointToClient(curPos);
		}

		/// <summary>
		/// Prüft, ob ein Punkt auf einer Linie mit der angegebenen Breite liegt.
		/// </summary>
		/// <param name="testPoint">Ein <see cref="Point"/>.</param>
		/// <param name="startPoint">Ein <see cref="Point"/>-Start.</param>
		/// <param name="endPoint">Ein <see cref="Point"/>-End.</param>
		/// <param name="lineWidth">Die Linienbreite.</param>
		/// <returns>Boolischer Wert.</returns>
		[Pure]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1513:ClosingCurlyBracketMustBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOnASingleLine", Justification = "Reviewed. Suppression is OK here.")]
		public static bool IsLineHit(Point testPoint, Point startPoint, Point endPoint, int lineWidth)
		{
			bool hit = false;

			using (GraphicsPath gpLine = new GraphicsPath())
			{
				gpLine.AddLine(startPoint, endPoint);

				using (Pen pen = new Pen(Color.Black, lineWidth))
				{
					// Widening the line to the pen width turns the hit test into "within lineWidth
					// of the segment".
					gpLine.Widen(pen);

					if (gpLine.IsVisible(testPoint))
					{
						hit = true;
					}
				}
			}

			return hit;
		}

		/// <summary>
		/// Bestimmt ob die Scrolling-Menu-Animation eingeschaltet ist.
		/// </summary>
		/// <returns>boolean-Wert, welcher zeigt, ob die Scrolling-Animation genutzt wird.</returns>
		[Pure]
		public static bool IsScrollingMenuAnimationEnabled()
		{
			int isEnabled = 0;
			int isFadeEffect = 0;

			// Menüanimation aus Systemparameter abfragen.
			Windowing.SystemParametersInfo(Windowing.SystemParametersInfoFlag.GetMenuAnimation, 0, ref isEnabled, 0);

			// Fade-Effekt aus Systemparameter abfragen.
			Windowing.SystemParametersInfo(Windowing.SystemParametersInfoFlag.GetMenuFade, 0, ref isFadeEffect, 0);

			// Nur gültig wenn Animation aktiv, aber kein Fade-Effekt eingestellt ist.
			if (isEnabled != 0 && isFadeEffect == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether a control window
		/// object exists and is valid.
		/// </summary>
		/// <param name="control"><see cref="Control"/> instance handle of the instance to check.</param>
		/// <returns>Whether the passed in instance handle exists and is
		/// valid or not.</returns>
		[Pure]
		public static bool IsValidWindowObject(Control control)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(control, "control");

			if (control == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fordert eine MouseLeave-Nachricht für das übergebene Handle an.
		/// </summary>
		/// <param name="hWnd"><see cref="IntPtr"/>, der für das, entsprechende Control genutzt wird.</param>
		public static void RequestMouseLeaveMessage(IntPtr hWnd)
		{
			Windowing.TRACKMOUSEEVENTS tme = default(Windowing.TRACKMOUSEEVENTS);

			// Bereite die Struktur vor.
			tme.cbSize = Marshal.SizeOf(typeof(Windowing.TRACKMOUSEEVENTS));
			// TME_LEAVE delivers a single WM_MOUSELEAVE, so it has to be requested again after
			// each leave.
			tme.dwFlags = Windowing.TrackMouseEventFlags.TME_LEAVE;
			tme.hWnd = hWnd.ToInt32();
			tme.dwHoverTime = 0;

			// Rufe die WM-MouseLeave Message-Trigger auf.
			Windowing.TrackMouseEvent(ref tme);
		}

		/// <summary>
		/// Setzt die Auflösung des Bitmaps auf die Auflösung des Bildschirms.
		/// </summary>
		/// <param name="bitmap">Bitmap dessen Auflösung entsprechend der Monitor-Auflösung gesetzt werden soll.</param>
		[ContractAnnotation("bitmap:null => halt")]
		public static void SetBitmapResolutionToScreenResolution([NotNull] Bitmap bitmap)
		{
			Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(bitmap, "bitmap");

			if (bitmap == null)
			{
				return;
			}

			// DPI-Umrechnung durchführen.
			IntPtr hdc = Gdi.GetDC(IntPtr.Zero);
			int resHor = Gdi.GetDeviceCaps(hdc, Gdi.GetDeviceCapsFlag.LogicalPixelsX);
			int resVert = Gdi.GetDeviceCaps(hdc, Gdi.GetDeviceCapsFlag.LogicalPixelsY);

			Gdi.ReleaseDC(IntPtr.Zero, hdc);

			// Changes only the DPI metadata. The pixel data is unchanged.
			bitmap.SetResolution(resHor, resVert);
		}

		#endregion
	}
}
