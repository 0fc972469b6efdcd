using System;

namespace Torderel.Framework.ServiceBus2
{
    using Torderel.Framework.Collections;

    #region Class/Enum/Struct/Attribute

    /// <summary>
    /// Implements the class 'ProcessStepAttribute', which derives from class TypeCatalogEntryAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProcessStepAttribute : Torderel.Framework.Collections.TypeCatalogEntryAttribute
    {
        /// <summary>
        /// Initializes a new instance of the 'ProcessStepAttribute' class.
        /// </summary>
        /// <param name="registrationKey">The registration key.</param>
        public ProcessStepAttribute(string registrationKey) 
        : base(registrationKey) 
        {
        }

    }
    #endregion

}
