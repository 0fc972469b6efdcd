using System;

// ReSharper disable once CheckNamespace
namespace Torderel.Framework.Windows.Forms.Visualizers
{
    /// <summary>
    /// Holds information about the namespace.
    /// </summary>
    internal sealed class Namespace
    {
        #region Static Constructors

        /// <summary>
        /// The category is this class's namespace, "Torderel.Framework.Windows.Forms.Visualizers",
        /// computed once on first use.
        /// </summary>
        static Namespace()
        {
            traceCategory = typeof(Namespace).Namespace;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the trace category of the assembly.
        /// </summary>
        public static String TraceCategory
        {
            get { return traceCategory; }
        }

        #endregion

        #region Static Fields

        private static String traceCategory;

        #endregion
    }
}
