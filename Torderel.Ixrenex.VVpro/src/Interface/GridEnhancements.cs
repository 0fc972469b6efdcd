using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public static class GridEnhancements
    {
        /// <summary>
        /// A null column is ignored. The column is hidden and is also left out of the settings
        /// dialog, so users cannot show it again there.
        /// </summary>
        public static void HideAndExcludeFromSettingsDialog(this GridColumn value)
        {
            if (null == value) return;

            value.Visible = false;
            value.ExcludeFromSettingsDialog = true;
        }

    }
}
