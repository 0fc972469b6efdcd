using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Holds a private copy of one read result so callers never share an instance with the cache;
    /// disposing twice does nothing.
    /// </summary>
    internal class SettingsCacheElement : IDisposable
    {
        public bool Cacheable { get; private set; }

        public IDictionary<string, string> Metadata { get; set; }

        public bool SettingsFound { get; set; }

        public long HitCount { get; private set; }

        public int RewrittenCount { get; private set; }

        public string SettingsKey { get; private set; }

        public Type SettingsType { get; private set; }

        public ISettings Settings
        {
            set
            {
                // Every assignment, including the one in the constructor, drops the previous copy
                // and starts over.
                RewrittenCount++;
                // Set before serialization; the finally block clears it again if the binary path
                // is taken.
                Cacheable = true;
                clone = null;
                if (settingsStream != null)
                {
                    settingsStream.Dispose();
                    settingsStream = null;
                }

                // A null value is still cacheable: a cached "not found" hands back null settings.
                if (value == null)
                {
                    return;
                }

                // Types with configuration data store that data instead, and GetSettingsCopy wraps
                // it back in the settings type.
                var toBeGivenToFormatter = (value as IConfigurationSerializable)?.GetConfigurationData() ?? value;
                var cloneSource = toBeGivenToFormatter as ICloneable;
                if (cloneSource != null)
                {
                    clone = cloneSource.Clone();
                }
                else
                {
                    // Non-cloneable values are serialized, but the finally block always marks them
                    // not cacheable, so readers fall through to the configuration files.
                    settingsStream = new MemoryStream();
                    try
                    {
                        var formatter = new BinaryFormatter();
                        formatter.Serialize( settingsStream, toBeGivenToFormatter );
                    }
                    catch ( OutOfMemoryException )
                    {
                        throw;
                    }
                    catch ( AccessViolationException )
                    {
                        throw;
                    }
                    catch ( SEHException )
                    {
                        throw;
                    }
                    catch ( Exception exception )
                    {
                        // Other serialization errors are swallowed unless their display style
                        // recommends a restart.
                        if (exception.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
                            throw;
                    }
                    finally
                    {
                        Cacheable = false;
                    }
                }
            }
        }

        /// <summary>Initializes a new instance of the <see cref="SettingsCacheElement"/> class.</summary>
        /// <param name="settings">The settings.</param>
        /// <param name="settingsKey">The settings key.</param>
        /// <param name="settingsType">Type of the settings.</param>
        /// <param name="metadata">The metadata.</param>
        /// <param name="settingsFound">if set to <c>true</c> [settings found].</param>
        public SettingsCacheElement( ISettings settings, string settingsKey, Type settingsType, IDictionary<string, string> metadata, bool settingsFound )
        {
            SettingsKey = settingsKey;
            // Decided once from the declared type, not from the runtime type of later values.
            isIConfigurationSerializable = typeof(IConfigurationSerializable).IsAssignableFrom(settingsType);
            SettingsType = settingsType;
            SettingsFound = settingsFound;
            Metadata = metadata;
            Settings = settings;
            RewrittenCount = 0;
        }

        /// <summary>returns non shared instances (copies / clones) of the CachedSettings</summary>
        /// <returns>Instance of the settings</returns>
        public ISettings GetSettingsCopy()
        {
            // Nothing stored means null settings, without counting a hit.
            if (settingsStream == null && clone == null)
            {
                return null;
            }

            HitCount++;
            var settingsObject = ( object )null;
            if (clone != null)
            {
                // Clones the stored clone, so the stored instance is never handed out.
                settingsObject = ((ICloneable) clone).Clone();
            }
            else if (settingsStream != null)
            {
                // Rewinds first, because the previous read left the stream at its end.
                settingsStream.Position = 0;
                var formatter = new BinaryFormatter();
                settingsObject = formatter.Deserialize(settingsStream);
            }

            if ( isIConfigurationSerializable )
            {
                // Assumes the settings type has a constructor that takes its own configuration
                // data.
                settingsObject = Activator.CreateInstance( SettingsType, settingsObject );
            }

            return settingsObject as ISettings;
        }

        /// <summary>
        /// Doppelte dispose aufrufe sollen nicht zu einem Fehler führen deshalb das disposed flag prüfen
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            clone = null;
            if ( settingsStream != null )
            {
                settingsStream.Dispose();
                settingsStream = null;
            }

            disposed = true;
            GC.SuppressFinalize( this );
        }

        private bool disposed;
        private MemoryStream settingsStream = null;
        private object clone = null;
        private readonly bool isIConfigurationSerializable;
    }
}
