namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Data;

	/// <summary>
	/// Konvertiert einen String zur Darstellung im XAML.
	/// </summary>
	public class StringToXamlConverter : IValueConverter
	{
		#region Öffentliche Methoden (2)

		/// <summary>
		/// Konvertiert einen String mit Steuerzeichen zur Darstellung im XAML.
		/// </summary>
		/// <param name="value">Der Wert, der im GUI verwendet wird.</param>
		/// <param name="targetType">TextBlock wird erzeugt.</param>
		/// <param name="parameter">not used</param>
		/// <param name="culture">not used</param>
		/// <returns>XAML TextBlock.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var inText = value as string;
			if (inText == null)
			{
				return null;
			}

			var textBlock = new TextBlock();
			textBlock.TextWrapping = TextWrapping.Wrap;

			// Bold segments are marked by "|~S~|" and "|~E~|", both five characters long, hence
			// the +5. For "a|~S~|b|~E~|c", the result is run "a", bold "b", then run "c". A start
			// marker without a following end marker is kept as plain text.
			while (inText.IndexOf("|~S~|", StringComparison.Ordinal) != -1)
			{
				var endIndex = inText.IndexOf("|~E~|", inText.IndexOf("|~S~|", StringComparison.Ordinal) + 5, StringComparison.Ordinal);
				if (endIndex == -1)
				{
					break;
				}

				textBlock.Inlines.Add(new Run(inText.Substring(0, inText.IndexOf("|~S~|", StringComparison.Ordinal))));
				textBlock.Inlines.Add(
					new Run(
						inText.Substring(
							inText.IndexOf("|~S~|", StringComparison.Ordinal) + 5,
							endIndex - (inText.IndexOf("|~S~|", StringComparison.Ordinal) + 5))) { FontWeight = FontWeights.Bold });
				// The rest of the text after the end marker is processed in the next pass, so
				// several bold segments may appear. Text after the last marker is added at the
				// end.
				inText = inText.Substring(endIndex + 5);
			}

			if (inText.Length > 0)
			{
				textBlock.Inlines.Add(new Run(inText));
			}

			return textBlock;
		}

		/// <summary>
		/// Für diesen Konverter nicht benötigt.
		/// </summary>
		/// <param name="value">Der Wert, der im GUI verwendet wird.</param>
		/// <param name="targetType">Der Typ, in den konvertiert wird.</param>
		/// <param name="parameter">not used</param>
		/// <param name="culture">not used</param>
		/// <returns>Der im GUI verwendete Wert.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion Öffentliche Methoden
	}
}
