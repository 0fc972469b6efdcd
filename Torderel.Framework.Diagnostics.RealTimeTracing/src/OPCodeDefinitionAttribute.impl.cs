using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

using XmlSchema = System.Xml.Schema.XmlSchema;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public abstract class OPCodeDefinitionAttribute
        : Attribute
    {
        /// <summary>
        /// This is an internal abstract member, so types outside this assembly cannot derive from
        /// this class.
        /// </summary>
        internal abstract void PreventNonInternalDerivatives();
        public OPCodeScope Scope { get; protected set; }
        protected OPCodeDefinitionAttribute()
        {
        }
        /// <summary>
        /// A shared layout that the derived attributes use to check names.
        /// </summary>
        protected static readonly IOPCodeNameLayout NameLayout = CurrentVersion.OPCodeNameLayout;
    }
}
