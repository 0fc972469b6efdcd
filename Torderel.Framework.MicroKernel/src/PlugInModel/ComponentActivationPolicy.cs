using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>ComponentActivationPolicy</b> is the storage for component information obtainted by the
    ///   <see cref="PlugInBuilderStrategy" />.
    /// </summary>
    /// <remarks>
    ///   This class contains informations that are extracted from the
    ///   plug-In by the means of the <see cref="ComponentStrategy" />.
    /// </remarks>
    /// <seealso cref="ComponentStrategy" />
    /// <seealso cref="ComponentActivationStrategy" />
    /// <seealso cref="ComponentFinishStrategy" />
    internal class ComponentActivationPolicy : IPlugInBuilderPolicy
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="ComponentActivationPolicy" /> class.
        /// </summary>
        /// <param name="compContext">The comp context.</param>
        public ComponentActivationPolicy(IConfigurationContext compContext)
        {
            ConfigurationContext = compContext;
        }

        /// <summary>
        ///   The <see cref="IConfigurationContext" /> to be used for any component related operation.
        /// </summary>
        /// <value>
        ///   The configuration context.
        /// </value>
        public IConfigurationContext ConfigurationContext { get; private set; }

        /// <summary>
        ///   A list of plug ins that must be loaded right after the component has been activated.
        /// </summary>
        /// <value>
        ///   The auto load plug ins.
        /// </value>
        public ICollection<string> AutoLoadPlugIns {get; set;}

        /// <summary>
        ///   A list of plug-Ins that should be loaded as soon as all auto-load-PlugIns are finished.
        /// </summary>
        /// <value>
        ///   The deferred plug ins.
        /// </value>
        public ICollection<string> DeferredPlugIns {get; set;}

        /// <summary>
        ///   A list of plug-Ins that should be handled as optional PlugIn references.
        /// </summary>
        /// <value>
        ///   The optional plug ins.
        /// </value>
        public ICollection<string> OptionalPlugIns {get; set;}
    }
}
