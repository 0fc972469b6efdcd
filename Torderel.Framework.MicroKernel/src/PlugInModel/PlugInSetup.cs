namespace Torderel.Framework.PlugInModel
{
    using System.Collections.Generic;
    using ConfigurationModel;
    using Diagnostics;
    using Utility;

    /// <summary>The plug-in configuration class.</summary>
    [ConfigurationSerializable(typeof(PlugInSetupXml), UseTokenReplacer = true)]
    public sealed class PlugInSetup : IConfigurationSerializable
    {
        /// <summary>The handler type key reference.</summary>
        private string handlerTypeRef;

        /// <summary>The collection that stores the custom plug in setup parameters.</summary>
        private IDictionary<string, string> properties;

        /// <summary>Initializes a new instance of the <see cref="PlugInSetup"/> class.</summary>
        public PlugInSetup()
        {
            // The default constructor starts with an empty dictionary, so CustomParameters is
            // never null here either.
            this.properties = new Dictionary<string, string>();
        }

        /// <summary>Initializes a new instance of the <see cref="PlugInSetup"/> class.</summary>
        /// <param name="dataObj">The setup data.</param>
        /// <remarks>
        /// <para>The value must be a instance of type <see cref="PlugInSetupXml"/>.</para>
        /// </remarks>
        public PlugInSetup(object dataObj)
            : this(dataObj, null, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="PlugInSetup"/> class.</summary>
        /// <param name="dataObj">The setup data.</param>
        /// <param name="tokenReplacer">The token replacer.</param>
        /// <param name="tokenProviderContext">Contains information about the node in the configuration tree that is related to the token provider.</param>
        /// <remarks>
        /// <para>The value must be a instance of type <see cref="PlugInSetupXml"/>.</para>
        /// </remarks>
        public PlugInSetup(object dataObj, ITokenReplacer tokenReplacer, object tokenProviderContext)
        {
            // A non-PlugInSetupXml or null argument turns into null through "as", and LoadSetup
            // then throws NullReferenceException on its first line.
            this.LoadSetup(dataObj as PlugInSetupXml, tokenReplacer, tokenProviderContext);
        }

        /// <summary>Gets or sets the key reference to the handler type.</summary>
        public string HandlerTypeRef
        {
            get
            {
                return this.handlerTypeRef;
            }

            set
            {
                this.handlerTypeRef = value;
            }
        }

        /// <summary>Gets the custom parameters of the plug-in.</summary>
        /// <remarks>
        /// <para>The value will not be<see langword="null" />.</para>
        /// </remarks>
        public IDictionary<string, string> CustomParameters
        {
            get
            {
                return this.properties;
            }
        }

        /// <summary>Gets the configuration data as an instance of type <see cref="PlugInSetupXml"/>.</summary>
        /// <remarks>
        /// <para>The value will be an instance of type <see cref="PlugInSetupXml"/>.</para>
        /// </remarks>
        /// <returns>The property value is not <see langword="null" />.</returns>
        object IConfigurationSerializable.GetConfigurationData()
        {
            PlugInSetupXml setupXml = new PlugInSetupXml();
            this.SaveSetup(setupXml);

            return setupXml;
        }

        private void LoadSetup(PlugInSetupXml setupXml, ITokenReplacer tokenReplacer, object tokenProviderContext)
        {
            // The handler type reference is copied unchanged; token replacement applies only to
            // custom parameter values.
            this.handlerTypeRef = setupXml.HandlerTypeKeyRef;

            // A new dictionary replaces the earlier one, so parameters from any earlier load are
            // dropped.
            this.properties = new Dictionary<string, string>();
            if (setupXml.CustomParameters != null)
            {
                // Tokens are replaced only when a replacer is given. The one-argument constructor
                // passes null, so values are stored verbatim.
                if (tokenReplacer != null)
                {
                    foreach (CustomParameterXml param in setupXml.CustomParameters)
                    {
                        // Only values get token replacement; keys are kept literally. A duplicate
                        // key in the XML makes Dictionary.Add throw ArgumentException.
                        this.properties.Add(param.Key, tokenReplacer.ReplaceTokens(param.Value, tokenProviderContext));
                    }
                }
                else
                {
                    foreach (CustomParameterXml param in setupXml.CustomParameters)
                    {
                        this.properties.Add(param.Key, param.Value);
                    }
                }
            }
        }

        private void SaveSetup(PlugInSetupXml setupXml)
        {
            setupXml.HandlerTypeKeyRef = this.handlerTypeRef;

            int paramIdx = 0;
            // An empty dictionary writes an empty array, not null, so the customParameters element
            // is still written.
            setupXml.CustomParameters = new CustomParameterXml[this.properties.Count];
            // Dictionary enumeration order is not guaranteed, so the saved parameter order may
            // differ from the loaded order.
            foreach (KeyValuePair<string, string> param in this.properties)
            {
                CustomParameterXml xParam = new CustomParameterXml();
                xParam.Key = param.Key;
                xParam.Value = param.Value;
                setupXml.CustomParameters[paramIdx] = xParam;
                paramIdx++;
            }
        }
    }
}
