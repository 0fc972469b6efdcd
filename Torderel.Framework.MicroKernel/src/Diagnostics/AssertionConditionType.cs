namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Specifies assertion type.
  /// </summary>
  public enum AssertionConditionType
  {
    /// <summary>
    /// Specified condition should be <see langword="true"/>
    /// </summary>
    IS_TRUE,

    /// <summary>
    /// Specified condition should not be <see langword="true"/>
    /// </summary>
    IS_FALSE,

    /// <summary>
    /// Specified parameter should be <see langword="null"/>
    /// </summary>
    IS_NULL,

    /// <summary>
    /// Specified parameter should be not <see langword="null"/>
    /// </summary>
    IS_NOT_NULL
  }
}
