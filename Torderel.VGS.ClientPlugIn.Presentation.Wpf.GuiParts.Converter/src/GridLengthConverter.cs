namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Data;

	/// <summary>
	/// Wandelt einen Wert in ein vollständiges GridLength. Wenn der Wert ungeeignet ist, wird ein auf eine default Breite von 200 gesetztes GridLength geliefert.
	/// </summary>
	public class GridLengthConverter : IValueConverter
	{
		/// <summary>
		/// Konvertieren des Wertes für Oberflächenschicht.
		/// </summary>
		/// <param name="value">Auf Oberflächenschicht zu verwendender Wert.</param>
		/// <param name="targetType">Typ auf Oberflächenschicht.</param>
		/// <param name="parameter">Optionale Parameter der Konvertierung.</param>
		/// <param name="culture">Für die Konvertierung zu verwendende Sprache.</param>
		/// <returns>Für Oberflächenschicht konvertierter Wert.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			try
			{
				// A null or non-double value throws InvalidCastException or NullReferenceException
				// here. Those cases, like values GridLength rejects such as negative or NaN
				// widths, fall back to 200.
				var lengthValue = (double)value;
				return new GridLength(lengthValue);
			}
			catch (ArgumentException)
			{
              return new GridLength(200);
            }
			catch (InvalidCastException)
			{
              return new GridLength(200);
            }
			catch (NullReferenceException)
			{
              return new GridLength(200);
            }
		}

		/// <summary>
		/// Konvertieren des Wertes für Anwendungsschicht.
		/// </summary>
		/// <param name="value">Auf Anwendungsschicht zu verwendender Wert.</param>
		/// <param name="targetType">Typ im Code.</param>
		/// <param name="parameter">Optionale Parameter der Konvertierung.</param>
		/// <param name="culture">Für die Konvertierung zu verwendende Sprache.</param>
		/// <returns>Für Anwendungsschicht konvertierter Wert.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The unit type is dropped, so a Star or Auto length comes back as its bare number.
			var newLegth = (GridLength)value;
			return newLegth.Value;
		}
	}
}
