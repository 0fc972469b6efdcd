using System;
using System.Windows.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  /// <summary>
  /// Determines whether the content can still be scrolled further.
  /// </summary>
  public class ScrollbarOnFarRightConverter : IMultiValueConverter
  {
    #region IMultiValueConverter Members

    /// <summary>
    /// Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.
    /// </summary>
    /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding"/> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue"/> indicates that the source binding has no value to provide for conversion.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>
    /// A converted value.If the method returns null, the valid null value is used.A return value of <see cref="T:System.Windows.DependencyProperty"/>.<see cref="F:System.Windows.DependencyProperty.UnsetValue"/> indicates that the converter did not produce a value, and that the binding will use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue"/> if it is available, or else will use the default value.A return value of <see cref="T:System.Windows.Data.Binding"/>.<see cref="F:System.Windows.Data.Binding.DoNothing"/> indicates that the binding does not transfer the value or use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue"/> or the default value.
    /// </returns>
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (values == null)
      {
        return false;
      }

      // The values are expected in the order vertical offset, viewport height, extent height;
      // fewer than three values throws an IndexOutOfRange exception.
      if (values[0] == null || values[1] == null || values[2] == null)
      {
        return false;
      }

      if (values[0].Equals(double.NaN) || values[1].Equals(double.NaN) || values[2].Equals(double.NaN))
      {
        return false;
      }


      // Parsing through ToString uses the current culture, so a value whose text form does not
      // round-trip fails to parse and the result is false.
      bool viewCanBeScrolledParsed = double.TryParse(values[0].ToString(), out var contentVerticalOffset);
      bool viewCanBeScrolledResult = double.TryParse(values[1].ToString(), out var viewportHeight);
      bool viewCanBeScrolledExtent = double.TryParse(values[2].ToString(), out var extentHeight);

      if (viewCanBeScrolledParsed && viewCanBeScrolledResult && viewCanBeScrolledExtent)
      {
        // Rounding to two decimals avoids a false "more to scroll" from float noise; for example
        // offset 100.004 plus viewport 200 against extent 300.001 compares 300.00 < 300.00 and
        // gives false.
        return Math.Round(contentVerticalOffset + viewportHeight, 2) < Math.Round(extentHeight, 2);
      }

      return false;
    }

    /// <summary>
    /// Converts a binding target value to the source binding values.
    /// </summary>
    /// <param name="value">The value that the binding target produces.</param>
    /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>
    /// An array of values that have been converted from the target value back to the source values.
    /// </returns>
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    #endregion
  }
}
