namespace Torderel.Framework.Collections
{
  using System;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Marks a class to be registered with a type catalog on initialzation.
  /// </summary>
  /// <remarks>
  /// <para>
  /// This is only an abstract base class. There are derived classes that specialize
  /// entries in the type catalog via registration key or via registration type.
  /// See the documentation of the specialized classes for details.
  /// </para>
  /// </remarks>
  /// <seealso cref="TypeCatalogEntryByKeyAttribute{T}"/>
  /// <seealso cref="TypeCatalogEntryByTypeAttribute{T}"/>
  [AttributeUsage(AttributeTargets.Class)]
  public abstract class TypeCatalogEntryAttribute : Attribute
  {
    /// <summary>
    /// When overridden in a derived class, returns the registration key which is used as key
    /// in the entry in the type catalog.
    /// </summary>
    /// <value>The registration key for the entry in the catalog. If the returned string is a
    /// true <see langword="null"/> reference or an empty string the entry is marked as an abstract
    /// one without a registration key.
    /// <para>
    /// A <see cref="TypeCatalogEntryAttribute"/> can not have both a registration key and an 
    /// registration type.
    /// </para>
    /// </value>
    [CanBeNull]
    public virtual string RegistrationKey
    {
      // Assignable only in constructors. Each constructor sets exactly one of key or type, so the
      // other stays null and the "not both" rule holds.
      get;
    }

    /// <summary>
    /// When overridden in a derived class, returns the registration type which is used as key
    /// in the entry in the type catalog.
    /// </summary>
    /// <value>The registration type for the entry in the catalog. If the returned value is a
    /// true <see langword="null"/> reference the entry is marked as an abstract one without a
    /// registration type.
    /// <para>
    /// A <see cref="TypeCatalogEntryAttribute"/> can not have both a registration key and an 
    /// registration type.
    /// </para>
    /// </value>
    public virtual Type RegistrationType
    {
      get; 
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TypeCatalogEntryAttribute"/> class with the specified key.
    /// </summary>
    /// <param name="registrationKey">The registration key for the entry in the catalog. </param>
    protected TypeCatalogEntryAttribute(string registrationKey)
    {
      // A null or empty key leaves the entry abstract. TypeCatalogStrategy skips registration by
      // key for it.
      RegistrationKey = registrationKey;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TypeCatalogEntryAttribute"/> class with the specified type.
    /// </summary>
    /// <param name="registrationType">The registration type for the entry in the catalog. </param>
    protected TypeCatalogEntryAttribute(Type registrationType)
    {
      // A null type leaves the entry abstract, and no registration by type happens.
      RegistrationType = registrationType;
    }
  }
}
