namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using ServiceModel;

    /// <summary>
    /// Represents a <see cref="ConfigurationContext"/> added to the <see cref="ConfigurationManagerService"/>'s internal section list.
    /// </summary>
    public class SectionAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionAddedEventArgs"/> class.
        /// </summary>
        /// <param name="sectionAdded">The type corresponding to the serialized type added to the section list.</param>
        /// <param name="configurationContext">The <see cref="ConfigurationContext"/> added to the section list.</param>
        public SectionAddedEventArgs(Type sectionAdded, IConfigurationContext configurationContext)
        {
            // Both values are stored as passed; null is not rejected.
            this.SectionAdded = sectionAdded;
            this.ConfigurationContext = configurationContext;
        }

        /// <summary>
        /// Gets the type corresponding to the serialized type added to the section list.
        /// </summary>
        public Type SectionAdded { get; private set; }

        /// <summary>
        /// Gets the <see cref="ConfigurationContext"/> added to the <see cref="ConfigurationManagerService"/>'s internal section list.
        /// </summary>
        public IConfigurationContext ConfigurationContext { get; private set; }
    }
}
