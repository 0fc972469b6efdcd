namespace Torderel.ConfigDB.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>Texts of the configuration database's own trace messages (Resources.resx).</summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                return resourceManager ?? (resourceManager = new ResourceManager("Torderel.ConfigDB.Properties.Resources", typeof(Resources).Assembly));
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>Ungültiger Wert für Parameter {0}: {1}</summary>
        internal static string InvalidParameterValue
        {
            get { return ResourceManager.GetString("InvalidParameterValue", Culture); }
        }

        /// <summary>Keine Aktion notwendig.</summary>
        internal static string NothingDone
        {
            get { return ResourceManager.GetString("NothingDone", Culture); }
        }
    }
}
