using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>ComponentStrategy</b> is a <see cref="PlugInBuilderStrategy" /> that 
    ///   is responsible for detecting and loading plug-In defined components. This strategy
    ///   is utilizing the <see cref="ComponentActivationPolicy" /> in order to do correct
    ///   component activation preparations.
    /// </summary>
    /// <remarks>
    /// The component finish strategy is run prior by any strategy.
    /// <para>
    /// Currently available strategies that are holding the component strategies' control flow are:
    /// <list type="bullet">
    /// <item><term>
    /// <see cref="ComponentActivationStrategy"/>
    /// </term></item>
    /// <item><term>
    /// <see cref="PlugInCreationStrategy"/>
    /// </term></item>
    /// </list>
    /// </para>
    /// </remarks>
    /// <seealso cref="PlugInBuilderStrategy" />
    /// <seealso cref="ComponentPlugIn" />
    /// <seealso cref="ComponentActivationPolicy" />
    public class ComponentStrategy : PlugInBuilderStrategy
    {
        /// <summary>
        ///   Detects plug-In defined <see cref="IConfigurationContext" />s and
        ///   loads these components right after them have been activated.
        /// </summary>
        /// <param name="context">
        ///   Builder context for the plug-Ins' configuration context (<see cref="IConfigurationContext" />).
        /// </param>
        /// <param name="plugIn">The currently activated plug-In (<see cref="IPlugInInfo" />).</param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">Could not load Auto-Load-Plug-In '{0}' of component '{1}'.</exception>
        public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugIn)
        {
            // The plug-in is checked before its attributes are enumerated.
            Guard.ArgumentNotNull(plugIn, "plugIn");
            Guard.ArgumentNotNull(context, "context");

            // Each ConfigurationContextAttribute on the plug-in is handled in turn. Every one of
            // them overwrites the policy that was set for the same plug-in.
            foreach (Attribute attribute in plugIn.Attributes)
            {
                var cca = attribute as ConfigurationContextAttribute;
                if (cca != null)
                {
                    Tracer.Write(Level.Information,
                                 Namespace.TraceCategory,
                                 "Component context '{0}' found in plug-in '{1}'.",
                                 cca.Key,
                                 plugIn.PlugInName);
                    IConfigurationManagerProfile profile = cca.ConfigurationProfile;
                    if ((profile == null) && (cca.ConfigurationProfileType != null))
                    {
                        // With no profile instance given, a profile is created from the profile
                        // type, which needs a parameterless constructor.
                        profile = Activator.CreateInstance(cca.ConfigurationProfileType) as IConfigurationManagerProfile;
                    }

                    string sourcePath = cca.Location;
                    if (sourcePath == null)
                    {
                        Tracer.Write(Level.Information,
                                     Namespace.TraceCategory,
                                     "No source path specified for component '{0}'.",
                                     cca.Key);
                        // Without a location or profile type, the source path stays null.
                        if (cca.ConfigurationProfileType != null)
                        {
                            // The source path falls back to the directory of the assembly that
                            // defines the profile type.
                            sourcePath = Path.GetDirectoryName(cca.ConfigurationProfileType.Assembly.Location);
                            Tracer.Write(Level.Information,
                                         Namespace.TraceCategory,
                                         "Setting the source path of component '{0}' to '{1}'.",
                                         cca.Key,
                                         sourcePath);
                        }
                    }
                    else
                    {
                        Tracer.Write(Level.Information,
                                     Namespace.TraceCategory,
                                     "Source path for component '{0}' specified as '{1}'.",
                                     cca.Key,
                                     sourcePath);
                    }

                    var caPolicy = new ComponentActivationPolicy(new ConfigurationContext(cca.Key, profile, sourcePath));
                    // The policy is stored under this plug-in so the activation and finish
                    // strategies can find it later.
                    context.Policies.Set(caPolicy, plugIn);

                    // The sub plug-in lists have to be read before auto-loading, because
                    // LoadAutoLoadPlugIns uses the lists that this call fills in.
                    HandleSubPlugIns(context, plugIn, caPolicy);

                    LoadAutoLoadPlugIns(context, caPolicy);
                }
            }

            base.BuildUp(context, plugIn);
        }

        /// <summary>
        ///   Handles the sub plug ins of the plug-In.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="compPlugIn">The comp plug in.</param>
        /// <param name="caPolicy">The ca policy.</param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInBuilderException">Could not load Deferred-Plug-In '{0}' of component '{1}'.</exception>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">Could not load Deferred-Plug-In '{0}' of component '{1}'.</exception>
        private static void HandleSubPlugIns(IPlugInBuilderContext context,
                                             IPlugInInfo compPlugIn,
                                             [NotNull] ComponentActivationPolicy caPolicy)
        {
            var cm = GetService<IConfigurationManager>(context);
            Guard.ValueNotNull(cm, "cm");

            PlugInManagerSetup plugInManagerSetup;
            // The policy lists stay null when no setup can be read, and then nothing is loaded for
            // this component.
            if (cm.TryRead(out plugInManagerSetup, caPolicy.ConfigurationContext))
            {
                if (plugInManagerSetup != null)
                {
                    var plugInAutoLoads = new List<string>();
                    var plugInDeferredLoads = new List<string>();
                    List<string> optionalPlugIns = null;

                    foreach (IPlugInPackage package in plugInManagerSetup.PlugInPackages)
                    {
                        switch (package.Action)
                        {
                            // Plug-ins loaded on activation also become dependencies of the
                            // component plug-in.
                            case "LoadOnActivation":
                                foreach (string plugIn in package.PlugInRefs)
                                {
                                    compPlugIn.Dependencies.Add(plugIn);
                                    plugInAutoLoads.Add(plugIn);
                                }
                                // continue moves on to the next package, so a package with an
                                // action is never checked against the key rules below.
                                continue;
                            case "LoadAfterActivation":
                                plugInDeferredLoads.AddRange(package.PlugInRefs);
                                continue;
                        }

                        // A package whose key matches the component key, ignoring case, is
                        // auto-loaded just like "LoadOnActivation".
                        if (String.Equals(package.Key,
                                          caPolicy.ConfigurationContext.Key,
                                          StringComparison.OrdinalIgnoreCase))
                        {
                            foreach (string plugIn in package.PlugInRefs)
                            {
                                compPlugIn.Dependencies.Add(plugIn);
                                plugInAutoLoads.Add(plugIn);
                            }
                        }
                        else if ((optionalPlugIns == null) && (package.Key == "__OptionalPlugIns"))
                        {
                            optionalPlugIns = new List<string>(package.PlugInRefs);
                        }
                    }

                    caPolicy.AutoLoadPlugIns = plugInAutoLoads;
                    caPolicy.DeferredPlugIns = plugInDeferredLoads;
                    caPolicy.OptionalPlugIns = optionalPlugIns;
                }
            }
        }

        /// <summary>
        ///   Loads the auto-load plug ins.
        /// </summary>
        /// <param name="context">
        ///   Builder context for the plug-Ins' configuration context (<see cref="IConfigurationContext" />).
        /// </param>
        /// <param name="caPolicy">
        ///   The component activation policy (<see cref="ComponentActivationPolicy" />).
        /// </param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInBuilderException">Could not load Auto-Load-Plug-In '{0}' of component '{1}'.</exception>
        private static void LoadAutoLoadPlugIns(IPlugInBuilderContext context, [NotNull] ComponentActivationPolicy caPolicy)
        {
            if ((caPolicy.AutoLoadPlugIns != null) && (caPolicy.AutoLoadPlugIns.Count > 0))
            {
                var pm = GetService<IPlugInManager>(context);
                Guard.ValueNotNull(pm, "pm");

                List<Exception> exceptions = null;
                foreach (string plugInKey in caPolicy.AutoLoadPlugIns)
                {
                    try
                    {
                        Tracer.Write(Level.Information,
                                     Namespace.TraceCategory,
                                     "Loading auto-load plug-in '{0}' of component '{1}'.",
                                     plugInKey,
                                     caPolicy.ConfigurationContext.Key);

                        // A plug-in is passed as optional only when an optional list exists and
                        // names it; every other auto-load plug-in is required.
                        bool isPlugInRequired = (caPolicy.OptionalPlugIns == null) ||
                                                !caPolicy.OptionalPlugIns.Contains(plugInKey);
                        pm.LoadPlugIn(caPolicy.ConfigurationContext, plugInKey, isPlugInRequired);
                    }
                    catch (Exception ex) when (ex.IsCatchingAllowed())
                    {
                        if (exceptions == null)
                        {
                            exceptions = new List<Exception>();
                        }
                        exceptions.Add(ex);
                    }
                }
                if (exceptions != null)
                {
                    // All failures are collected first, so the remaining auto-load plug-ins are
                    // still attempted before this one exception is thrown.
                    throw Tracer.ErrorException(Namespace.TraceCategory,
                                                new PlugInBuilderException(exceptions) { Priority = ExceptionMessagePriority.Low });
                }
            }
        }
    }

    /// <summary>
    ///   Attribute used to describe a code element that should be added
    ///   to the active <see cref="PlugInBuilderStrategy">strategy chain</see>.
    /// </summary>
    /// <remarks>
    ///   This attribute contains the defined <see cref="PlugInBuilderStrategy" /> stage (<see cref="BuilderStage" />).
    /// </remarks>
    /// <seealso cref="PlugInBuilderStrategy" />
    /// <seealso cref="BuilderStage" />
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class BuilderStrategyAttribute : Attribute
    {
        private readonly BuilderStage strategyStage;

        /// <summary>
        ///   Initializes a new instance of the <see cref="BuilderStrategyAttribute" /> class.
        /// </summary>
        /// <param name="stage">The strategy stage (<see cref="BuilderStage" />).</param>
        public BuilderStrategyAttribute(BuilderStage stage)
        {
            strategyStage = stage;
        }

        /// <summary>
        ///   Gets the strategy stage.
        /// </summary>
        /// <value>The strategy stage.</value>
        /// <seealso cref="BuilderStage" />
        public BuilderStage Stage
        {
            get
            {
                return strategyStage;
            }
        }
    }
}
