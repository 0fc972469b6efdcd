using System;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Argument for the <see cref="IStorageProvider.SectionDataChanged"/> event.
    /// </summary>
    public class SectionDataChangedEventArgs
        : EventArgs
    {
        private readonly string sectionName;

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionDataChangedEventArgs"/> class.
        /// </summary>
        /// <param name="sectionName">Name of the changed section.</param>
        public SectionDataChangedEventArgs(string sectionName)
        {
            // Identifies only the section; readers need to fetch the new data themselves.
            this.sectionName = sectionName;
        }

        /// <summary>
        /// Gets the name of the changed section.
        /// </summary>
        /// <value>The name of the changed section.</value>
        public string SectionName
        {
            get { return sectionName; }
        }
    }
}
