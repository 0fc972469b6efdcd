using System.Data.SqlClient;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Represents an object that generates an SQL statement.
    /// </summary>
    public interface IStatementBuilder
    {
        /// <summary>
        /// Appends the given text literally to statement.
        /// </summary>
        /// <param name="value">The text that should be appended literally. If value is <c>null</c> nothing will be appended.</param>
        void Append(object value);

        /// <summary>
        /// Appends the given text literally to statement.
        /// </summary>
        /// <param name="value">The text that should be appended literally. If value is <c>null</c> nothing will be appended.</param>
        /// <param name="suppressTableAlias">Suppress the table alias.</param>
        void Append(object value, bool suppressTableAlias);

        /// <summary>
        /// Appends the given value as a command parameter and adds a placeholder to the statement.
        /// </summary>
        /// <param name="value">The value that should be parameterized.</param>
        void AppendCommandParameter(object value);

        /// <summary>
        /// Gets or sets the resulting <see href="WhatToBuild">Type</see> of statement.
        /// </summary>
        /// <value>The type of statement.</value>
        WhatToBuild WhatToBuild { get; set; }

        /// <summary>
        /// Gets the associated <see cref="SqlParameterCollection"/> for parameterized SQL statements.
        /// </summary>
        /// <value>The command parameters.</value>
        SqlParameterCollection CommandParameters { get; }

        /// <summary>
        /// Gets a value indicating whether to beautify the resulting command.
        /// </summary>
        /// <value><c>true</c> if the statement should be beautified; otherwise, <c>false</c>.</value>
        bool BeautifyStatement { get; }

        /// <summary>
        /// Starts a new temporary SqlStatement.
        /// </summary>
        /// <remarks>
        /// If there is still an unfinished temporary SqlStatement this is finished first.
        /// </remarks>
        void TemporaryStart();

        /// <summary>
        /// Finishes the current temporary SqlStatement and ignores all changes.
        /// </summary>
        void TemporaryRollback();

        /// <summary>
        /// Finishes the current temporary SqlStatement and appends all changes to the active statement.
        /// </summary>
        void TemporaryCommit();

        /// <summary>
        /// Gets the text of current temporary SqlStatement.
        /// </summary>
        string TemporaryString { get; }
    }
}
