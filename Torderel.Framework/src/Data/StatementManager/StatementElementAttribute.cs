using System;
using Torderel.Framework.Collections;

namespace Torderel.Framework.Data.StatementManager
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class StatementElementAttribute : TypeCatalogEntryAttribute
    {
        /// <summary>
        /// The type passed in is registered in the type catalog under this attribute.
        /// </summary>
        public StatementElementAttribute(Type registrationType) : base(registrationType) { }
    }
}
