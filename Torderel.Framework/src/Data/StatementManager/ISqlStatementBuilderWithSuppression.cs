using System.Data.SqlClient;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the basic functions for all SQL statement classes.
    /// </summary>
    public interface ISqlStatementBuilderWithSuppression : ISqlStatementBuilder
    {
        /// <summary>
        /// Builds the corresponding SQL statement and adds the statement to the given build.
        /// </summary>
        /// <param name="builder">The builder that will receive the statement.</param>
        /// <param name="suppressTableAlias">Suppress the table aliases.</param>
        void BuildSqlStatement(IStatementBuilder builder, bool suppressTableAlias);

        /// <summary>
        /// Builds the corresponding SQL statement.
        /// </summary>
        /// <param name="suppressTableAlias">Suppress the table aliases.</param>
        /// <remarks>
        /// Sensitive password informations will be masked with asterisks ('*') depending on the statement class.
        /// </remarks>
        string BuildSqlStatement(bool suppressTableAlias);

        /// <summary>
        /// Builds the corresponding SQL command and embeds SqlParameters for query parameters.
        /// </summary>
        /// <param name="commandParameters">Will receive the <see cref="SqlParameter"/>s used for the built command.</param>
        /// <param name="suppressTableAlias">Suppress the table aliases.</param>
        /// <returns>The created SQL statement can be executed directly using an <see cref="SqlCommand"/>.</returns>
        string BuildSqlCommand(SqlParameterCollection commandParameters, bool suppressTableAlias);
    }
}
