using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Properties;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>ComponentPlugIn</b> is a special type of PlugIn that will create and expose
    ///   its configuration profile to the current <see cref="IConfigurationManager" />.
    ///   It acts as native entry point for <see cref="IConfigurationProfile" /> instances
    ///   that are bound to the <see cref="IConfigurationManager" />.
    /// </summary>
    [DebuggerDisplay("ComponentPlugIn: {PlugInName,nq}")]
    public sealed class ComponentPlugIn : IPlugInInfo, IPlugInHandler, IBuilderAware
    {
        /// <summary>
        ///   The "componentKey" property that is used to describe the base name of the component profile.
        /// </summary>
        public const string ComponentKeyParameter = "componentKey";

        /// <summary>
        ///   The "plugInSourcePath" property that is used to describe the directory path to all configuration files.
        /// </summary>
        public const string ComponentSourcePathParameter = "plugInSourcePath";

        /// <summary>
        ///   The "configProfileTypeRef" property that is used to describe the type that needs to be used as configuration profile.
        /// </summary>
        public const string ComponentConfigurationProfileTypeParameter = "configProfileTypeRef";

        /// <summary>
        ///   The "plugInSourceName" property that is used to describe the name of the configuration profile for the component.
        /// </summary>
        public const string ComponentConfigurationProfileSourceParameter = "plugInSourceName";

        /// <summary>
        /// Holds the properties used by OnBuiltUp when the plug-in is bound through the builder
        /// instead of an explicit BindPlugIn call. It stays null after the parameterless
        /// constructor.
        /// </summary>
        private readonly Dictionary<string, string> handlerProperties;
        /// <summary>
        /// Set only after a successful bind, so OnBuiltUp binds again if an earlier bind failed.
        /// </summary>
        private bool handlerIsBound;

        /// <summary>
        ///   The underlying <see cref="IPlugInInfo" />.
        /// </summary>
        private PlugInInfo plugInInfo;

        private ITypeCatalog typeCatalog;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentPlugIn"/> class.
        /// </summary>
        public ComponentPlugIn()
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ComponentPlugIn" /> class.
        /// </summary>
        /// <param name="plugInName">Name of the plug in.</param>
        /// <param name="componentKey">The component key.</param>
        /// <param name="componentSourcePath">The component source path.</param>
        /// <param name="componentProfileTypeRef">The component profile type ref.</param>
        /// <param name="componentProfileSource">The component profile source.</param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">Could not load Component Configuration Profile '{0}'.</exception>
        public ComponentPlugIn([NotNull] string plugInName,
                               string componentKey,
                               string componentSourcePath,
                               string componentProfileTypeRef,
                               string componentProfileSource)
        {
            Guard.ArgumentNotNullOrEmptyString(plugInName, "plugInName");

            plugInInfo = new PlugInInfo(plugInName);
            handlerProperties = new Dictionary<string, string>();
            // The component key falls back to the plug-in name when it is null or empty, so this
            // key is always present.
            handlerProperties.Add(ComponentKeyParameter, (String.IsNullOrEmpty(componentKey) ? plugInName : componentKey));

            if (!String.IsNullOrEmpty(componentSourcePath))
            {
                handlerProperties.Add(ComponentSourcePathParameter, componentSourcePath);
            }
            if (!String.IsNullOrEmpty(componentProfileTypeRef))
            {
                handlerProperties.Add(ComponentConfigurationProfileTypeParameter, componentProfileTypeRef);
            }
            if (!String.IsNullOrEmpty(componentProfileSource))
            {
                handlerProperties.Add(ComponentConfigurationProfileSourceParameter, componentProfileSource);
            }
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ComponentPlugIn" /> class.
        /// </summary>
        /// <param name="plugInName">Name of the plug in.</param>
        /// <param name="properties">
        ///   The properties that are used to load the given plug-In with is handler logic.
        /// </param>
        public ComponentPlugIn([NotNull] string plugInName, IDictionary<string, string> properties)
        {
            Guard.ArgumentNotNullOrEmptyString(plugInName, "plugInName");

            plugInInfo = new PlugInInfo(plugInName);
            // The given properties are copied, so later changes by the caller do not affect this
            // instance. A null dictionary throws here.
            handlerProperties = new Dictionary<string, string>(properties);
        }

        /// <summary>
        ///   Gets or sets the type catalog. This is set with DI.
        /// </summary>
        /// <value>
        ///   Type catalog used to get the ConfigProfile type.
        /// </value>
        [ServiceDependency]
        public ITypeCatalog TypeCatalog
        {
            get
            {
                return typeCatalog;
            }
            set
            {
                typeCatalog = value;
            }
        }

        #region IPlugInHandler Members

        /// <summary>
        ///   Binds the plug-In to its plugin handler.
        /// </summary>
        /// <param name="plugInName">Name of the plug in.</param>
        /// <param name="properties">The properties.</param>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">Could not load Component Configuration Profile '{0}'.</exception>
        public void BindPlugIn(string plugInName, IDictionary<string, string> properties)
        {
            using (TraceScope traceScope = new TraceScope(RttPlugInModelComponent.DoLoad, plugInName))
            {
                Tracer.Write(Level.Information,
                             Namespace.TraceCategory,
                             "Binding plug-in '{0}' to component handler.",
                             plugInName);

                // After the parameterless constructor plugInInfo is still null, so it is created
                // from the name passed in.
                if (plugInInfo == null)
                {
                    plugInInfo = new PlugInInfo(plugInName);
                }

                string componentKey = null;
                string componentSourcePath = null;
                string componentProfileTypeRef = null;
                string componentProfileSource = null;
                if (properties != null)
                {
                    // TryGetValue sets the key to null when it is missing, and the null check
                    // further down then falls back to the plug-in name.
                    properties.TryGetValue(ComponentKeyParameter, out componentKey);

                    if (properties.TryGetValue(ComponentSourcePathParameter, out componentSourcePath))
                    {
                        try
                        {
                            // A relative source path is made absolute and written back into the
                            // caller's dictionary, so later readers see the full path.
                            componentSourcePath = Path.GetFullPath(componentSourcePath);
                            properties[ComponentSourcePathParameter] = componentSourcePath;
                        }
                        catch (NotSupportedException ex)
                        {
                            // An unsupported path format is only traced, and the path is used
                            // unchanged.
                            traceScope.Error(ex);
                        }
                    }
                    else
                    {
                        // Without an explicit source path, the application base directory is used.
                        componentSourcePath = AppDomain.CurrentDomain.BaseDirectory;
                    }

                    properties.TryGetValue(ComponentConfigurationProfileTypeParameter, out componentProfileTypeRef);
                    properties.TryGetValue(ComponentConfigurationProfileSourceParameter, out componentProfileSource);
                }
                else
                {
                    // An empty dictionary stands in for missing properties, so the code below can
                    // use it without null checks.
                    properties = new Dictionary<string, string>();
                    componentSourcePath = AppDomain.CurrentDomain.BaseDirectory;
                }

                // Only a missing key falls back to the plug-in name; an empty string taken from
                // the properties is kept as it is.
                if (componentKey == null)
                {
                    componentKey = plugInName;
                }

                Tracer.Write(Level.Information,
                             Namespace.TraceCategory,
                             "Plug-in '{0}' transports component '{1}' (source path: {2}).",
                             plugInName,
                             componentKey,
                             componentSourcePath);
                try
                {
                    // prepare configuration profile for this component
                    IConfigurationManagerProfile configProfile = GetComponentConfigurationProfile(componentKey,
                                                                                                  componentSourcePath,
                                                                                                  componentProfileTypeRef,
                                                                                                  componentProfileSource,
                                                                                                  properties);


                    var componentAttribute = new ConfigurationContextAttribute(componentKey, configProfile);
                    // The value is read back from the dictionary because a custom profile receives
                    // the same dictionary and may have changed the source path.
                    if (properties.ContainsKey(ComponentSourcePathParameter))
                    {
                        componentSourcePath = properties[ComponentSourcePathParameter];
                    }
                    componentAttribute.Location = componentSourcePath;
                    plugInInfo.Attributes.Add(componentAttribute);

                    // This is reached only if the profile was built and the attribute added.
                    handlerIsBound = true;
                }
                catch (OutOfMemoryException)
                {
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
                    traceScope.Error(ex);
                    // Exceptions that recommend a restart are rethrown unchanged instead of being
                    // wrapped, so their display style is kept.
                    if (ex.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
                    {
                        throw;
                    }
                    throw Tracer.ErrorException(Namespace.TraceCategory,
                                                new PlugInException(MessageIds.SOLVERIA00012,
                                                                    String.Format(CultureInfo.InvariantCulture,
                                                                                  Resources.PlugIn_LoadError,
                                                                                  plugInName),
                                                                    ex)
                                                    {PlugInName = plugInName});
                }

                traceScope.Done();
            }
        }

        /// <summary>
        ///   Gets the component configuration profile.
        /// </summary>
        /// <param name="componentKey">The component key.</param>
        /// <param name="componentSourcePath">The component source path.</param>
        /// <param name="componentProfileTypeRef">The component profile type ref.</param>
        /// <param name="componentProfileSource">The component profile source.</param>
        /// <param name="properties">The properties.</param>
        /// <returns>
        ///   The <see cref="IConfigurationManagerProfile" /> for the given Component Profile Name.
        /// </returns>
        /// <exception cref="T:Torderel.Framework.PlugInModel.PlugInException">
        ///   The configuration profile type <b>{0}</b> that should be used for
        ///   component <b>{1}</b> is not supported.
        /// </exception>
        private IConfigurationManagerProfile GetComponentConfigurationProfile(string componentKey,
                                                                              string componentSourcePath,
                                                                              string componentProfileTypeRef,
                                                                              string componentProfileSource,
                                                                              IDictionary<string, string> properties)
        {
            IConfigurationManagerProfile configProfile = null;
            // A missing type reference means an XML file profile.
            if ((componentProfileTypeRef == null) ||
                componentProfileTypeRef.Equals(typeof (XmlConfigProfile).FullName))
            {
                string configProfilePath = null;
                if (componentProfileSource == null)
                {
                    // Without a profile source, the file name is derived from the key. Example:
                    // key "Sales" in "C:\App" gives "C:\App\Sales.config".
                    configProfilePath = Path.Combine(componentSourcePath, componentKey + ".config");
                }
                else
                {
                    configProfilePath = Path.Combine(componentSourcePath, componentProfileSource);
                }

                Tracer.Write(Level.Information,
                             Namespace.TraceCategory,
                             "Using xml configuration profile '{0}' for component '{1}'.",
                             configProfilePath,
                             componentKey);
                configProfile = new XmlConfigProfile(configProfilePath);
            }
            else if (componentProfileTypeRef.Equals(typeof (ResourceStreamXmlConfigProfile).FullName))
            {
                if (String.IsNullOrEmpty(componentProfileSource))
                {
                    // An empty source falls back to the component key, which is then taken as an
                    // assembly name.
                    componentProfileSource = componentKey;
                }

                // The AssemblyName constructor throws on a malformed display name, and the outer
                // catch in BindPlugIn wraps that exception.
                var asmName = new AssemblyName(componentProfileSource);
                Tracer.Write(Level.Information,
                             Namespace.TraceCategory,
                             "Using resource stream xml configuration profile '{0}' for component '{1}'.",
                             componentProfileSource,
                             componentKey);
                configProfile = new ResourceStreamXmlConfigProfile(asmName.Name + ".Component.config",
                                                                   asmName.FullName,
                                                                   componentSourcePath);
            }
            else if (componentProfileTypeRef.Equals(typeof (EmptyProfile).FullName))
            {
                configProfile = new EmptyProfile();
            }
            else
            {
                // Any other type must be registered in the type catalog. typeCatalog is set only
                // through dependency injection, so it must be set before this branch runs.
                Type profileType = typeCatalog.GetRegisteredType(componentProfileTypeRef);
                if (profileType != null)
                {
                    Tracer.Write(Level.Information,
                                 Namespace.TraceCategory,
                                 "Using custom configuration profile '{0}' for component '{1}'.",
                                 componentProfileTypeRef,
                                 componentKey);
                    // A custom profile type needs a constructor that takes the properties
                    // dictionary. A type that does not implement IConfigurationManagerProfile
                    // yields null here rather than an exception.
                    configProfile = Activator.CreateInstance(profileType, new object[] {properties})
                                        as IConfigurationManagerProfile;
                }
                else
                {
                    throw Tracer.ErrorException(Namespace.TraceCategory,
                                                new PlugInException(String.Format(CultureInfo.CurrentCulture,
                                                                                  Resources.
                                                                                      Component_ConfigProfileTypeNotSupported,
                                                                                  componentProfileTypeRef,
                                                                                  componentKey)) {PlugInName = componentKey});
                }
            }

            return configProfile;
        }

        #endregion

        #region IBuilderAware Methods

        /// <summary>
        ///   Binds the plug-in to its handler if this has not been done yet.
        /// </summary>
        /// <param name="id">Path where this builder aware object can be accessed</param>
        public void OnBuiltUp(string id)
        {
            // Builder-created instances bind here, using the properties given at construction.
            if (!handlerIsBound && plugInInfo != null)
            {
                BindPlugIn(plugInInfo.PlugInName, handlerProperties);
            }
        }

        /// <summary>
        ///   Does nothing.
        /// </summary>
        public void OnTearingDown()
        {}

        #endregion

        #region IPlugInInfo Members

        /// <summary>
        ///   Gets the plug-ins name.
        /// </summary>
        /// <value></value>
        public string PlugInName
        {
            get
            {
                return plugInInfo.PlugInName;
            }
        }

        /// <summary>
        ///   Additional informations about the plug-in.
        /// </summary>
        /// <value>
        ///   The system attributes.
        /// </value>
        public IList<Attribute> Attributes
        {
            get
            {
                return plugInInfo.Attributes;
            }
        }

        /// <summary>
        ///   Gets a list of other plug-ins that are required to make
        ///   this plug-in functional.
        /// </summary>
        /// <value>
        ///   The dependencies.
        /// </value>
        public IList<string> Dependencies
        {
            get
            {
                return plugInInfo.Dependencies;
            }
        }

        /// <summary>
        ///   Gets a list of types that are declared in the underlying Assembly.
        /// </summary>
        /// <value>
        ///   The exported types.
        /// </value>
        public IList<Type> ExportedTypes
        {
            get
            {
                return plugInInfo.ExportedTypes;
            }
        }

        /// <summary>
        ///   Gets the plug-in assembly.
        /// </summary>
        /// <value>
        ///   The plug-in assembly.
        /// </value>
        public Assembly PlugInAssembly
        {
            get
            {
                return plugInInfo.PlugInAssembly;
            }
        }

        /// <summary>
        ///   Gets the type with the given name. The type name needs to be the qualified name as given in the exported types list.
        ///   Normaly used to retrieve a plug-in type via qualified name in plug-in initialization phase.
        /// </summary>
        /// <param name="typeName">
        ///   The type name (<see cref="Type.AssemblyQualifiedName" />).
        /// </param>
        /// <returns>
        ///   The <see cref="Type" /> with the given name or <c>null</c> it the type could not be resolved.
        /// </returns>
        public Type GetType(string typeName)
        {
            // not supported by component PlugIn implementation.
            return null;
        }

        #endregion
    }
}
