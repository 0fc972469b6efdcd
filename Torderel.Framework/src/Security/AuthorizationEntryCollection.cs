using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// A typed list of AuthorizationEntry objects.
    /// </summary>
    [Serializable]
    public sealed class AuthorizationEntryCollection
        : List<AuthorizationEntry>
    {

        /// <summary>
        /// Initializes a new instance of the AuthorizationEntryCollection class.
        /// </summary>
        public AuthorizationEntryCollection()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the AuthorizationEntryCollection class.
        /// </summary>
        /// <param name="collection">An IEnumerable&lt;AuthorizationEntry&gt; that specifying the entries.</param>
        public AuthorizationEntryCollection([NotNull]IEnumerable<AuthorizationEntry> collection):base(collection)
        { }
    }
}
