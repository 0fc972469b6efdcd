namespace Torderel.Framework.Windows.Forms
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Colour helpers: Win32 COLORREF conversion, darkening, and the Office 2003 and OneNote palettes used by the drawing helpers.
	/// </summary>
	public static class ColorUtil
	{
		#region COLORREF

		/// <summary>
		/// Converts a colour to a Win32 COLORREF (0x00BBGGRR).
		/// </summary>
		public static int GetColorRef(Color color)
		{
			return color.R | (color.G << 8) | (color.B << 16);
		}

		/// <summary>Red channel of a COLORREF.</summary>
		public static byte GetRValue(int colorRef)
		{
			return (byte)(colorRef & 0xFF);
		}

		/// <summary>Green channel of a COLORREF.</summary>
		public static byte GetGValue(int colorRef)
		{
			return (byte)((colorRef >> 8) & 0xFF);
		}

		/// <summary>Blue channel of a COLORREF.</summary>
		public static byte GetBValue(int colorRef)
		{
			return (byte)((colorRef >> 16) & 0xFF);
		}

		/// <summary>
		/// Darkens a COLORREF: each channel is scaled by (255 - amount) / 255, so 0 keeps the colour and 255 gives black.
		/// </summary>
		public static int DarkenColor(int amount, int colorRef)
		{
			if (amount < 0)
			{
				amount = 0;
			}
			else if (amount > 255)
			{
				amount = 255;
			}

			int factor = 255 - amount;
			int r = GetRValue(colorRef) * factor / 255;
			int g = GetGValue(colorRef) * factor / 255;
			int b = GetBValue(colorRef) * factor / 255;
			return r | (g << 8) | (b << 16);
		}

		#endregion

		#region Office 2003

		public static Color Office2003ToolBarStartGradient { get { return Color.FromArgb(227, 239, 255); } }

		public static Color Office2003ToolBarEndGradient { get { return Color.FromArgb(123, 164, 224); } }

		public static Color Office2003MenuStripStartGradient { get { return Color.FromArgb(158, 190, 245); } }

		public static Color Office2003MenuStripEndGradient { get { return Color.FromArgb(196, 218, 250); } }

		public static Color Office2003HotStartGradient { get { return Color.FromArgb(255, 255, 222); } }

		public static Color Office2003HotEndGradient { get { return Color.FromArgb(255, 203, 136); } }

		public static Color Office2003PressedStartGradient { get { return Color.FromArgb(254, 128, 62); } }

		public static Color Office2003PressedEndGradient { get { return Color.FromArgb(255, 223, 154); } }

		public static Color Office2003CheckedStartGradient { get { return Color.FromArgb(255, 213, 140); } }

		public static Color Office2003CheckedEndGradient { get { return Color.FromArgb(255, 173, 85); } }

		public static Color Office2003ButtonBorderColor { get { return Color.FromArgb(0, 0, 128); } }

		/// <summary>
		/// Start colour of an Office 2003 button's gradient in the given state.
		/// </summary>
		public static Color GetOffice2003ButtonGradientStartColor(DrawState state)
		{
			switch (state)
			{
				case DrawState.Hot:
				case DrawState.Focus:
					return Office2003HotStartGradient;
				case DrawState.Pressed:
					return Office2003PressedStartGradient;
				case DrawState.Disable:
					return SystemColors.Control;
				default:
					return Office2003ToolBarStartGradient;
			}
		}

		/// <summary>
		/// End colour of an Office 2003 button's gradient in the given state.
		/// </summary>
		public static Color GetOffice2003ButtonGradientEndColor(DrawState state)
		{
			switch (state)
			{
				case DrawState.Hot:
				case DrawState.Focus:
					return Office2003HotEndGradient;
				case DrawState.Pressed:
					return Office2003PressedEndGradient;
				case DrawState.Disable:
					return SystemColors.ControlDark;
				default:
					return Office2003ToolBarEndGradient;
			}
		}

		#endregion

		#region OneNote

		/// <summary>Lightest OneNote tab colour (the system highlight of 3D elements).</summary>
		public static Color OneNoteLightLightColor { get { return SystemColors.ControlLightLight; } }

		public static Color GetOneNoteDarkColor(TabsStyle style)
		{
			return style == TabsStyle.OneNoteLuna ? Color.FromArgb(127, 157, 185) : SystemColors.ControlDark;
		}

		public static Color GetOneNoteDarkDarkColor(TabsStyle style)
		{
			return style == TabsStyle.OneNoteLuna ? Color.FromArgb(0, 60, 116) : SystemColors.ControlDarkDark;
		}

		public static Color GetOneNoteLightColor(TabsStyle style)
		{
			return style == TabsStyle.OneNoteLuna ? Color.FromArgb(227, 239, 255) : SystemColors.ControlLight;
		}

		/// <summary>
		/// Fill colour of the OneNote tab with the given index; the colours repeat after eight tabs.
		/// </summary>
		public static Color GetOneNoteFillColor(TabsStyle style, int index)
		{
			if (style == TabsStyle.OneNoteSystem)
			{
				return SystemColors.Control;
			}

			Color[] palette =
			{
				Color.FromArgb(138, 168, 228), Color.FromArgb(255, 216, 105), Color.FromArgb(183, 201, 151), Color.FromArgb(238, 149, 151),
				Color.FromArgb(180, 158, 222), Color.FromArgb(145, 186, 174), Color.FromArgb(246, 176, 120), Color.FromArgb(213, 164, 187),
			};
			return palette[((index % palette.Length) + palette.Length) % palette.Length];
		}

		#endregion
	}
}
