namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Contains constants for the direct start COM implementation, specifically required by all unmanaged communication among TORDEREL components.
  /// </summary>
  public static class ComDirectStartConstants {
    /// <summary>
    /// Defines the class factory interface id for the DSO for COM, derived and with reference to the original Windows implementation,
    /// but strictly to be understood as standalone constant.
    /// </summary>
    public const string ClassFactoryInterfaceId = "00000001-0000-0000-C000-000000000046";

    /// <summary>
    /// Defines the IUnknown interface id for the DSO for COM, derived and with reference to the original Windows implementation,
    /// but strictly to be understood as standalone constant.
    /// </summary>
    public const string IUnknownId = "00000000-0000-0000-C000-000000000046";
  }
}
