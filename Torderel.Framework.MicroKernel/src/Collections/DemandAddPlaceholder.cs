namespace Torderel.Framework.Collections
{
  using System;

  /// <summary>
  /// Represents a placeholder for creating objects on access by a type while constructing
  /// an instance of another type. The specified type will be created with the current work item.
  /// </summary>
  /// <remarks>
  /// <para>
  /// A <see cref="DemandAddPlaceholder"/> instance can be used to demand the creation of a type with
  /// the current work item instance thus providing access to <see cref="WorkItem"/> methods and properties.
  /// </para>
  /// </remarks>
  /// <seealso cref="WorkItem"/>
  sealed class DemandAddPlaceholder
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DemandAddPlaceholder"/> class.
    /// </summary>
    /// <param name="typeToCreate">The type to create with the current work item instance.</param>
    public DemandAddPlaceholder(Type typeToCreate)
    {
      // The type is stored as given, with no null check here. Creating it with the work item is
      // left to the code that resolves the placeholder.
      this.typeToCreate = typeToCreate;
    }

    /// <summary>
    /// Gets the type for creation with the current work item instance.
    /// </summary>
    /// <value>The type for creation.</value>
    public Type TypeToCreate
    {
      get { return typeToCreate; }
    }

    readonly Type typeToCreate;
  }
}
