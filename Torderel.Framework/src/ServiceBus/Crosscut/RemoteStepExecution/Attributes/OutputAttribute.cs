/*
 * Declares an output type of a RemoteProcessStep. Unlike InputAttribute, it keeps the default
 * TypeId and equality, and TypeofOutput is fixed at construction.
 */
using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
  /// <summary>
  /// A base attribute for defining the expected output of an <see cref="RemoteProcessStep"/>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(RemoteProcessStep))]
  public class OutputAttribute : Attribute
  {
    public OutputAttribute(Type typeofOutput)
    {
      this.TypeofOutput = typeofOutput;
    }

    public Type TypeofOutput { get; }
  }
}
