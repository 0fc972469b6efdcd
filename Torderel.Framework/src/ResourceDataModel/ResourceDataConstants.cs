namespace Torderel.Framework.ResourceDataModel
{
  /// <summary>
  /// Defines the event topics published by the resource data model.
  /// </summary>
  public static class ResourceDataEventTopics
  {
    /// <summary>
    /// Is published if a new resource handler has been registered.
    /// </summary>
    public const string ResourceHandlerAdded = "topic://ResourceDataModel/ResourceHandlerAdded";

    /// <summary>
    /// Is published if an existing resource handler has been unregistered.
    /// </summary>
    public const string ResourceHandlerRemoved = "topic://ResourceDataModel/ResourceHandlerRemoved";
  }

  /// <summary>
  /// Define defined keys how the handler can contain defined property keys,
  /// with that the handler can be initialized by itself.
  /// </summary>
  /// <remarks>
  /// This constants can be used by runtime handler creation processes, like by
  /// DARefConfigurationSectionHandler
  /// </remarks>
  public static class ResourceDataHandlerConstants
  {
    /// <summary>
    /// Definition of the creation key under which a handler's own key is looked up when it
    /// initialises itself. The value is a plain string matched at runtime, so changing it changes
    /// what existing creation data must contain.
    /// </summary>
    public const string ResourceDataHandlerCreationKey = "key";

    /// <summary>
    /// Definition of the creation key for the handler's parameter set, alongside "key" and
    /// "configContext". Like the other creation keys, its literal value is the contract, not the
    /// constant's name.
    /// </summary>
    public const string ResourceDataHandlerCreationParameters = "parameters";

    /// <summary>
    /// Definition of the creation configuration context key in context to the handler.
    /// </summary>
    public const string ResourceDataHandlerCreationConfigurationContext = "configContext";

    /// <summary>
    /// Definition of the type key of a assembly based resource data handler.
    /// </summary>
    public const string AssemblyResourceDataHandlerTypeCatalogKey = "Torderel.Framework.ResourceDataModel.AssemblyResourceDataHandler";

    /// <summary>
    /// Definition of the type key of a sequencial resource data handler.
    /// </summary>
    public const string SequentialResourceDataHandlerTypeCatalogKey = "Torderel.Framework.ResourceDataModel.SequentialResourceDataHandler";

    /// <summary>
    /// Definition of the type key of a embedded resource data handler.
    /// </summary>
    public const string EmbeddedResourceDataHandlerTypeCatalogKey = "Torderel.Framework.ResourceDataModel.EmbeddedResourceDataHandler";

    /// <summary>
    /// Specifies the referenced plugIn key
    /// </summary>
    public const string ParameterPlugInRef = "plugInRef";

    /// <summary>
    /// Specifies the file name, that contains the resources.
    /// </summary>
    public const string ParameterFileName = "sourceName";

    /// <summary>
    /// Specifies the file path, that contains resources.
    /// </summary>
    public const string ParameterPath = "sourcePath";

    /// <summary>
    /// Specifies the section name.
    /// </summary>
    public const string ParameterSectionName = "sectionName";

    /// <summary>
    /// Specifies the inclusion of the key element, that builds a sequence in the order of their specification.
    /// </summary>
    public const string SequenceHandlerParameterIncludedKeys = "sequenceHandlerIncludedKeys";

    /// <summary>
    /// Specifies a sequence of resource data handler keys
    /// </summary>
    public const string SequenceHandlerSetupParameterSequenceRef = "sequenceKeyRef";
  }
}
