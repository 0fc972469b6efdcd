using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    /// Represents metadata about a collection of plug-Ins which is defined
    /// by its common category scheme.
    /// </summary>
    public sealed class PlugInCategoryInfo : IPlugInCategoryInfo, IKeyedObject
    {
        private readonly string plugInRef;
        /// <summary>
        /// Created once per instance and exposed only through the interface, so callers fill the
        /// same dictionary in place.
        /// </summary>
        private readonly IKeyValueDictionary<string, object> customParameters = new KeyValueDictionary<string, object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInCategoryInfo"/> class.
        /// </summary>
        /// <param name="plugInRef">The plug in ref.</param>
        public PlugInCategoryInfo(string plugInRef)
        {
            this.plugInRef = plugInRef;
        }

        #region IKeyedObject Members

        /// <summary>
        /// The plug-in reference serves as the key, so two instances with the same reference have
        /// the same key.
        /// </summary>
        private string Key
        {
            get
            {
                return plugInRef;
            }
        }

        /// <summary>
        /// The key and plug-in reference are exposed only through explicit interface
        /// implementations; AsPlugInCategoryInfo gives typed access to them.
        /// </summary>
        string IKeyedObject.Key
        {
            get
            {
                return Key;
            }
        }

        #endregion

        /// <summary>
        /// Provides this instance as an ready to use PlugInCategoryInfo type.
        /// </summary>
        [NotNull]
        public IPlugInCategoryInfo AsPlugInCategoryInfo
        {
            get
            {
                return this;
            }
        }

        #region IPlugInCategoryInfo Members

        string IPlugInCategoryInfo.PlugInRef
        {
            get
            {
                return PlugInRef;
            }
        }

        IKeyValueDictionary<string, object> IPlugInCategoryInfo.CustomParameters
        {
            get
            {
                return CustomParameters;
            }
        }

        #endregion

        #region Private Members

        private string PlugInRef
        {
            get
            {
                return plugInRef;
            }
        }

        private IKeyValueDictionary<string, object> CustomParameters
        {
            get
            {
                return customParameters;
            }
        }

        #endregion
    }
}
