namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Each property returns a new list on every call, so callers may change their copy without
    /// affecting others.
    /// </summary>
    internal static class WellknownTypes
    {
        public static ICollection<Type> WellknownSectionHandlers
        {
            get
            {
                return new List<Type>
                {
                    typeof(BinarySectionHandler), 
                    typeof(XmlSectionHandler)
                };
            }
        }

        /// <summary>
        /// SettingsXmlFileProvider appears here, but ConfigurationManagerCache has no special case
        /// for it, so it is built through the container.
        /// </summary>
        public static ICollection<Type> WellknownStorageProviders
        {
            get
            {
                return new List<Type>
                {
                    typeof(AppConfigStorageProvider), 
                    typeof(BinaryFileStorageProvider), 
                    typeof(ContextBoundXmlFileStorageProvider), 
                    typeof(ResourceStreamStorageProvider), 
                    typeof(SequenceStorageProvider), 
                    typeof(XmlFileStorageProvider), 
                    typeof(LargeXmlFileStorageProvider), 
                    typeof(SettingsXmlFileProvider)
                };
            }
        }

        public static ICollection<Type> WellknownProtocols
        {
            get
            {
                return new List<Type>
                {
                    typeof(BinaryProtocol),
                    typeof(XmlProtocol)
                };
            }
        }
    }
}
