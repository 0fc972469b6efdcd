/*
 * One-way WPF binding converter that turns a numeric checklist status into its display text, using
 * the settings singleton.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
    /// <summary>
    /// Converts a checklist status code into its display text (<see cref="Resources.GetStatusName"/>).
    /// </summary>
    public class StatusToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null passes through, so the bound target shows nothing.
            if (value == null)
                return null;
            // Accepts any value that converts to Int16 with invariant formatting, such as a short
            // or a numeric string; values out of range throw.
            return Resources.GetStatusName(System.Convert.ToInt16(value, CultureInfo.InvariantCulture), Einstellungen.GetSingleton());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the status-to-text direction is supported.
            throw new NotSupportedException();
        }
    }
}
