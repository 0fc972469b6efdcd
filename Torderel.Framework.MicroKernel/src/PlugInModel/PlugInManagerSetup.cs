namespace Torderel.Framework.PlugInModel
{
    using System;
    using Collections;
    using ConfigurationModel;
    using Diagnostics;
    using Properties;

    /// <summary>The plug-in manager configuration class.</summary>
    [ConfigurationSerializable(typeof(PlugInManagerSetupXml))]
    public sealed class PlugInManagerSetup : IConfigurationSerializable
    {
        /// <summary>The key for 'packageLoadOnActivation' action.</summary>
        public const string PackageLoadOnActivationActionKey = "LoadOnActivation";

        /// <summary>The key for 'LoadAfterActivation' action.</summary>
        public const string PackageLoadAfterActivationActionKey = "LoadAfterActivation";

        /// <summary>The plug-in packages.</summary>
        private readonly IKeyedObjectCollection<IPlugInPackage> plugInPackages = new KeyedObjectCollection<IPlugInPackage>();

        /// <summary>Initializes a new instance of the <see cref="PlugInManagerSetup"/> class.</summary>
        public PlugInManagerSetup()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="PlugInManagerSetup"/> class.</summary>
        /// <remarks>
        ///   <para>The value must be an instance of type <see cref="PlugInManagerSetupXml"/>.</para>
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        ///   <i>data</i> is <see langword="null" />.</exception>
        /// <exception cref="PlugInException">
        ///   <i>data</i> has not an expected data type. The property value is not null.</exception>
        public PlugInManagerSetup([NotNull] object data)
        {
            Guard.ArgumentNotNull(data, nameof(data));

            // The exact type is compared, so a class derived from PlugInManagerSetupXml is
            // rejected with a PlugInException rather than loaded.
            if (data.GetType() == typeof(PlugInManagerSetupXml))
            {
                this.LoadSetup(data as PlugInManagerSetupXml);
            }
            else
            {
                // The exception is passed through Tracer.ErrorException before it is thrown, so
                // the error is traced as well as raised.
                throw Tracer.ErrorException(Namespace.TraceCategory, new PlugInException(string.Format(Properties.Resources.Configuration_NotSupportedSerializationType, data.GetType())));
            }
        }

        /// <summary>Gets the plug-in packages that should be used at startup time.</summary>
        public IKeyedObjectCollection<IPlugInPackage> PlugInPackages
        {
            get
            {
                return this.plugInPackages;
            }
        }

        /// <summary>Gets the configuration data as an instance of type <see cref="PlugInManagerSetupXml"/>.</summary>
        /// <remarks>
        ///   <para>The value will be an instance of type <see cref="PlugInManagerSetupXml"/>.</para>
        /// </remarks>
        /// <returns>The property value is not <see langword="null" />.</returns>
        object IConfigurationSerializable.GetConfigurationData()
        {
            PlugInManagerSetupXml setupXml = new PlugInManagerSetupXml();
            this.SaveSetup(setupXml);

            return setupXml;
        }

        private void LoadSetup(PlugInManagerSetupXml setupXml)
        {
            // Clearing first means loading replaces any earlier package list instead of adding to
            // it.
            this.plugInPackages.Clear();

            IPlugInPackage package;

            // A missing plugInPackage element leaves the array null, which loads no packages.
            if (setupXml.PlugInPackages == null)
            {
                return;
            }

            foreach (PlugInPackageXml pkgXml in setupXml.PlugInPackages)
            {
                package = new PlugInPackage(pkgXml.Key, pkgXml.Action);

                // A package written without plugInRef elements deserializes with a null array, so
                // the null check keeps empty packages loadable.
                if (pkgXml.PlugInRefs != null)
                {
                    foreach (PlugInRefXml plugInRef in pkgXml.PlugInRefs)
                    {
                        package.PlugInRefs.Add(plugInRef.Key);
                    }
                }

                // Packages are stored in a keyed collection, so the package key is what identifies
                // a package in it.
                this.plugInPackages.Add(package);
            }
        }

        private void SaveSetup(PlugInManagerSetupXml setupXml)
        {
            // The array is sized to the package count, so every slot is filled once by the loop
            // below.
            setupXml.PlugInPackages = new PlugInPackageXml[this.plugInPackages.Count];
            PlugInPackageXml package;
            int pkgIndex = 0;
            int plugInRefIndex;
            PlugInRefXml plugInRefXml;

            foreach (IPlugInPackage pkg in this.plugInPackages)
            {
                package = new PlugInPackageXml();
                package.Key = pkg.Key;
                package.Action = pkg.Action;
                package.PlugInRefs = new PlugInRefXml[pkg.PlugInRefs.Count];
                // The index restarts for each package, because each package has its own reference
                // array.
                plugInRefIndex = 0;

                foreach (string plugInRef in pkg.PlugInRefs)
                {
                    plugInRefXml = new PlugInRefXml();
                    plugInRefXml.Key = plugInRef;
                    package.PlugInRefs[plugInRefIndex] = plugInRefXml;
                    plugInRefIndex++;
                }

                // Packages are written in the collection's enumeration order, so a save and reload
                // keeps their order.
                setupXml.PlugInPackages[pkgIndex] = package;
                pkgIndex++;
            }
        }
    }
}
