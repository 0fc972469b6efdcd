using System;

namespace Torderel.Framework.ResourceDataModel
{
    using Torderel.Framework.Collections;

    #region Class/Enum/Struct/Attribute

    /// <summary>
    /// Implements the class 'ResourceDataHandlerAttribute', which derives from 
    /// class Torderel.Framework.Collections.TypeCatalogEntryAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ResourceDataHandlerAttribute : Torderel.Framework.Collections.TypeCatalogEntryAttribute
    {
        /// <summary>
        /// Initializes a new instance of the 'ResourceDataHandlerAttribute' class.
        /// </summary>
        /// <param name="registrationKey">Simple instantiation key.</param>
        public ResourceDataHandlerAttribute(string registrationKey) 
        : base(registrationKey) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the 'ResourceDataHandlerAttribute' class.
        /// </summary>
        /// <param name="registrationType">Registration key which based on a type.</param>
        public ResourceDataHandlerAttribute(Type registrationType) 
            : base(registrationType)
        { }

    }
    #endregion

}
