using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Inst.Contract.V1_0
{
  /// <summary>
  /// Art der Aktion
  /// </summary>
  [Serializable]
  [GeneratedCode("XsdGenerator", "1.1.0.2")]
  [XmlType(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.AktionArt")]
  [Flags]
  public enum AktionArt
  {
    /// <summary>Löschen eines Events.</summary>
    /// <remarks />
    Loeschen = 1,
    /// <summary>Ändern eines Events.</summary>
    /// <remarks />
    Aendern = 2,
    /// <summary>Einfügen eines Events.</summary>
    /// <remarks />
    Einfuegen = 4,
    /// <summary>Keine Aktion.</summary>
    /// <remarks />
    Keine = 0,
  }
}
