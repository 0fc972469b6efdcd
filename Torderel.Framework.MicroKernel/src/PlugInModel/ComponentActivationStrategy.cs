using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>ComponentActivationStrategy</b> is a <see cref="PlugInBuilderStrategy" /> that
    ///   is adding the <see cref="IConfigurationContext" /> for a component to the <see cref="IConfigurationManager" />
    ///   instance.
    /// </summary>
    /// <remarks>
    ///   The component actiovation strategy is run prior to executing the <see cref="ComponentStrategy" /> and any subsequent
    ///   strategy.
    ///   <para>
    ///     Currently available strategies that are running after the component strategy are:
    ///     <list type="bullet">
    ///       <item>
    ///         <term>
    ///           <see cref="RemoteServiceBuilderStrategy" />
    ///         </term>
    ///       </item>
    ///     </list>
    ///   </para>
    /// </remarks>
    public class ComponentActivationStrategy : PlugInBuilderStrategy
    {
        #region Public Methods

        /// <summary>
        ///   Adds the configuration context for the currently activated plug-In to the <see cref="IConfigurationManager" />
        ///   instance.
        /// </summary>
        /// <param name="context">
        ///   Builder context for the plug-Ins' configuration context (<see cref="IConfigurationContext" />).
        /// </param>
        /// <param name="plugIn">The currently activated plug-In (<see cref="IPlugInInfo" />).</param>
        public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugIn)
        {
            // Only the context is checked here; a null plug-in is passed straight on to the policy
            // lookup.
            Guard.ArgumentNotNull(context, "context");

            // The policy exists only for plug-ins that carry a component context, since
            // ComponentStrategy sets it for such plug-ins; for any other plug-in the lookup yields
            // null and this strategy only passes the call on.
            ComponentActivationPolicy caPolicy = context.Policies.Get<ComponentActivationPolicy>(plugIn);
            if (caPolicy != null)
            {
                var configManager = GetService<IConfigurationManager>(context);
                // The component's configuration context is registered before the remaining
                // strategies run, so later stages can read configuration through it.
                configManager.AddConfigurationContext(caPolicy.ConfigurationContext);
            }

            // The call is always passed on, whether or not a policy was found, so the chain
            // continues for every plug-in.
            base.BuildUp(context, plugIn);
        }

        #endregion
    }
}
