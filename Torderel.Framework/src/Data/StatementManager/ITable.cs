using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the functionality of table objects.
    /// </summary>
    public interface ITable : IDataSource, ISqlStatementBuilderWithSuppression
	{
		/// <summary>
		/// Gets or the name of the table.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets or the name of the owner of the table.
		/// </summary>
		string Owner { get; }

		/// <summary>
		/// Gets a value indicating whether brackets were used to qualify the name of the table.
		/// </summary>
		/// <value><c>true</c> if name brackets have been used; otherwise, <c>false</c>.</value>
		bool UseBrackets { get; }

		/// <summary>
		/// Returns the <see cref="IField">field</see> of the table with the given name and alias.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="fieldAlias">The field alias.</param>
		/// <returns>The requested field object.</returns>
		[NotNull]
        IField CreateField(string fieldName, string fieldAlias);

		/// <summary>
		/// Creates a clone of this instance.
		/// </summary>
		/// <returns>The cloned table object.</returns>
		new ITable Clone();
	}
}
