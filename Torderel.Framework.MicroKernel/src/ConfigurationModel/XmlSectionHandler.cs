namespace Torderel.Framework.ConfigurationModel
{
  using System;
  using System.Collections.Generic;
  using System.Configuration;
  using System.Globalization;
  using System.IO;
  using System.ServiceModel;
  using System.Xml;
  using System.Xml.Serialization;
  using Diagnostics;
  using Torderel.Framework.Collections;
  using Torderel.Framework.Properties;
  using Torderel.Framework.ServiceModel;
  using WorkItemModel;

  /// <summary>
  /// Section handler for type configuration data which is represented in XML documents.
  /// </summary>
  public sealed class XmlSectionHandler : ISectionHandler, IDisposable
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="XmlSectionHandler"/> class with the specified work item.
    /// </summary>
    /// <param name="workItem">Any work item.</param>
    public XmlSectionHandler([ServiceDependency] WorkItem workItem)
    {
      this.workItem = workItem;
    }

    public void Init(Type type, ISectionSetup section, ISectionHandlerSetup setup)
    {
      Guard.ArgumentNotNull(section, "section");
      Guard.ArgumentNotNull(setup, "setup");

      // Only XmlProtocol is accepted. The check compares the setup's type reference with the full
      // type name as an exact string.
      if (setup.ManagerProtocolTypeRef != typeof(XmlProtocol).FullName)
        throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(
          string.Format(CultureInfo.CurrentCulture, Resources.Configuration_ProtocolNotSupported, setup.ManagerProtocolTypeRef, section.Key)));

      // An empty section version is treated like null. No version attribute is written then, and
      // version matching falls back to null.
      if (section.Version != null && section.Version.Length > 0)
        sectionVersion = section.Version;

      this.sectionKey = section.Key;
      this.sectionType = type;
      // The serializer is built here for the section type, so Serialize and Deserialize both
      // require Init to have run first.
      // The section types name a pre-generated serializer ([XmlSerializerAssembly]) that is not
      // part of this build; the overrides constructor generates the serializer at run time instead.
      xs = new XmlSerializer(this.sectionType, new XmlAttributeOverrides());
      // Inherited attributes count, but only the first one is used. Without one, the in-memory
      // data version is null.
      var attrs = (ConfigurationDataVersionAttribute[])sectionType.GetCustomAttributes(typeof(ConfigurationDataVersionAttribute), true);
      if (attrs.Length > 0)
        dataVersionAttrs = attrs[0];

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Handling section '{0}'", section.Key);
    }

    public void Serialize(object protocol, object configObj, IDictionary<string, string> metadata)
    {
      Guard.ArgumentNotNull(protocol, "protocol");
      Guard.TypeIsAssignableFromType(typeof(XmlProtocol), protocol.GetType(), "protocol");

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Serializing object '{0}'", configObj);
      var xmlProtocol = (XmlProtocol)protocol;

      if (configObj != null)
      {
        var xmlDoc = new XmlDocument();
        using (var sw = new StringWriter(CultureInfo.InvariantCulture))
        using (var tw = new XmlTextWriter(sw))
        {
          tw.Formatting = Formatting.Indented;
          xs.Serialize(tw, configObj);
          // Keeps the indentation produced by the writer above when the text is loaded into the
          // document.
          xmlDoc.PreserveWhitespace = true;
          xmlDoc.LoadXml(sw.ToString());
        }

        xmlProtocol.XmlData = xmlDoc.CreateNavigator();
      }
      else
        xmlProtocol.XmlData = null;

      // Dictionary.Add throws on duplicate keys. The protocol must arrive without a "version"
      // entry, and metadata must not repeat it when the section has a version.
      if (this.sectionVersion != null)
        xmlProtocol.DataAttributes.Add(VersionAttribute, this.sectionVersion);
      if (metadata != null)
      {
        foreach (var entry in metadata)
          xmlProtocol.DataAttributes.Add(entry.Key, entry.Value);
      }

      // A "version" entry from metadata overrides the section version as the target. For example,
      // a type declaring "2" saved to a section with "1" is converted to "1". When both are null,
      // no conversion runs.
      var inVersion = dataVersionAttrs != null ? dataVersionAttrs.Version : null;
      string outVersion;
      if (!xmlProtocol.DataAttributes.TryGetValue(VersionAttribute, out outVersion))
        outVersion = this.sectionVersion;
      if (inVersion != outVersion)
        TransformToVersion(xmlProtocol, outVersion);
    }

    public object Deserialize(object protocol, out IDictionary<string, string> metadata)
    {
      Guard.ArgumentNotNull(protocol, "protocol");
      Guard.TypeIsAssignableFromType(typeof(XmlProtocol), protocol.GetType(), "protocol");

      metadata = null;
      var xmlProtocol = (XmlProtocol)protocol;

      // This mirrors Serialize: stored data in the attribute's version, or else the section's
      // version, is converted to the type's declared version.
      var inVersion = dataVersionAttrs != null ? dataVersionAttrs.Version : null;
      string outVersion;
      if (!xmlProtocol.DataAttributes.TryGetValue(VersionAttribute, out outVersion))
        outVersion = this.sectionVersion;
      // Conversion runs before the reader is chosen, so whatever XmlData the converter leaves
      // behind is what gets deserialized.
      if (outVersion != inVersion)
        TransformFromVersion(xmlProtocol, outVersion);

      XmlReader rd;
      if (xmlProtocol.XmlData != null)
      {
        rd = xmlProtocol.XmlData.ReadSubtree();
        // Positions the subtree reader on its root element before XmlSerializer starts reading.
        rd.MoveToContent();
      }
      else if (xmlProtocol.XmlDataAsXmlReader != null)
      {
        rd = xmlProtocol.XmlDataAsXmlReader;
      }
      else
        return null;

      if (Tracer.ShouldTrace(Level.Information))
        Tracer.Information(Namespace.TraceCategory, "Deserializing object '{0}'", rd.Name);

      // Metadata stays null rather than empty when there are no attributes. It is a copy, so
      // callers cannot alter the protocol's dictionary.
      if (xmlProtocol.DataAttributes.Count > 0)
      {
        metadata = new Dictionary<string, string>();
        foreach (var entry in xmlProtocol.DataAttributes)
        {
          metadata.Add(entry.Key, entry.Value);
        }
      }

      return xs.Deserialize(rd);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void Dispose(bool disposing)
    {
      // The converter lives in the work item's items, so disposing the handler also removes it
      // there.
      if (disposing && converter != null)
      {
        workItem.Items.Remove(converter);
        converter = null;
      }
    }

    /// <summary>
    /// Created on first use. A converter type on the attribute takes precedence over a catalogue
    /// key. If neither resolves, the result is null and the lookup repeats on every access.
    /// </summary>
    IVersionConverter VersionConverter
    {
      get
      {
        if (converter == null && dataVersionAttrs != null)
        {
          var converterType = dataVersionAttrs.VersionConverter;
          if (converterType != null)
            converter = (IVersionConverter)workItem.Items.AddNew(converterType);
          else if (dataVersionAttrs.VersionConverterRef != null)
          {
            converterType = workItem.Services.Get<ITypeCatalog>().GetRegisteredType(dataVersionAttrs.VersionConverterRef);
            if (converterType != null)
              converter = (IVersionConverter)workItem.Items.AddNew(converterType);
          }
        }

        return converter;
      }
    }

    void TransformToVersion(XmlProtocol protocol, string outVersion)
    {
      var versionConverter = VersionConverter;
      // Without a converter, data passes through unconverted and no error is raised.
      if (versionConverter == null)
        return;

      if (!versionConverter.CanTransformToVersion(outVersion))
      {
        // "*" stands in for a section type that declares no data version.
        throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(
          string.Format(CultureInfo.CurrentCulture, Resources.Configuration_UnableToTransformVersion, sectionKey, dataVersionAttrs != null ? dataVersionAttrs.Version : "*", outVersion)));
      }

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Converting configuration data of section '{0}' to version '{1}'.", sectionKey, outVersion);
      versionConverter.TransformToVersion(protocol, outVersion);
    }

    /// <summary>
    /// Here inVersion is the stored version the data is converted from.
    /// </summary>
    void TransformFromVersion(XmlProtocol protocol, string inVersion)
    {
      var versionConverter = VersionConverter;
      if (versionConverter == null)
        return;

      if (!versionConverter.CanTransformFromVersion(inVersion))
      {
        throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(
          string.Format(CultureInfo.CurrentCulture, Resources.Configuration_UnableToTransformVersion, sectionKey, inVersion, dataVersionAttrs != null ? dataVersionAttrs.Version : "*")));
      }

      Tracer.Write(Level.Information, Namespace.TraceCategory, "Converting configuration data of section '{0}' from version '{1}'.", sectionKey, inVersion);
      versionConverter.TransformFromVersion(protocol, inVersion);
    }

    #region data

    private const string VersionAttribute = "version";
    readonly WorkItem workItem;

    XmlSerializer xs;
    Type sectionType;
    string sectionKey;
    ConfigurationDataVersionAttribute dataVersionAttrs;
    IVersionConverter converter;
    string sectionVersion;

    #endregion
  }
}
