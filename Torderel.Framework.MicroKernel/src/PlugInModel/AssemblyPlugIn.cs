namespace Torderel.Framework.PlugInModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Diagnostics;
    using Diagnostics.RealTimeTracing;
    using ObjectBuilder;
    using ServiceModel;
    using Utility;

    /// <summary>
    /// Represents a plug-in that uses a .NET assembly as plug-in container.
    /// </summary>
    [DebuggerDisplay("AssemblyPlugIn: {PlugInName,nq}")]
    public sealed class AssemblyPlugIn : IPlugInInfo, IPlugInHandler, IBuilderAware
    {
        #region Public Constants

        /// <summary>
        /// The property key of the assembly code base.
        /// </summary>
        public const string AssemblyCodeBaseProperty = "plugInSourcePath";

        /// <summary>
        /// The property key of the assembly name.
        /// </summary>
        public const string AssemblyNameProperty = "plugInSourceName";

        #endregion Public Constants

        #region Private Fields

        /// <summary>
        /// Handler properties collection.
        /// </summary>
        [CanBeNull]
        private readonly Dictionary<string, string> handlerProperties;

        /// <summary>
        /// Indicate whether handler is bound or not.
        /// </summary>
        private bool handlerIsBound;

        /// <summary>
        /// The loading strategy used for loading assemblies.
        /// </summary>
        [CanBeNull]
        private DefaultAssemblyLoadingStrategy loadingStrategy;

        /// <summary>
        /// The plug-in info instance.
        /// </summary>
        private PlugInInfo plugInInfo;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyPlugIn"/> class.
        /// </summary>
        public AssemblyPlugIn()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyPlugIn"/> class.
        /// </summary>
        public AssemblyPlugIn([NotNull] string plugInName, string assemblyName, string assemblyCodeBase)
        {
            // Only this constructor checks the name. After the parameterless constructor
            // plugInInfo stays null until BindPlugIn runs.
            Guard.ArgumentNotNullOrEmptyString(plugInName, nameof(plugInName));

            this.plugInInfo = new PlugInInfo(plugInName);

            // Null values are allowed here. BindPlugIn falls back to the plug-in name when the
            // assembly name is null.
            this.handlerProperties = new Dictionary<string, string>
                                     {
                                         { AssemblyNameProperty, assemblyName },
                                         { AssemblyCodeBaseProperty, assemblyCodeBase }
                                     };
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the <see cref="IAssemblyLoaderService"/> instance.
        /// </summary>
        [ServiceDependency]
        public IAssemblyLoaderService LoaderService
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// Gets the <see cref="DefaultAssemblyLoadingStrategy"/> instance.
        /// </summary>
        [NotNull]
        private DefaultAssemblyLoadingStrategy LoadingStrategy
        {
            get
            {
                // The strategy is created lazily on first use, so LoaderService, which is injected
                // as a service dependency, is read at that point and not at construction.
                if (this.loadingStrategy == null)
                {
                    Tracer.Write(Level.Information, Namespace.TraceCategory, "Read configuration settings of the assembly plug-in handler.");

                    // The loader captured here stays in use even if LoaderService is reassigned
                    // later.
                    this.loadingStrategy = new DefaultAssemblyLoadingStrategy
                                           {
                                               Loader = this.LoaderService
                                           };
                }

                return this.loadingStrategy;
            }
        }

        #endregion Private Properties

        #region Public Methods

        /// <summary>Simple Build operation.</summary>
        /// <param name="id">Name of the type to build.</param>
        public void OnBuiltUp(string id)
        {
            // Binding runs once: after a successful BindPlugIn the flag is true and later
            // build-ups skip loading. A failed bind leaves it false, so a later build-up tries
            // again.
            if (!this.handlerIsBound && this.plugInInfo != null)
            {
                this.BindPlugIn(this.plugInInfo.PlugInName, this.handlerProperties);
            }
        }

        /// <summary>Implements unloading behavior.</summary>
        public void OnTearingDown()
        {
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>Extracts additional meta information provided by the plug-in assembly.</summary>
        /// <param name="torderelAssemblyAttributes">The retrieved "Torderel" assembly attributes.</param>
        /// <returns>A list of plug-in dependencies.</returns>
        [ItemNotNull]
        [NotNull]
        private IList<string> ExtractPlugInDependencies([NotNull] [ItemNotNull] IEnumerable<Attribute> torderelAssemblyAttributes)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Extracting dependencies of plug-in '{0}'.", this.plugInInfo.PlugInName);

            // Only PlugInDependency attributes are taken, in attribute order. Duplicates are kept.
            return torderelAssemblyAttributes
                .OfType<PlugInDependencyAttribute>()
                .Select(depAttr => depAttr.PlugInName)
                .ToList();
        }

        /// <summary>Retrieves the "Torderel" assembly attributes from the custom attribute collection of the plug-in assembly.</summary>
        /// <returns>A list of assembly "Torderel" attributes.</returns>
        [NotNull]
        [ItemNotNull]
        private IList<Attribute> RetrieveTorderelAssemblyAttributes()
        {
            // Filtering by a full name that starts with "Torderel", compared without case, keeps
            // only this framework's attributes and drops the rest, such as version or title
            // attributes.
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Extract common meta information of plug-in '{0}'.", this.plugInInfo.PlugInName);

            // Note: The custom attributes of all modules in the specified assembly are enumerated, including the module with global scope.
            return ((Attribute[])this.plugInInfo.PlugInAssembly.GetCustomAttributes(typeof(Attribute), true))
                .Where(a => a.GetType()
                            .FullName
                            .StartsWith("Torderel", StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        /// <summary>Extracts the types that should be exported by this plug-in.</summary>
        /// <param name="torderelAssemblyAttributes">The retrieved "Torderel" assembly attributes.</param>
        /// <returns>A list of exported types.</returns>
        [NotNull]
        private IList<Type> ExtractExportedTypes([NotNull] [ItemNotNull] IList<Attribute> torderelAssemblyAttributes)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Extract exported types of plug-in '{0}'.", this.plugInInfo.PlugInName);

            List<Type> exportedTypes = new List<Type>();

            // Note: If no "ReflectionEnabled" attribute specified: Reflections will also be enabled.
            PlugInReflectionAttribute reflectionEnabled = torderelAssemblyAttributes
                .OfType<PlugInReflectionAttribute>()
                .FirstOrDefault();

            // Reflection is on when the loader forces it, when no PlugInReflection attribute is
            // present, or when the attribute says true. Only an explicit false turns it off.
            if (this.LoaderService.Setup.ForcePlugInReflection
                || reflectionEnabled == null
                || reflectionEnabled.Enabled)
            {
                // GetExportedTypes returns only public types visible outside the assembly.
                exportedTypes.AddRange(this.plugInInfo.PlugInAssembly.GetExportedTypes());
            }

            // Published types are added after the reflected ones and are skipped when already
            // present, so each type appears once. Null published types are ignored.
            foreach (PublishTypeAttribute publishTypeAttr in torderelAssemblyAttributes
                .OfType<PublishTypeAttribute>()
                .Where(
                    t => t.TypeToPublish != null && !exportedTypes.Contains(t.TypeToPublish)))
            {
                exportedTypes.Add(publishTypeAttr.TypeToPublish);
            }

            return exportedTypes;
        }

        /// <summary>Dynamically loads the plug-in.</summary>
        /// <param name="plugInName">The name of the plug-in to load.</param>
        /// <param name="properties">The properties map of the plug-in to load.</param>
        /// <remarks>The method will start a "DoLoad" real-time tracing scope.</remarks>
        public void BindPlugIn(string plugInName, IDictionary<string, string> properties)
        {
            using (TraceScope scope = new TraceScope(RttPlugInModelComponent.DoLoad, plugInName))
            {
                Tracer.Write(Level.Information, Namespace.TraceCategory, "Binding plug-in '{0}' to handler.", plugInName);
                // A handler made by the parameterless constructor gets its info object here, on
                // the first bind.
                if (this.plugInInfo == null)
                {
                    this.plugInInfo = new PlugInInfo(plugInName);
                }

                string assemblyFileName = null;
                string assemblyPath = null;

                if (properties != null)
                {
                    // TryGetValue leaves the out variable null when the key is missing, so missing
                    // properties fall through to the defaults below.
                    properties.TryGetValue(AssemblyNameProperty, out assemblyFileName);
                    properties.TryGetValue(AssemblyCodeBaseProperty, out assemblyPath);
                }
                
                // With no assembly name, the plug-in name is used as the assembly file name, so a
                // plug-in called X loads assembly X.
                if (assemblyFileName == null)
                {
                    assemblyFileName = plugInName;
                }

                try
                {
                    // Only IOException and AssemblyLoadException are wrapped. Any other exception
                    // leaves this method unwrapped, and the trace scope is disposed without Done.
                    this.plugInInfo.PlugInAssembly = this.LoadingStrategy.LoadAssembly(assemblyFileName, assemblyPath);
                }
                catch (IOException ex)
                {
                    // The scope records the failure before the wrapped PlugInException is thrown.
                    // The original exception is kept as the inner exception.
                    scope.Error(ex);

                    PlugInException pex =
                        new PlugInException(
                            MessageIds.SOLVERIA00012,
                            string.Format(
                                CultureInfo.InvariantCulture,
                                Properties.Resources.PlugIn_LoadError,
                                plugInName),
                            ex) { PlugInName = plugInName };

                    throw Tracer.ErrorException(Namespace.TraceCategory, pex);
                }
                catch (AssemblyLoadException ex)
                {
                    scope.Error(ex);

                    PlugInException pex =
                        new PlugInException(
                            MessageIds.SOLVERIA00012,
                            string.Format(
                                CultureInfo.InvariantCulture,
                                Properties.Resources.PlugIn_LoadError,
                                plugInName),
                            ex) { PlugInName = plugInName };

                    throw Tracer.ErrorException(Namespace.TraceCategory, pex);
                }

                // Logging the code base shows which file was actually picked when several copies
                // exist.
                Tracer.Write(Level.Information, Namespace.TraceCategory, "Plug-in '{0}' loaded (codebase: {1}).", this.plugInInfo.PlugInAssembly.FullName, this.plugInInfo.PlugInAssembly.CodeBase);

                IPlugInInfo plugInInfoInstance = null;
                // Exported types are computed before the search for an IPlugInInfo type, because
                // that search runs over them.
                IList<Attribute> torderelAssemblyAttributes = this.RetrieveTorderelAssemblyAttributes();
                this.plugInInfo.ExportedTypes = this.ExtractExportedTypes(torderelAssemblyAttributes);

                foreach (Type exportedType in this.plugInInfo.ExportedTypes)
                {
                    // Only the first exported type that implements IPlugInInfo but not
                    // IPlugInHandler is used. A handler type is excluded so that a type like this
                    // one is not instantiated as plug-in info. The type needs a public
                    // parameterless constructor, or Activator throws.
                    if (typeof(IPlugInInfo).IsAssignableFrom(exportedType) &&
                        !typeof(IPlugInHandler).IsAssignableFrom(exportedType))
                    {
                        plugInInfoInstance = Activator.CreateInstance(exportedType) as IPlugInInfo;
                        break;
                    }
                }

                // Without a custom info type, attributes and dependencies come from the assembly
                // attributes. The reflected exported types stay in place.
                if (plugInInfoInstance == null)
                {
                    this.plugInInfo.Attributes = torderelAssemblyAttributes;
                    this.plugInInfo.Dependencies = this.ExtractPlugInDependencies(torderelAssemblyAttributes);
                }
                else
                {
                    // if there is an IPlugInInfo instance available then isolate
                    // the attributes, dependencies and types.
                    this.plugInInfo.Attributes = new List<Attribute>(plugInInfoInstance.Attributes);
                    // Lists are copied so later changes to the plug-in's own collections do not
                    // change this handler's info. A null collection from that instance makes the
                    // List constructor throw.
                    this.plugInInfo.Dependencies = new List<string>(plugInInfoInstance.Dependencies);
                    // The reflected export list is replaced by the one the info instance declares.
                    this.plugInInfo.ExportedTypes = new List<Type>(plugInInfoInstance.ExportedTypes);
                }

                // The flag is set only after every step succeeds, so a failure before this point
                // lets OnBuiltUp try binding again.
                this.handlerIsBound = true;

                // Done marks the scope successful. An exception thrown before this point leaves
                // the scope without it.
                scope.Done();
            }
        }

        #endregion Private Methods

        #region Implementation of IPlugInInfo

        /// <summary>Gets the name of the loaded plug-in.</summary>
        public string PlugInName
        {
            get
            {
                // Throws NullReferenceException if the handler was created without a name and
                // never bound.
                return this.plugInInfo.PlugInName;
            }
        }

        /// <summary>Gets a collection of attributes providing additional information about the loaded plug-in. </summary>
        public IList<Attribute> Attributes
        {
            get
            {
                return this.plugInInfo.Attributes;
            }
        }

        /// <summary>Gets a list of plug-ins that this plug-in depends on and that need to be loaded first.</summary>
        public IList<string> Dependencies
        {
            get
            {
                return this.plugInInfo.Dependencies;
            }
        }

        /// <summary>Gets a collection of types exported by the loaded plug-in.</summary>
        public IList<Type> ExportedTypes
        {
            get
            {
                return this.plugInInfo.ExportedTypes;
            }
        }

        /// <summary>Gets the Common Language Runtime assembly object providing the plug-in functionality.</summary>
        public Assembly PlugInAssembly
        {
            get
            {
                return this.plugInInfo.PlugInAssembly;
            }
        }

        #endregion Implementation of IPlugInInfo

        #region Public Methods

        /// <summary>Gets a Type object based on the Type name specified.</summary>
        /// <param name="typeName">The type name.</param>
        /// <returns>A <see cref="Type"/> object representing the type instance.</returns>
        public Type GetType(string typeName)
        {
            Guard.ArgumentNotNullOrEmptyString(typeName, nameof(typeName));

            // The exported list is searched first with an ordinal, case-sensitive full-name match.
            // This also finds published types that live outside the plug-in assembly.
            Type exportedType = this.plugInInfo.ExportedTypes.FirstOrDefault(t => t.FullName.Equals(typeName, StringComparison.Ordinal));

            if (exportedType != null)
            {
                return exportedType;
            }

            if (this.plugInInfo.PlugInAssembly != null)
            {
                // Falls back to the assembly itself, which can return non-exported types.
                // Assembly.GetType returns null when the name is not found.
                return this.plugInInfo.PlugInAssembly.GetType(typeName);
            }

            return null;
        }

        #endregion Public Methods
    }
}
