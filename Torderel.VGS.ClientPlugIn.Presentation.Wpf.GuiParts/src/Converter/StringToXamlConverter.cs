using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  /// <summary>
  /// Konvertiert einen String in ein formatiertes TextBlock
  /// 
  /// The formatted string has to be enclosed by the chars "|~S~|" and "|~E~|" to 
  /// format the inner string. For example: "This is a |~S~|emphasized string|~E~|."
  /// </summary>
  public class StringToXamlConverter : IValueConverter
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
      // Each "|~S~|...|~E~|" pair becomes a bold Run and the text around it plain Runs; for
      // example "a |~S~|b|~E~| c" gives "a ", bold "b", " c".
      if (value is string s)
      {
        var textBlock = new TextBlock {TextWrapping = TextWrapping.Wrap };

        // Formatierte components am laufenden Band herunterstrippen :D
        while (s.IndexOf("|~S~|", System.StringComparison.Ordinal) != -1)
        {
          // A start marker without a following end marker leaves the rest as plain text
          var e = s.IndexOf("|~E~|", s.IndexOf("|~S~|", System.StringComparison.Ordinal) + 5, System.StringComparison.Ordinal);
          if (e == -1)
          {
            break;
          }

          // Text bis zur Start-Markierung
          textBlock.Inlines.Add(new Run(s.Substring(0, s.IndexOf("|~S~|", System.StringComparison.Ordinal))));

          // Formatierten Text zwischen "|~S~|" und "|~E~|" als Bold-Text einfügen
          textBlock.Inlines.Add(new Run(s.Substring(s.IndexOf("|~S~|", System.StringComparison.Ordinal) + 5, e - (s.IndexOf("|~S~|", System.StringComparison.Ordinal) + 5))) { FontWeight = FontWeights.Bold } );

          // String abschneiden
          s = s.Substring(e + 5);
        }

        // andereisn gleich den String ohne Formatierung
        if (s.Length > 0)
        {
          // Text after the last end marker, or the whole string when there are no markers, is
          // added as plain text.
          textBlock.Inlines.Add(new Run(s));
        }

        return textBlock;
        
      }

      // A non-string value, null included, yields null and leaves the target empty.
      return null;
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
      throw new NotSupportedException();
    }

    #endregion
  }
}
