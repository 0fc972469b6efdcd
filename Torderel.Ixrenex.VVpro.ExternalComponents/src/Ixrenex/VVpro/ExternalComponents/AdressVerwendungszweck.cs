namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
  /// <summary>
  /// Keep the numeric values unchanged, because they identify the purpose. BankVerwendungszweck
  /// uses the same numbering.
  /// </summary>
  public enum AdressVerwendungszweck
  {
    /// <summary>Keine Angabe </summary>
    None = 0,
    /// <summary>Rechnungsadresse </summary>
    Rechnungsadresse = 1,
    /// <summary>Hauptstraßenadresse </summary>
    Hauptstraßenadresse = 2,
    /// <summary>Hauptpostfachadresse </summary>
    Hauptpostfachadresse = 3,
    /// <summary>Geschäftsleitungsadresse </summary>
    Geschäftsleitungsadresse = 4,
    /// <summary>Korrespondenzsadresse </summary>
    Korrespondenzsadresse = 5,
    /// <summary>Lieferadresse </summary>
    Lieferadresse = 6,
    /// <summary>Standardlieferadresse </summary>
    Standardlieferadresse = 7,
    /// <summary>Kundenrechnungsadresse </summary>
    Kundenrechnungsadresse = 8,
  }
}
