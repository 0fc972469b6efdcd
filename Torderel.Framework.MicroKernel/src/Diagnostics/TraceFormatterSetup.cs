namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using ConfigurationModel;
  using ObjectBuilder;

  /// <summary>
  /// An XML serializable <see cref="ITraceFormatter" /> instance.
  /// </summary>
  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA xsd.exe", "")]
  public class TraceFormatterSetupXml
  {
    #region Properties

    /// <summary>
    /// Defines a specific tag by used in the diagnostics subsystem.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("key")]
    public string Key
    {
      get { return key; }
      set { key = value; }
    }


    /// <summary>
    /// Defines the registration key which was used to register
    /// a specific instance in the object builder.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("typeKeyRef")]
    public string TypeKeyRef
    {
      get { return typeKeyRef; }
      set { typeKeyRef = value; }
    }

    /// <summary>
    /// Collection of name/value pairs passed to the trace formatter at build up.
    /// </summary>
    [System.Xml.Serialization.XmlArray("customParameters")]
    [System.Xml.Serialization.XmlArrayItem("customParameter")]
    public CustomParameterXml[] CustomParameters
    {
      get { return customParameters; }
      set { customParameters = value; }
    }

    #endregion

    #region Member Fields

    private string            key;
    private string            typeKeyRef;
    private CustomParameterXml[] customParameters;

    #endregion
  }

  /// <summary>
  /// A concrete trace logging setup implementation class.
  /// </summary>
  /// <remarks>
  /// This object is used as the root object in the Configuration Model mechanism.
  /// The output of the Configuration Model mechanism is a xml representation
  /// of the whole trace sub-system. So the implementation is the basis for
  /// finding information about what, where and how to trace.
  /// </remarks>
  [ConfigurationSerializable(typeof(TraceFormatterSetupXml))]
  public sealed class TraceFormatterSetup
  {
    #region Constructor

    /// <summary>
    /// Creates and initializes a <see cref="TraceFormatterSetup"/> object.
    /// </summary>
    public TraceFormatterSetup()
    {}

    /// <summary>
    /// Creates and initializes a <see cref="TraceFormatterSetup"/> object.
    /// Additionally a <see cref="TokenProviderContext"/> is needed to allow
    /// affiliate token replacement from the configuration section.
    /// </summary>
    /// <param name="data">
    /// A reference to a representation of a <see cref="TraceFormatterSetup"/>.
    /// </param>
    /// <param name="tokenProviderContext">
    /// A <see cref="TokenProviderContext"/> instance that defines the token mapping
    /// from the configuration file to the runtime system.
    /// </param>
    public TraceFormatterSetup(object data, object tokenProviderContext)
    {
      if (data is TraceFormatterSetupXml)
      {
        TraceFormatterSetupXml dataObj = (TraceFormatterSetupXml) data;

        //=> This should be the parent "TraceManger's" ITokenProvider!
        this.tokenProviderContext   = tokenProviderContext;

        key                         = dataObj.Key;
        typeKeyRef                  = dataObj.TypeKeyRef;

        if (dataObj.CustomParameters != null)
        {
          foreach (CustomParameterXml value in dataObj.CustomParameters)
          {
            customParameters.Add(value.Key, value.Value);
          }
        }
      }
    }

    #endregion

    #region Properties


    /// <summary>
    /// Provides a mapping mechanism for token replacement.
    /// </summary>
    public object TokenProviderContext
    {
      get { return tokenProviderContext; }
      set { tokenProviderContext = value; }
    }

    /// <summary>
    /// Defines a unique key to control the instance at build up.
    /// </summary>
    public string Key
    {
      get { return key; }
      set { key = value; }
    }


    /// <summary>
    /// Describes the coupling between this instance and the source the,
    /// <see cref="TraceFormatterSetup"/>-instance was build out.
    /// </summary>
    public string TypeKeyRef
    {
      get { return typeKeyRef; }
      set { typeKeyRef = value; }
    }

    /// <summary>
    /// Provides a no-compile time control mechanism for changing values
    /// used in the constructor of the various type sets at build up and undeclare time.
    /// </summary>
    public IDictionary<string, object> CustomParameters
    {
      get { return customParameters; }
    }

    #endregion

    #region Member Fields

    private string                      key;
    private string                      typeKeyRef;
    private object                      tokenProviderContext;
    private Dictionary<string, object>  customParameters = new Dictionary<string, object>();

    #endregion
  }
}
