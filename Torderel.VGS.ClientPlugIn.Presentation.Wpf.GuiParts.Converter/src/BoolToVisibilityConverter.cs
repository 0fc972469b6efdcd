namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Konvertiert einen Boolean in ein Visibility-Enum.
    /// </summary>
    public sealed class BoolToVisibilityConverter : IValueConverter
    {
        #region Methoden (2)

        // Öffentliche Methoden (2) 

        /// <summary>
        /// Konvertiert einen Boolean in ein Visibility-Enum.
        /// </summary>
        /// <param name="value">True liefert Visible, sonst Collapsed bzw. Hidden.</param>
        /// <param name="targetType">Der Zieltyp muss Visibility sein.</param>
        /// <param name="parameter">Negate: invertiert den Rückgabewert, Hidden: liefert Hidden als Rückgabewert</param>
        /// <param name="culture">not used</param>
        /// <returns>Ein Visibility-Wert.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visibility is accepted as the target, so binding this converter to a bool or
            // string property fails at once instead of producing a silent mismatch.
            if (targetType != typeof(Visibility))
            {
                throw new InvalidOperationException("Der Zieltyp muss Visibility sein.");
            }

            var returnValue = Visibility.Collapsed;
            if (parameter != null)
            {
                // The parameter must be a string; any other non-null type throws on this cast.
                // Matching is case-insensitive and by substring, so "Hidden,Negate" applies both
                // options.
                var param = ((string)parameter).ToUpperInvariant();

                if (param.Contains("HIDDEN"))
                {
                    returnValue = Visibility.Hidden;
                }

                // Negation runs after the Hidden check and before the Visible test, so "Negate"
                // flips which input shows the element, while the hidden state stays Hidden or
                // Collapsed as chosen. A null value stays null and is therefore never shown.
                if (param.Contains("NEGATE"))
                {
                    value = (bool?)value == null
                        ? null
                        : (bool?)!(bool)value;
                }
            }

            if (value != null && (bool)value)
            {
                returnValue = Visibility.Visible;
            }

            return returnValue;
        }

        /// <summary>
        /// Konvertiert ein Visibility-Enum in einen Boolean.
        /// </summary>
        /// <param name="value">Visible => true, sonst false.</param>
        /// <param name="targetType">Der Zieltyp muss ein Boolean sein.</param>
        /// <param name="parameter">not used</param>
        /// <param name="culture">not used</param>
        /// <returns>Ein Boolean.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                throw new InvalidOperationException("Der Zieltyp muss Boolean sein.");
            }

            // Collapsed and Hidden both map back to false, so a round trip loses the difference
            // between the two.
            return value != null && (Visibility)value == Visibility.Visible;
        }

        #endregion Methoden
    }
}
