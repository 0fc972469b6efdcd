namespace Torderel.Framework.ConfigurationModel
{
  using System.Collections.Generic;
  using System.Xml;
  using System.Xml.XPath;

  /// <summary>
  /// Implements the XML configuration protocol used by <see cref="XmlSectionHandler"/>.
  /// </summary>
  /// <seealso cref="XmlSectionHandler"/>
  public sealed class XmlProtocol
  {
    public XPathNavigator XmlData
    {
      get;
      set;
    }

    /// <summary>
    /// Deserialize reads this only when XmlData is null. When both are set, the navigator wins.
    /// </summary>
    internal XmlReader XmlDataAsXmlReader
    {
      get;
      set;
    }

    public IDictionary<string, string> DataAttributes
    {
      get { return dataAttributes; }
    }

    #region data

    readonly Dictionary<string, string> dataAttributes = new Dictionary<string, string>();

    #endregion
  }
}
