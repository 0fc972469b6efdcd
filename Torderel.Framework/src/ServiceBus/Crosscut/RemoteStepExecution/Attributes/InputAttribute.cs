/*
 * Base for attributes that declare an input type and mode on a RemoteProcessStep. TypeId, Equals
 * and GetHashCode are all derived from that pair.
 */
using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
  /// <summary>
  /// A base attribute for defining the optional or mandatory inputs of an <see cref="RemoteProcessStep"/>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(RemoteProcessStep))]
  public abstract class InputAttribute : Attribute
  {
    protected InputAttribute(Type inputType, InputMode inputMode)
    {
      this.InputType = inputType;
      this.InputMode = inputMode;
    }

    public Type InputType { get; set; }

    public InputMode InputMode { get; set; }

    private object typeId;

    /// <summary>
    /// The assembly-qualified name of the input type followed by the InputMode name. It is computed
    /// once and cached, and a null InputType throws here.
    /// </summary>
    public override object TypeId => typeId ?? (typeId = InputType.AssemblyQualifiedName + InputMode);


    public override bool Equals(object obj)
    {
      // Runtime types must match as well, so a mandatory input and an optional input with the same
      // pair are unequal even though their hashes match.
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      var attribute = (InputAttribute)obj;
      return Equals(TypeId, attribute.TypeId);
    }

    public override int GetHashCode()
    {
      return TypeId.GetHashCode();
    }
  }
}
