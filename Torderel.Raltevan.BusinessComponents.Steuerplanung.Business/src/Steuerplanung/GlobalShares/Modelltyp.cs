using System;

namespace Torderel.Raltevan.Steuerplanung.GlobalShares
{
  /// <summary>
  /// Modelltypkonstanten (Konten-Duplikat)
  /// Konstanten des Modells z.B. für die Anlage eines Raltevan Objektes
  /// </summary>
  internal static class Modelltyp
  {
    /// <summary>Freiberufler</summary>
    internal const Int32 Freiberufler = 1;
    /// <summary>Einzelunternehmen</summary>
    internal const Int32 Einzelunternehmen = 2;
    /// <summary>Personengesellschaft (OHG/KG)</summary>
    internal const Int32 Personengesellschaft = 3;
    /// <summary>Kapitalgesellschaft (GmbH/AG)</summary>
    internal const Int32 Kapitalgesellschaft = 4;
    /// <summary>GmbH &amp; Co. KG</summary>
    internal const Int32 GmbHCoKG = 5;
    /// <summary>Betriebsaufspaltung</summary>
    internal const Int32 Betriebsaufspaltung = 6;
  }
}
