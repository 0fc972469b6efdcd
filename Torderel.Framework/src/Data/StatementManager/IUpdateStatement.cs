using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Defines the functionality of UpdateStatement objects.
    /// </summary>
    public interface IUpdateStatement : IStatement
    {
        /// <summary>
        /// Gets or sets the table to be updated.
        /// </summary>
        /// <value>The table.</value>
        ITable Table { get; set; }

        /// <summary>
        /// Gets or sets the field values to update the table rows with.
        /// </summary>
        /// <value>The field values.</value>
        IFieldValueCollection FieldValues { get; set; }

        /// <summary>
        /// Gets or sets the update conditions.
        /// </summary>
        /// <value>The conditions.</value>
        IConditionCollection Where { get; set; }

        /// <summary>
        /// Returns a clone of the current instance.
        /// </summary>
        /// <returns>System.Object.</returns>
        new IUpdateStatement Clone();
    }
}
