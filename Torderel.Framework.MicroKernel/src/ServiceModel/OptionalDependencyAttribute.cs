/*
 * Derived parameter attributes inherit a Required flag that stays true unless set to false, which
 * marks their dependency optional.
 */
using Torderel.Framework.ObjectBuilder;
namespace Torderel.Framework.ServiceModel
{
  public abstract class OptionalDependencyAttribute : ParameterAttribute
  {
    /// <summary>
    ///     Indicates whether this dependency is required or optional (default: required).
    /// </summary>
    public bool Required { get; set; } = true;

    protected OptionalDependencyAttribute()
    {
    }
  }
}
