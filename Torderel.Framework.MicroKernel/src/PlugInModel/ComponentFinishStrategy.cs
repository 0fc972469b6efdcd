using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>ComponentFinishStrategy</b> is a <see cref="PlugInBuilderStrategy" /> that contextualizes <see cref="ComponentActivationPolicy" />
    ///   informaton to the current <see cref="IConfigurationContext" />.
    /// </summary>
    /// <remarks>
    ///   The component finish strategy is run prior by any strategy, except for the <see cref="PlugInCreationStrategy" /> and
    ///   the <see cref="ComponentStrategy" />.
    ///   <para>
    ///     Currently available strategies that are running after the component strategy are:
    ///     <list type="bullet">
    ///       <item>
    ///         <term>
    ///           <see cref="ComponentStrategy" />
    ///         </term>
    ///       </item>
    ///     </list>
    ///   </para>
    /// </remarks>
    public class ComponentFinishStrategy : PlugInBuilderStrategy
    {
        #region Public Methods

        /// <summary>
        ///   Does the build up contextual resolution of the plug-ins <b>deferredPlugIns</b> to the current
        ///   <see cref="IConfigurationContext" /> and loads them if they exists.
        /// </summary>
        /// <param name="context">
        ///   Builder context for the plug-Ins' configuration context (<see cref="IConfigurationContext" />).
        /// </param>
        /// <param name="plugIn">The currently activated plug-In (<see cref="IPlugInInfo" />).</param>
        public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugIn)
        {
            Guard.ArgumentNotNull(context, "context");

            // The policy is absent for plug-ins without a component context, and then nothing is
            // loaded here.
            ComponentActivationPolicy caPolicy = context.Policies.Get<ComponentActivationPolicy>(plugIn);
            if (caPolicy != null)
            {
                LoadDeferredPlugIns(context, caPolicy);
            }

            base.BuildUp(context, plugIn);
        }

        #endregion

        /// <summary>
        ///   Loads the deferred plug ins.
        /// </summary>
        /// <param name="context">
        ///   Builder context for the plug-Ins' configuration context (<see cref="IConfigurationContext" />).
        /// </param>
        /// <param name="caPolicy">
        ///   The component activation policy (<see cref="ComponentActivationPolicy" />).
        /// </param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInBuilderException">Could not load Deferred-Plug-In '{0}' of component '{1}'.</exception>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">Could not load Deferred-Plug-In '{0}' of component '{1}'.</exception>
        /// <exception cref="T:Torderel.Framework.PlugInModel.ActivationException">Could not activate PlugIn instances. The following PlugIns are cyclic referenced: {0}</exception>
        private static void LoadDeferredPlugIns(IPlugInBuilderContext context, ComponentActivationPolicy caPolicy)
        {
            // A null or empty deferred list skips everything, including the activation sweep
            // below.
            if ((caPolicy.DeferredPlugIns != null) && (caPolicy.DeferredPlugIns.Count > 0))
            {
                var plugInManager = GetService<IPlugInManager>(context);

                // The list is created lazily, so a null list after the loop means every deferred
                // plug-in loaded without error.
                List<Exception> exceptions = null;
                foreach (string plugInKey in caPolicy.DeferredPlugIns)
                {
                    try
                    {
                        Tracer.Write(Level.Information,
                                     Namespace.TraceCategory,
                                     "Loading deferred plug-in '{0}' of component '{1}'.",
                                     plugInKey,
                                     caPolicy.ConfigurationContext.Key);

                        // As for auto-load plug-ins in ComponentStrategy, a plug-in is passed as
                        // optional only when an optional list exists and names it. Example: with
                        // the list ["A"], deferred "A" is optional and "B" is not.
                        bool isPlugInRequired = (caPolicy.OptionalPlugIns == null) || !caPolicy.OptionalPlugIns.Contains(plugInKey);
                        plugInManager.LoadPlugIn(caPolicy.ConfigurationContext, plugInKey, isPlugInRequired);
                    }
                    catch (OutOfMemoryException)
                    {
                        // Out-of-memory, access violations and SEH exceptions are rethrown at once
                        // instead of being collected, so the loop stops on them.
                        throw;
                    }
                    catch (AccessViolationException)
                    {
                        throw;
                    }
                    catch (SEHException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        if (exceptions == null)
                        {
                            exceptions = new List<Exception>();
                        }
                        // Failures are collected so the remaining deferred plug-ins still get a
                        // load attempt before one combined exception is thrown.
                        exceptions.Add(ex);
                    }
                }
                if (exceptions != null)
                {
                    // If any load failed, the exception is thrown before ActivatePlugIns, so no
                    // activation sweep runs after a failure.
                    throw Tracer.ErrorException(Namespace.TraceCategory,
                                                new PlugInBuilderException(exceptions) {Priority = ExceptionMessagePriority.Low});
                }

                // Now start a second sweep: after the deferred plug-ins are loaded, we need to activate them.
                plugInManager.ActivatePlugIns();
            }
        }
    }
}
