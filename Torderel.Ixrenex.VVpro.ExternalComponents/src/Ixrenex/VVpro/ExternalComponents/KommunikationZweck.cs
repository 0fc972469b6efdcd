namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
  /// <summary>
  /// The value 4 is not defined, so numbers must be kept as they are and not renumbered.
  /// </summary>
  public enum KommunikationZweck
  {
    /// <summary>Keine Angabe</summary>
    None = 0,
    /// <summary>Standardtelefon</summary>
    Standardtelefon = 1,
    /// <summary>Standardmail</summary>
    Standardmail = 2,
    /// <summary>Standardinternet</summary>
    Standardinternet = 3,
    /// <summary>Standardfax</summary>
    Standardfax = 5,
    /// <summary>Geschäftsleitungstelefon</summary>
    Geschäftsleitungstelefon = 6,
  }
}
