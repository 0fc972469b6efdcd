using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.SettingsModel
{
    public sealed class SettingsDependencyParameter : IParameter
    {
        public SettingsDependencyParameter( Type settingsType, string settingsKey, bool autoSave, NotPresentBehavior notPresentBehavior, string settingsContextKey = null )
        {
            this.settingsContextKey = settingsContextKey;
            this.settingsKey = settingsKey;
            this.settingsType = settingsType;
            this.notPresentBehavior = notPresentBehavior;
            this.autoSave = autoSave;
        }

        public Type GetParameterType( IBuilderContext context )
        {
            return settingsType;
        }

        /// <summary>
        /// Resolves once and then returns the cached value; while there is no manager or no active
        /// context, it keeps returning null and tries again on the next call.
        /// </summary>
        public object GetValue( [NotNull] IBuilderContext context )
        {
            if ( !isValid )
            {
                // Checked only on the first successful resolve path; later calls never touch the
                // context.
                Guard.ArgumentNotNull( context, "context" );
                var settingsManager = context.Locator.Get( new DependencyResolutionLocatorKey( typeof( ISettingsManager ), null ) ) as ISettingsManager;
                if ( settingsManager != null && settingsManager.ActiveSettingsContextKey != null )
                {
                    // Reads from the given context, else from whichever context is active at the
                    // first resolve; later context switches are not seen.
                    cachedValue = settingsManager.ReadSettings( string.IsNullOrEmpty( settingsContextKey ) ? settingsManager.ActiveSettingsContextKey : settingsContextKey, settingsKey, settingsType, autoSave, notPresentBehavior );
                    isValid = true;
                }
            }

            return cachedValue;
        }

        private ISettings cachedValue;
        private bool isValid;
        private readonly Type settingsType;
        private readonly string settingsKey;
        private readonly string settingsContextKey;
        private readonly NotPresentBehavior notPresentBehavior;
        private readonly bool autoSave;
    }
}
