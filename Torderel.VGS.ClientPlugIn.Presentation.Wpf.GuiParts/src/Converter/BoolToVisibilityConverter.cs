using System;
using System.Windows;
using System.Windows.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  /// <summary>
  /// Konvertiert einen bool-Wert in eine Visibility für die Benutzung innerhalb einer XAML-Datei.
  /// Colapsed wird zurückgegeben wenn False und Visible wenn True
  /// </summary>
  public sealed class BoolToVisibilityConverter : IValueConverter
  {
    /// <summary>
    /// True gives Visible; false or null gives Collapsed, or Hidden when the parameter contains
    /// "HIDDEN"; "NEGATE" inverts the input first.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (targetType != typeof(Visibility))
      {
        throw new InvalidOperationException("Der Zieltyp muss Visibility sein.");
      }

      // Dies sind die Standardwerte für true und false.
      var positiveResult = Visibility.Collapsed;

      // Wenn der Converter-Parameter einen Wert enthält,
      // überschreiben die steuernden Werte die Standardwerte.
      if (parameter != null)
      {
        var pValue = ((string)parameter).ToUpperInvariant();
        if (pValue.Contains("HIDDEN"))
        {
          positiveResult = Visibility.Hidden;
        }

        // Kehrt den eingehenden Wert um
        if (pValue.Contains("NEGATE"))
        {
          // Negating a null bool? leaves it null, so a null value still maps to the non-visible
          // result.
          value = !(bool?)value;
        }
      }

      return (value != null && (bool)value) ? Visibility.Visible : positiveResult;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (targetType != typeof(bool))
      {
        throw new InvalidOperationException("Der Zieltyp muss Boolean sein.");
      }
      // Hidden and Collapsed both convert back to false.
      return ((Visibility)value) == Visibility.Visible;
    }
  }
}
