using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Interface for a sub union which is used as a table in a select statement.
    /// </summary>
    public interface IUnionAsTable : ISubSelectAsTable
    {
        /// <summary>
        /// Gets the union.
        /// </summary>
        /// <value>The union.</value>
        IUnion Union { get; }

        /// <summary>
        /// Creates a field collection for the fields of the union.
        /// </summary>
        /// <returns>IFieldCollection.</returns>
        /// <example>
        /// <code lang="VB" title="This code shows how to create a collection of fields containing the result fields of the union.">
        /// <![CDATA[
        ///     Dim unionFields As Torderel.Framework.Data.StatementManager.IFieldCollection = _
        ///         unionAsTable.CreateFieldCollection()
        /// ]]>
        /// </code>
        /// </example>
        [NotNull]
        IFieldCollection CreateFieldCollection();

        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <returns>System.Object.</returns>
        new IUnionAsTable Clone();
    }
}
