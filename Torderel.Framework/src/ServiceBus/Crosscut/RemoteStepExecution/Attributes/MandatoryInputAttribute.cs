/*
 * Marks a required input of a RemoteProcessStep. Only its type differs from InputAttribute, which
 * keeps it unequal to an optional input with the same pair.
 */
using System;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
  /// <summary>
  /// Represents the requirement of a mandatory input for an <see cref="RemoteProcessStep"/>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class MandatoryInputAttribute : InputAttribute
  {
    public MandatoryInputAttribute(Type typeOfMandatoryInput, InputMode inputMode)
        : base(typeOfMandatoryInput, inputMode)
    {
    }
  }
}
