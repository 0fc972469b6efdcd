using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Shows key and name in the debugger, and uses the proxy below to expand the context.
    /// </summary>
    [DebuggerDisplay("{SettingsContext.Key,nq} {SettingsContext.Name}")]
    [DebuggerTypeProxy(typeof(SettingsContextInfoDebuggerTypeProxy))]
    internal sealed class SettingsContextInfo
    {
        private readonly SettingsManager settingsManager;
        private readonly ISettingsContext settingsContext;
        private readonly IDictionary<string, string> customParameters;

        public SettingsContextInfo( SettingsManager settingsManager, ISettingsContext settingsContext, IDictionary<string,string> customParameters, string typeKeyRef )
        {
            this.settingsManager = settingsManager;
            this.settingsContext = settingsContext;
            this.customParameters = customParameters;
            TypeKeyRef = typeKeyRef;
        }

        public string TypeKeyRef { get; private set; }

        public IDictionary<string, string> CustomParameters
        {
            get { return customParameters; }
        }

        public ISettingsContext SettingsContext
        {
            get
            {
                return settingsContext;
            }
        }

        internal class SettingsContextInfoDebuggerTypeProxy
        {
            private readonly SettingsContextInfo settingsContextInfo;

            public SettingsContextInfoDebuggerTypeProxy( SettingsContextInfo settingsContextInfo )
            {
                this.settingsContextInfo = settingsContextInfo;
            }

            public string FallbackSettingsContextKey
            {
                get
                {
                    return settingsContextInfo.SettingsContext.FallbackSettingsContextKey;
                }
            }

            public ICollection<SettingsInfo> LoadedSettings
            {
                get
                {
                    // Reads the manager's private loadedSettings field by name; if the field is
                    // renamed, the debugger view shows null.
                    FieldInfo fieldInfo = settingsContextInfo.settingsManager.GetType().GetField( "loadedSettings", BindingFlags.NonPublic | BindingFlags.Instance );
                    if ( fieldInfo != null )
                    {
                        var loadedSettingsInfoDictionary = fieldInfo.GetValue( settingsContextInfo.settingsManager ) as IDictionary<string,SettingsInfo>;
                        var settingsInContextDictionary = new Dictionary<string, SettingsInfo>();
                        // Keeps only entries whose context key equals this context's key.
                        foreach ( var keyValuePair in loadedSettingsInfoDictionary )
                        {
                            if (keyValuePair.Value.SettingsContextKey == settingsContextInfo.SettingsContext.Key)
                            {
                                settingsInContextDictionary.Add(keyValuePair.Key, keyValuePair.Value);
                            }
                        }
                        return settingsInContextDictionary.Values;
                    }
                    return null;
                }
            }
        }
    }
}
