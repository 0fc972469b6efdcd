namespace Torderel.Framework.PlugInModel
{
    using System;
    using System.Collections.Generic;
    using Torderel.Framework.Collections;
    using Torderel.Framework.ConfigurationModel;

    /// <summary>
    /// Package mehrerer Plug-Ins.
    /// </summary>
    [ConfigurationSerializable(typeof(PlugInSetupXml))]
    public class PlugInPackage : IPlugInPackage, IKeyedObject
    {
        #region Fields

        /// <summary>
        /// Schlüssel.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Aktion.
        /// </summary>
        private readonly string action;

        /// <summary>
        /// Referenz-Kollektion.
        /// </summary>
        private readonly IList<string> plugInRefs = new List<string>();

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInPackage"/> class. 
        /// </summary>
        /// <param name="key">
        /// Name des Plug-In-Packages
        /// </param>
        public PlugInPackage(string key)
        {
            // The action stays null with this constructor.
            this.key = key;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInPackage"/> class. 
        /// </summary>
        /// <param name="key">
        /// Name des Plug-In-Packages
        /// </param>
        /// <param name="action">
        /// Plug-in-Paket-Aktion, die regelt, wie sich der Lader beim Hinzufügen des Paketes verhalten soll
        /// </param>
        public PlugInPackage(string key, string action)
        {
            this.key = key;
            this.action = action;
        }

        #endregion
        #region IPlugInPackage explicit implementations

        /// <summary>
        /// The interface members forward to the protected properties, so derived classes can
        /// override Key and PlugInRefs to change what callers see.
        /// </summary>
        string IPlugInPackage.Action
        {
            get
            {
                return this.Action;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; callers adding names change what loading this package
        /// will load.
        /// </summary>
        IList<string> IPlugInPackage.PlugInRefs
        {
            get
            {
                return this.PlugInRefs;
            }
        }

        string IKeyedObject.Key
        {
            get
            {
                return this.Key;
            }
        }

        #endregion
        #region IPlugInPackage protected virtual implementations

        /// <summary>
        /// Gets the name of the key of the Plug-In-Packages
        /// </summary>
        protected virtual string Key
        {
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Gets the action
        /// </summary>
        protected string Action
        {
            get
            {
                return this.action;
            }
        }

        /// <summary>
        /// Gets the collection of Plug-In-References
        /// </summary>
        protected virtual IList<string> PlugInRefs
        {
            get
            {
                return this.plugInRefs;
            }
        }

        #endregion
    }
}
