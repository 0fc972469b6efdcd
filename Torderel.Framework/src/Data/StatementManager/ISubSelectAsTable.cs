using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Base interface functionality of <see cref="IUnionAsTable"></see>
    /// </summary>
    public interface ISubSelectAsTable : ITable
    {
        /// <summary>
        /// Gets the list of inner <see cref="ISelectStatement">SQL statements</see>.
        /// </summary>
        [NotNull]
        IList<ISelectStatement> Statements { get; }

        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <returns>System.Object.</returns>
        new ISubSelectAsTable Clone();
    }
}
