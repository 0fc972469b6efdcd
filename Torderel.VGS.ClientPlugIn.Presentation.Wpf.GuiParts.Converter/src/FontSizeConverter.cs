namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
	using System;
	using System.Globalization;
	using System.Windows.Data;

	/// <summary>
	/// Konvertiert die FontSize für die adaptive WPF-Oberfläche.
	/// </summary>
	public class FontSizeConverter : IValueConverter
	{
		/// <summary>
		/// Konvertieren des Wertes für Oberflächenschicht.
		/// </summary>
		/// <param name="value">Auf Oberflächenschicht zu verwendender Wert.</param>
		/// <param name="targetType">Typ auf Oberflächenschicht.</param>
		/// <param name="parameter">Optionale Parameter der Konvertierung.</param>
		/// <param name="culture">Für die Konvertierung zu verwendende Sprache (nicht verwendet).</param>
		/// <returns>Für Oberflächenschicht konvertierter Wert.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double bindingParameter;

            // The parameter is a percentage offset parsed with the current culture. For example,
            // "20" gives factor 1.2, so 10 becomes 12.
            if (parameter != null && double.TryParse(parameter.ToString(), out bindingParameter))
            {
              double _convertBackValue = 1 + bindingParameter / 100;
              if (value != null)
                return (double)value * _convertBackValue;
            }

          // Without a parsable parameter or a value, the result is a fixed size of 1 rather than
          // the input value.
          return 1d;
		}

		/// <summary>
		/// Konvertieren des Wertes für Anwendungsschicht.
		/// </summary>
		/// <param name="value">Auf Anwendungsschicht zu verwendender Wert.</param>
		/// <param name="targetType">Typ im Code.</param>
		/// <param name="parameter">Optionale Parameter der Konvertierung.</param>
		/// <param name="culture">Für die Konvertierung zu verwendende Sprache (nicht verwendet).</param>
		/// <returns>Für Anwendungsschicht konvertierter Wert.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter != null)
			{
				// Unlike Convert, this uses int.Parse with the invariant culture, so a decimal or
				// non-numeric parameter throws instead of falling back.
				int fontSizelinearResponseSlope = int.Parse(parameter.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture);

				// The factor is 1 - p/100 rather than the inverse of 1 + p/100, so the round trip
				// is not exact. With "20", 12 becomes 9.6, not 10.
				double _fontSizeAdaptFactor = 1 - fontSizelinearResponseSlope / 100d;

				if (value != null)
					return (double)value * _fontSizeAdaptFactor;
			}

          value = 1d;
			return (double)value;
		}
	}
}
