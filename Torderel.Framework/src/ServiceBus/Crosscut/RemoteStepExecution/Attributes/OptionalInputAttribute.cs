/*
 * Marks an optional input of a RemoteProcessStep. Only its type differs from InputAttribute, which
 * keeps it unequal to a mandatory input with the same pair.
 */
using System;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
  /// <summary>
  /// Represents the requirement of an optional input for an <see cref="RemoteProcessStep"/>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class OptionalInputAttribute : InputAttribute
  {
    public OptionalInputAttribute(Type typeOfOptionalInput, InputMode inputMode)
        : base(typeOfOptionalInput, inputMode)
    {
    }
  }
}
