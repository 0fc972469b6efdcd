using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the basic functions for all SQL statement classes.
    /// </summary>
    public interface ISqlStatementBuilder : IXmlSerializable
    {
        /// <summary>
        /// Builds the corresponding SQL statement.
        /// </summary>
        /// <remarks>
        /// Sensitive password informations will be masked with asterisks ('*') depending on the statement class.
        /// </remarks>
        /// <returns>The created SQL statement with embedded values for query parameters.</returns>
        string BuildSqlStatement();

        /// <summary>
        /// Builds the corresponding SQL statement and adds the statement to the given build.
        /// </summary>
        /// <param name="builder">The builder that will receive the statement.</param>
        void BuildSqlStatement(IStatementBuilder builder);

        /// <summary>
        /// Builds the corresponding SQL command and embeds SqlParameters for query parameters.
        /// </summary>
        /// <param name="commandParameters">Will receive the <see cref="SqlParameter"/>s used for the built command.</param>
        /// <returns>The created SQL statement can be executed directly using an <see cref="SqlCommand"/>.</returns>
        string BuildSqlCommand(SqlParameterCollection commandParameters);
    }
}
