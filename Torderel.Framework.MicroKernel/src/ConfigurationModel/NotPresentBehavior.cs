using System.Xml.Serialization;

namespace Torderel.Framework.ConfigurationModel
{
  /// <summary>
  /// Enumerates the possible behaviors for not-present sections in a configuration container (e.g. <see cref="ConfigurationManager" />).
  /// </summary>
  [XmlType(Namespace="urn:Torderel/Framework/ConfigurationModel")]
  [XmlRoot(Namespace="urn:Torderel/Framework/ConfigurationModel")]
  public enum NotPresentBehavior
  {

    /// <summary>
    /// Creation new section data from default ctor is default behavior
    /// </summary>
    CreateNew,

    /// <summary>
    /// Members are written to XML by name under the namespace above, so renaming one breaks stored
    /// values. CreateNew is 0 and is the default of an unset field.
    /// </summary>
    SetNull,

    /// <summary>
    /// The section read operation is skipped, the original object-state is continued.
    /// </summary>
    Skip,

    /// <summary>
    /// Throws an exception at attempt to read from a not-present section
    /// </summary>
    Throw
  }
}
