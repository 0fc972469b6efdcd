using System;
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// defines the functionality of all statement objects.
    /// </summary>
    public interface IStatement : ISqlStatementBuilder, ICloneable
	{
		/// <summary>
        /// Creates a <see cref="SqlCommand"/>
		/// </summary>
		/// <returns>The created <see cref="SqlCommand"/>.</returns>
		SqlCommand BuildSqlCommand();

		/// <summary>
        /// Creates a <see cref="SqlCommand"/>
		/// </summary>
		/// <param name="beautify">Indicates whether to beautify the resulting statement or not.</param>
        /// <returns>The created Command.</returns>
		[NotNull]
        SqlCommand BuildSqlCommand(bool beautify);
		
		/// <summary>
		/// Clones the current <see cref="IStatement"></see> object.
		/// </summary>
        /// <returns>The cloned <see cref="IStatement"></see>.</returns>
		IStatement Clone();
	}
}
