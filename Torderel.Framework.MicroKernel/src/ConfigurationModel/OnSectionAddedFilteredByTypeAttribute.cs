using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///     Defines an attribute that is subscribed by a specified event of the IConfigurationManager.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnSectionAddedFilteredByTypeAttribute : Attribute
    {
        /// <summary>
        ///     Creates a new instance.
        /// </summary>
        /// <param name="sectionType">The type of the section which shall be filtered. MUST NOT be <c>null</c>.</param>
        /// <param name="threadOption">The thread option.</param>
        public OnSectionAddedFilteredByTypeAttribute(Type sectionType, ThreadOption threadOption)
        {
            this.ThreadOption = threadOption;
            // The section type is not checked for null here, even though it is documented as
            // required.
            this.SectionType = sectionType;
        }

        /// <summary>
        ///     Initializes a new instance.
        /// </summary>
        /// <param name="sectionType">The type of the section which shall be filtered. MUST NOT be <c>null</c>.</param>
        public OnSectionAddedFilteredByTypeAttribute(Type sectionType)
            : this(sectionType, ThreadOption.Publisher)
        {
        }

        /// <summary>
        ///     Gets the used <see cref="ThreadOption">Threadoption</see>.
        /// </summary>
        public ThreadOption ThreadOption { get; private set; }

        /// <summary>
        ///     Gets type of the filtered section.
        /// </summary>
        public Type SectionType { get; private set; }
    }
}
