using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Describes dependency between <see cref="AccessedSymbol"/>
  /// and <see cref="UseSite"/>
  /// <seealso cref="ImplicitUseTargetFlags"/>
  /// </summary>
  [Flags]
  [Obsolete("Use 'ImplicitUseKindFlags' instead.")]
  public enum ImplicitUseKinds
  {
    /// <summary>
    /// Default value, treats usages in same <see cref="ImplicitUseTargetFlags"/> as usages itself
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>
    /// Reading from a field, property, parameter or variable
    /// </summary>
    Access = 1,

    /// <summary>
    /// Assigning a value to a field, property, parameter or variable
    /// </summary>
    Assign = 2,


    /// <summary>
    /// Instantiating a type with constructor with signature specified by <see cref="UseSite.ConstructorSignature"/>
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,


    /// <summary>
    /// Instantiating a type without any constructors
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8,

  }
}
