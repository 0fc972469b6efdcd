namespace Torderel.Framework.PlugInModel
{
    using System.Collections.Generic;
    using ConfigurationModel;
    using Diagnostics;
    using Properties;
    using Utility;

    /// <summary>Provides the configuration for plug-in categories.</summary>
    [ConfigurationSerializable(typeof(PlugInCategoryInfoCollectionSetupXml), UseTokenReplacer = true)]
    public sealed class PlugInCategoryInfoCollection : List<IPlugInCategoryInfo>
    {
        /// <summary>Initializes a new instance of the <see cref="PlugInCategoryInfoCollection"/> class.</summary>
        /// <remarks>
        ///   <para>The value must be an instance of type <see cref="PlugInCategoryInfoCollectionSetupXml"/>.</para>
        /// </remarks>
        /// <exception cref="PlugInException">
        ///   <i>data</i> has not an expected data type. The property value is not <see langword="null" />.</exception>
        public PlugInCategoryInfoCollection(object data)
            : this(data, null, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="PlugInCategoryInfoCollection"/> class.</summary>
        /// <remarks>
        ///   <para>The value must be an instance of type <see cref="PlugInCategoryInfoCollectionSetupXml"/>.</para>
        /// </remarks>
        /// <exception cref="PlugInException">
        ///   <i>data</i> has not an expected data type. The property value is not <see langword="null" />.</exception>
        public PlugInCategoryInfoCollection(object data, ITokenReplacer tokenReplacer, object tokenProviderContext)
        {
            // Null data gives an empty collection instead of an exception, unlike
            // PlugInManagerSetup.
            if (data == null)
            {
                return;
            }

            // check if setup data was passed and has the right type
            if (data.GetType() == typeof(PlugInCategoryInfoCollectionSetupXml))
            {
                this.LoadSetup(data as PlugInCategoryInfoCollectionSetupXml, tokenReplacer, tokenProviderContext);
            }
            else
            {
                throw Tracer.ErrorException(Namespace.TraceCategory, new PlugInException(string.Format(Resources.Configuration_NotSupportedSerializationType, data.GetType())));
            }
        }

        private void LoadSetup(PlugInCategoryInfoCollectionSetupXml setupXml, ITokenReplacer tokenReplacer, object tokenProviderContext)
        {
            // Loading replaces the contents; categories added before are removed.
            this.Clear();

            if (setupXml.PlugInCategoryInfos != null)
            {
                if (tokenReplacer != null)
                {
                    // A category without a plugInRef element throws NullReferenceException when
                    // its key is read.
                    foreach (PlugInCategoryInfoXml infoXml in setupXml.PlugInCategoryInfos)
                    {
                        IPlugInCategoryInfo info = new PlugInCategoryInfo(infoXml.PlugInRef.Key);

                        if (infoXml.CustomParameters != null)
                        {
                            // The cast needs the category's CustomParameters to be a writable
                            // IDictionary<string, object>. A duplicate key makes Add throw, which
                            // stops the load partway.
                            foreach (CustomParameterXml paramXml in infoXml.CustomParameters)
                            {
                                ((IDictionary<string, object>)info.CustomParameters).Add(paramXml.Key, tokenReplacer.ReplaceTokens(paramXml.Value, tokenProviderContext));
                            }
                        }

                        this.Add(info);
                    }
                }
                else
                {
                    foreach (PlugInCategoryInfoXml infoXml in setupXml.PlugInCategoryInfos)
                    {
                        IPlugInCategoryInfo info = new PlugInCategoryInfo(infoXml.PlugInRef.Key);

                        if (infoXml.CustomParameters != null)
                        {
                            foreach (CustomParameterXml paramXml in infoXml.CustomParameters)
                            {
                                ((IDictionary<string, object>)info.CustomParameters).Add(paramXml.Key, paramXml.Value);
                            }
                        }

                        this.Add(info);
                    }
                }
            }
        }
    }
}
