using System;
using System.Globalization;
using System.Windows.Data;
using Torderel.ProCheckViewer.Presentation;

namespace Torderel.ProCheckViewer.Converter
{
    /// <summary>
    /// Maps binding strings to View values and back.
    /// </summary>
    public class StringToViewConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <returns>
        /// A converted value. 
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param><param name="targetType">The type of the binding target property.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and any non-string value throw.
            if (!(value is string))
            {
                throw new InvalidOperationException("Der Quelltyp muss string sein.");
            }
            // Names match case-insensitively. Numeric strings also parse, e.g. "1" gives Classic.
            if (Enum.TryParse(value.ToString(), true, out View result))
            {
                return result;
            }
            // Unknown names fall back to Default, which is Tile.
            return View.Default;
        }

        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is View))
            {
                throw new InvalidOperationException("Der Quelltyp muss View sein.");
            }
            // Default and Tile share the value 0, so either name may be returned. Both convert
            // back to the same value.
            return value.ToString();
        }
    }
}
