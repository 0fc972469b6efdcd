using System.Collections.Generic;
using System.IO;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Specialized implementation of <see cref="IStorageProvider"/> that takes the directory of a context object's
    /// assembly (using the <see cref="ContextKey"/> configuration parameter) into account when reading/storing configuration.
    /// </summary>
    public sealed class ContextBoundXmlFileStorageProvider
        : XmlFileStorageProvider
    {
        /// <summary>
        /// Custom parameter key that, if present, must contain an object whose assembly directory the file name is related to.
        /// </summary>
        public const string ContextKey = "Context";

        #region XmlFileStorageProvider Members

        /// <summary>
        /// Configures the instance with the specified setup.
        /// </summary>
        /// <param name="section">The section setup whose entries are handled by this instance.</param>
        /// <param name="setup">The storage provider setup.</param>
        protected override void Init(ISectionSetup section, [Diagnostics.NotNull] IStorageProviderSetup setup)
        {
            Diagnostics.Guard.ArgumentNotNull(setup, "setup");

            var newSetup = setup;
            object contextRef;
            // Without the Context parameter, the setup is passed on unchanged, so the file name is
            // resolved as configured.
            if (setup.CustomParameters.TryGetValue(ContextKey, out contextRef))
            {
                // Relate file location to directory of context parameter value.
                string relPath = Path.GetDirectoryName(contextRef.GetType().Assembly.Location);
                // A copy is built so the caller's setup keeps its original relative file name.
                newSetup = new StorageProviderSetup(setup.Key, setup.ImplementerTypeRef, setup.ManagerProtocolTypeRef);
                foreach (var parameter in setup.CustomParameters)
                {
                    newSetup.CustomParameters.Add(parameter);
                }
                ((IDictionary<string, object>)newSetup.CustomParameters)[FileNameKey] = Path.Combine(relPath, setup.CustomParameters[FileNameKey] as string);
            }

            base.Init(section, newSetup);
        }
        #endregion
    }
}
