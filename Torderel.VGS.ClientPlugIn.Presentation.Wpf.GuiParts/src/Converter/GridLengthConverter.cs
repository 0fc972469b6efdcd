using Torderel.Framework.Diagnostics;
using System;
using System.Windows;
using System.Windows.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  public class GridLengthConverter : IValueConverter
  {
    #region IValueConverter Members

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value produced by the binding source.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>
    /// A converted value. If the method returns null, the valid null value is used.
    /// </returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      try
      {
        // A null or non-double value, like a value GridLength rejects such as a negative or NaN
        // value, falls back to 200.
        var val = (double)value;
        return new GridLength(val);
      }
      catch(Exception ex) when (ex is ArgumentException || ex is InvalidCastException || ex is NullReferenceException)
      {
        Tracer.Error("Torderel.VGS.Client.SideBar", "Ungültiger Wert für die Konvertierung zur GridLength: " + ex.Message);
        return new GridLength(200);
      }
    }

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value that is produced by the binding target.</param>
    /// <param name="targetType">The type to convert to.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>
    /// A converted value. If the method returns null, the valid null value is used.
    /// </returns>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // A GridLength with Auto or Star units still returns only its numeric part, so the unit is
      // lost.
      return ((GridLength) value).Value;
    }

    #endregion
  }
}
