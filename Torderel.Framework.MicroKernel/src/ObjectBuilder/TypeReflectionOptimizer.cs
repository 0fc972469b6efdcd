using System;
using System.CodeDom.Compiler;

// ReSharper disable once CheckNamespace
namespace Torderel.Framework.ObjectBuilder
{
  /// <summary>
  /// Internal type reflection class.  This class is generated."
  /// </summary>
  [GeneratedCode("SOLVERIA TypeOptimizer mgen.exe", "")]
  public static class TypeReflectionOptimizer
  {
    /// <summary>
    /// Return the IZeroReflectorInfo implementation for the given type.
    /// </summary>
    /// <param name="reflectedType">Type that is targeted for ZeroReflection code.</param>
    /// <returns>IZeroReflectorInfo implementation or null if this type is not listed.</returns>
    public static ITypeReflectionPolicy GetTypeReflectionPolicy(Type reflectedType)
    {
      if (reflectedType == typeof(Torderel.Framework.WorkItemModel.WorkItem))
      {
        return new Torderel.Framework.ObjectBuilder.Generated.WorkItemTypeReflectionPolicy_1(reflectedType);
      }
      return null;
    }
  }
}
