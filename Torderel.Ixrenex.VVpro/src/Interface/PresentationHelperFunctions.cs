using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public static class PresentationHelperFunctions
    {
        /// <summary>
        /// Does nothing if either argument is null. The settings are stored under the grid's Key.
        /// </summary>
        public static void SaveGridSettings(ExtendedGrid extendedGrid, ISettingsManager settingsManager)
        {
            if (settingsManager == null) return;
            if (extendedGrid == null) return;

            // The cast assumes that SaveSettings returns GridSettings, and throws
            // InvalidCastException otherwise.
            GridSettings GS = (GridSettings)extendedGrid.SaveSettings(extendedGrid);
            settingsManager.WriteSettings(GS, extendedGrid.Key);
        }
    }
}
