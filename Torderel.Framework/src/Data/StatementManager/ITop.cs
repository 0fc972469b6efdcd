using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Interface for the Top element in a SQL statement.
    /// </summary>
    public interface ITop : ICloneable
    {
        /// <summary>
        /// Gets or sets the number of rows to include in the result.
        /// </summary>
        /// <value>The expression.</value>
        int Expression { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether <see cref="Expression"/> should be interpreted as a percentage value.
        /// </summary>
        /// <value><c>true</c> if the expression should be interpreted as percentage; otherwise, <c>false</c>.</value>
        bool Percent { get; set; }

        /// <summary>
        /// Gets or sets if the <see cref="Expression"/> should be interpreted as maximum number.
        /// </summary>
        /// <value><c>true</c> if the expression represents the maximum number; otherwise, <c>false</c>.</value>
        bool WithTies { get; set; }

        /// <summary>
        /// Builds the SQL statment for the <see cref="ITop"/>
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <seealso cref="ISqlStatementBuilder.BuildSqlStatement(IStatementBuilder)"/>
        [ContractAnnotation("builder:null => halt")]
        void BuildSqlStatement([NotNull] IStatementBuilder builder);

        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <see cref="ICloneable.Clone"/>
        /// <returns>System.Object.</returns>
        ITop Clone();
    }
}
