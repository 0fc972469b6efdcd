using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines a SQL union containing one or more statements.
    /// </summary>
    public interface IUnion : IStatement
    {
        /// <summary>
        /// Gets or sets if duplicates will be dropped.
        /// </summary>
        /// <value>If <c>true</c> duplicates will not be dropped.</value>
        bool All { get; set; }

        /// <summary>
        /// Gets the list of inner <see cref="ISelectStatement">SQL statements</see>.
        /// </summary>
        [NotNull]
        IList<ISelectStatement> Statements { get; }

        /// <summary>
        /// Returns this union as <see cref="IDataSource">data source</see> for a <see cref="ISelectStatement">SQL statement</see>.
        /// </summary>
        /// <param name="owner">The owner/prefix for the sub union.</param>
        /// <param name="alias">The alias.</param>
        /// <returns>The union object as IDataSource (e.g. table).</returns>
        [NotNull]
        IUnionAsTable AsTable(string owner, string alias);

        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <returns>System.Object.</returns>
        new IUnion Clone();
    }
}
