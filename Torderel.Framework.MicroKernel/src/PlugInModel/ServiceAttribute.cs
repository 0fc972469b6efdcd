namespace Torderel.Framework.PlugInModel
{
    using System;
    using Torderel.Framework.Collections;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.ServiceModel;

    /// <summary>
    /// Markiert ein <see cref="ServiceAttribute"/> als Service, der in der
    /// <see cref="ServiceBuilderStrategy"/> automatisch registriert werden soll.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [MeansImplicitUse]
    public sealed class ServiceAttribute : TypeCatalogEntryAttribute
    {
        #region Fields

        private readonly Type registerAs;
        /// <summary>
        /// Services are created on first request unless a user sets this to false.
        /// </summary>
        private bool addOnDemand = true;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceAttribute"/> class.
        /// </summary>
        /// <param name="registerAs">Konkreter Service-Typ.</param>
        public ServiceAttribute(Type registerAs)
            : base(registerAs)
        {
            this.registerAs = registerAs;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets Ziel-Service-Typ.
        /// </summary>
        public Type RegisterAs
        {
            get
            {
                return this.registerAs;
            }
        }

        /// <summary>
        /// Soll der Service per <see cref="ServiceCollection.AddOnDemand(Type, Type)"/>
        /// geöffnet werden?
        /// </summary>
        public bool AddOnDemand
        {
            get
            {
                return this.addOnDemand;
            }

            set
            {
                this.addOnDemand = value;
            }
        }

        #endregion
    }
}
