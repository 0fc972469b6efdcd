using Torderel.Framework.Diagnostics;
using System;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Defines configuration data to be the content of an explicit section.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class SectionAttribute
        : Attribute
    {
        /// <summary>
        /// Null when the string constructor received null; the type constructor always stores the
        /// type's full name.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionAttribute"/> class.
        /// </summary>
        /// <param name="key">The key that belongs to the section.</param>
        public SectionAttribute(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionAttribute"/> class using the full name of the given type as key.
        /// </summary>
        /// <param name="sectionType">Type of the section.</param>
        public SectionAttribute( [NotNull] Type sectionType )
        {
            Guard.ArgumentNotNull( sectionType, "sectionType" );

            key = sectionType.FullName;
        }

        /// <summary>
        /// Gets the key that belongs to this section.
        /// </summary>
        /// <value>The key that belongs to this section.</value>
        /// <remarks>Key must be unique by type and/or is optional.</remarks>
        public string SectionKey
        {
            get { return key; }
        }
    }
}
