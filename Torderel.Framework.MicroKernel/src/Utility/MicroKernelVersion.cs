using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// MicroKernel Version information.
    /// </summary>
    public static class MicroKernelVersion
    {
        /// <summary>
        /// <see cref="Assembly"/> of the MicroKernel.
        /// </summary>
        [NotNull]
        private static Assembly MicroKernelAssembly
        {
            get
            {
                var assembly = typeof( TypeCatalog )
                    .Assembly;

                // Guards against TypeCatalog being moved to another assembly, whose version would
                // otherwise be reported.
                if ( assembly.GetName().Name != "Torderel.Framework.MicroKernel" )
                {
                    throw new ImplementationErrorException( "Could not determine the MicroKernel assembly." );
                }

                return assembly;
            }
        }

        /// <summary>
        /// Version as obtained from assembly information.
        /// </summary>
        [NotNull]
        public static Version AssemblyVersion => AssemblyVersionLazy.Value;

        /// <summary>
        /// Version as provided by <see cref="AssemblyName.Version"/> formatted with <see cref="Version.ToString()"/> as string.
        /// </summary>
        [NotNull]
        public static string AssemblyVersionAsString => AssemblyVersionAsStringLazy.Value;

        /// <summary>
        /// Version as provided by <see cref="AssemblyName.Version"/> formatted with <see cref="Version.ToString()"/> as string.
        /// </summary>
        [Obsolete( "Use AssemblyVersionAsString instead." )]
        [NotNull]
        public static string Value => AssemblyVersionAsString;

        /// <summary>
        /// Version as obtained from file version.
        /// </summary>
        [NotNull]
        public static Version FileVersion => FileVersionLazy.Value;

        /// <summary>
        /// ExecutionAndPublication runs each factory once even under concurrent first access. An
        /// exception from a factory is cached and rethrown on every later access.
        /// </summary>
        [NotNull]
        [ItemNotNull]
        private static readonly Lazy<Version> AssemblyVersionLazy = new Lazy<Version>(
            () => MicroKernelAssembly
                .GetName()
                .Version,
            LazyThreadSafetyMode.ExecutionAndPublication );

        [NotNull]
        [ItemNotNull]
        private static readonly Lazy<string> AssemblyVersionAsStringLazy = new Lazy<string>(
            () => AssemblyVersion.ToString(),
            LazyThreadSafetyMode.ExecutionAndPublication );

        [ItemNotNull]
        [NotNull]
        private static readonly Lazy<Version> FileVersionLazy = new Lazy<Version>(
            () =>
            {
                var version = FileVersionInfo.GetVersionInfo( MicroKernelAssembly.Location ).FileVersion;
                return new Version( version );
            },
            LazyThreadSafetyMode.ExecutionAndPublication );
    }
}
