using System.Drawing;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Each property parses its hex string on every access. It returns an opaque colour built from
	/// ARGB values rather than a named Color, so == against Color.White is false. ToArgb() compares
	/// the value alone.
	/// </summary>
	public static class DesignDnaColors
	{
		public static Color Text => ColorTranslator.FromHtml("#0F0F0F");
		public static Color DarkGreyColor => ColorTranslator.FromHtml("#656C6A");
		public static Color LightGrey => ColorTranslator.FromHtml("#F3F2EF");
		public static Color TextB => ColorTranslator.FromHtml("#656363");
		public static Color TextA => ColorTranslator.FromHtml("#7B7B7B");
		public static Color TextC => ColorTranslator.FromHtml("#A4A2A2");
		public static Color MiddleGreyC => ColorTranslator.FromHtml("#8D8B8B");
		public static Color MiddleGreyA => ColorTranslator.FromHtml("#B8B7B7");
		public static Color MiddleGreyB => ColorTranslator.FromHtml("#CBCAC9");
		public static Color MiddleGrey => ColorTranslator.FromHtml("#E4E3E2");
		public static Color WhiteB => ColorTranslator.FromHtml("#F3F3F2");
		public static Color WhiteA => ColorTranslator.FromHtml("#FBFBFA");
		public static Color White => ColorTranslator.FromHtml("#FFFFFF");
		public static Color DarkGreen => ColorTranslator.FromHtml("#1A790A");
		public static Color MiddleGreen => ColorTranslator.FromHtml("#5EB226");
		public static Color LightGreen => ColorTranslator.FromHtml("#C2E58F");
		public static Color PastelGreenA => ColorTranslator.FromHtml("#D7E3C6");
		public static Color PastelGreen => ColorTranslator.FromHtml("#E1EFCF");
		public static Color Petrol => ColorTranslator.FromHtml("#039A9A");
		public static Color PetrolC => ColorTranslator.FromHtml("#6FC2C2");
		public static Color PetrolD => ColorTranslator.FromHtml("#C2D8D7");
		public static Color PetrolF => ColorTranslator.FromHtml("#007777");
		public static Color Red => ColorTranslator.FromHtml("#EA0000");
		public static Color Yellow => ColorTranslator.FromHtml("#FFBA00");
		public static Color DatePickerPreviousTimeSpan => ColorTranslator.FromHtml("#FDCD81");
		public static Color DatePickerComingTimeSpan => ColorTranslator.FromHtml("#C6D6E1");
		public static Color MandatoryFieldColor => ColorTranslator.FromHtml("#FEFECE");
		/// <summary>
		/// These properties are named after their own hex value. E4E3E2 holds the same value as
		/// MiddleGrey, since FromHtml ignores case.
		/// </summary>
		public static Color DCDBDA => ColorTranslator.FromHtml("#DCDBDA");
		public static Color CEF0A6 => ColorTranslator.FromHtml("#CEF0A6");
		public static Color F3F3F3 => ColorTranslator.FromHtml("#F3F3F3");
		public static Color F0F0F0 => ColorTranslator.FromHtml("#F0F0F0");
		public static Color Eef9F9 => ColorTranslator.FromHtml("#EEF9F9");
		public static Color ECECEB => ColorTranslator.FromHtml("#ECECEB");
		public static Color E5E4E1 => ColorTranslator.FromHtml("#E5E4E1");
		public static Color E4E3E2 => ColorTranslator.FromHtml("#e4e3e2");
	}
}
