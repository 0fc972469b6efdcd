namespace Torderel.Framework.ConfigurationModel
{
    using System;

    /// <summary>
    /// Defines an attribute to mark a type being a configuration manager storage management.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class StorageManagementAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StorageManagementAttribute"/> class.
        /// </summary>
        /// <param name="managerType">Type of the manager.</param>
        public StorageManagementAttribute(Type managerType)
        {
            // Stored as passed; null is not rejected.
            this.ManagerType = managerType;
        }

        /// <summary>
        /// Gets the type of corresponding configuration management.
        /// </summary>
        /// <value>The type of the manager.</value>
        public Type ManagerType { get; private set; }
    }
}
