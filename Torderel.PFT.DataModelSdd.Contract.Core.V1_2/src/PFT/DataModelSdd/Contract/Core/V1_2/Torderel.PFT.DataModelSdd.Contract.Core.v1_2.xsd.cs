using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
  /// <summary>
  /// Art der Aktion
  /// </summary>
  [Serializable]
  [GeneratedCode("XsdGenerator", "1.1.0.1")]
  [XmlType(Namespace = "http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AktionArt")]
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

  /// <summary>
  /// Art der Adresse: Postfach oder Straße.
  /// </summary>
  [Serializable]
  [XmlType(Namespace = "http://xml.torderel.de/SDD/v01_2", IncludeInSchema = false, TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ItemChoiceType")]
  [GeneratedCode("XsdGenerator", "1.1.0.1")]
  public enum ItemChoiceType
  {
    /// <remarks />
    Postfach = 0,
    /// <remarks />
    Strasse = 1,
  }
}
