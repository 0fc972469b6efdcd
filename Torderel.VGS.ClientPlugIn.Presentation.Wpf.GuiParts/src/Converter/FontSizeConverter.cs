using System;
using System.Windows.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  public class FontSizeConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (parameter != null && double.TryParse(parameter.ToString(), out var pValue))
      {
        // The parameter is a percentage increase; for example a parameter of 20 turns size 10 into
        // 10 * 1.2 = 12.
        var factor = 1.0 + ( (double) pValue / 100.0);
        return (double) value * factor;
      }

      // Without a usable parameter the size becomes 1.0 rather than the input value.
      return 1.0;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (parameter != null)
      {
        var pValue = int.Parse(parameter.ToString());
        // This does not invert Convert: 12 * (1 - 0.2) = 9.6, not 10; a non-integer parameter
        // throws here.
        var factor = 1.0 - ((double) pValue / 100.0);
        return (double)value * factor;
      }

      value = 1.0;
      return (double) value;
    }
  }
}
