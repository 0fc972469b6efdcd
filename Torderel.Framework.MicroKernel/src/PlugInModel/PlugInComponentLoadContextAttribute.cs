using System;
using Torderel.Framework.ConfigurationModel;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   Describes the component context (<see cref="IConfigurationContext" />) an assembly is loaded in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class PlugInComponentLoadContextAttribute : Attribute
    {
        private readonly IConfigurationContext componentContext;

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInComponentLoadContextAttribute" /> class.
        /// </summary>
        /// <param name="componentContext">The component context.</param>
        public PlugInComponentLoadContextAttribute(IConfigurationContext componentContext)
        {
            // The context is stored as given, and null is accepted.
            this.componentContext = componentContext;
        }

        /// <summary>
        ///   Gets the component context.
        /// </summary>
        /// <value>The component context.</value>
        public IConfigurationContext ComponentContext
        {
            get
            {
                return componentContext;
            }
        }
    }
}
