namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Xml.Serialization;
  using ConfigurationModel;

  /// <summary>
  /// An XML serializable <see cref="TraceCategorySetup" /> instance.
  /// </summary>
  [Serializable]
  [System.CodeDom.Compiler.GeneratedCode("SOLVERIA xsd.exe", "")]
  public class TraceCategorySetupXml {

    /// <remarks/>
    [XmlAttribute("key")]
    public string Key
    {
      get { return key; }
      set { key = value; }
    }

    /// <remarks/>
    [XmlAttribute("traceLevel")]
    public Level TraceLevel
    {
      get { return traceLevel; }
      set { traceLevel = value; }
    }


    /// <remarks/>
    [XmlAttribute("minCustomLevel")]
    public int MinCustomLevel
    {
      get { return minCustomLevel; }
      set { minCustomLevel = value; }
    }


    /// <remarks/>
    [XmlAttribute("maxCustomLevel")]
    public int MaxCustomLevel
    {
      get { return maxCustomLevel; }
      set { maxCustomLevel = value; }
    }


    /// <remarks/>
    [XmlAttribute("activityTracing")]
    public bool ActivityTracing
    {
      get { return activityTracing; }
      set { activityTracing = value; }
    }

    /// <remarks/>
    [XmlElement("listenerRef")]
    public string[] ListenerRefs
    {
      get { return listenerRefs; }
      set { listenerRefs = value; }
    }

    private string key;

    private Level                traceLevel        = Level.Verbose;
    private string[]             listenerRefs;
    private bool                 activityTracing   = true;
    private int                  minCustomLevel    = Int32.MinValue;
    private int                  maxCustomLevel    = Int32.MaxValue;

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
  [ConfigurationSerializable(typeof(TraceCategorySetupXml))]
	public sealed class TraceCategorySetup : IConfigurationSerializable {
    #region Constructor

    /// <summary>
    /// Creates and initializes a <see cref="TraceCategorySetup"/> object.
    /// </summary>
    public TraceCategorySetup() {}

    /// <summary>
    /// Creates and initializes a <see cref="TraceCategorySetup"/> object.
    /// Additionally a key name to find the instamce itself is provided.
    /// </summary>
    /// <param name="key">
    /// The key mariner to find the instance of a <see cref="TraceCategorySetup"/> object.
    /// </param>
    public TraceCategorySetup(string key)
    {
		  this.key = key;
    }

    /// <summary>
    /// Creates and initializes a <see cref="TraceCategorySetup"/> object
    /// from its XML representation.
    /// </summary>
    /// <param name="data">
    /// A reference to a representation of a
    /// <see cref="TraceCategorySetup"/> instance.
    /// </param>
	  public TraceCategorySetup(object data) {
		  if (data is TraceCategorySetupXml) {
        TraceCategorySetupXml dataObj = (TraceCategorySetupXml)data;
			  key				        = dataObj.Key;
			  traceLevel		    = dataObj.TraceLevel;
        activityTracing   = dataObj.ActivityTracing;
        maxCustomLevel    = dataObj.MaxCustomLevel;
        minCustomLevel    = dataObj.MinCustomLevel;
        if (dataObj.ListenerRefs != null)
        {
          foreach (string value in dataObj.ListenerRefs)
          {
            traceListeners.Add(value);
          }
        }
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Defines a catorgoy tag by used in the graph in the tracing mechanism.
    /// </summary>
    public string Key {
      get { return key; }
      set { key = value; }
    }


    /// <summary>
    /// Defines the most fundamental custom tracing mechanism. Supported TraceLevels
    /// are defined in the TraceLevel enumeration.
    /// </summary>
    public Level TraceLevel {
      get { return traceLevel; }
      set { traceLevel = value; }
    }

    /// <summary>
    /// Flags the minimum Level to be recorded.
    /// </summary>
    public int MinCustomLevel {
      get { return minCustomLevel; }
      set { minCustomLevel = value; }
    }

    /// <summary>
    /// Flags the maximum Level to be recorded.
    /// </summary>
    public int MaxCustomLevel {
      get { return maxCustomLevel; }
      set { maxCustomLevel = value; }
    }

    /// <summary>
    /// Defines whether activity scopes are to be recorded or not.
    /// </summary>
    public bool ActivityTracing {
      get { return activityTracing; }
      set { activityTracing = value; }
    }

    /// <summary>
    /// Sequence of registered trace listeners used to record
    /// the trace in a special storage/target/sink.
    /// </summary>
    public ICollection<string> TraceListeners {
      get {return traceListeners;}
    }

    #endregion

    #region IConfigurationSerializable Members

    object IConfigurationSerializable.GetConfigurationData() {
      TraceCategorySetupXml apcs = new TraceCategorySetupXml();
      apcs.Key       = key;
      apcs.TraceLevel    = traceLevel;
      apcs.ActivityTracing = activityTracing;
      apcs.MinCustomLevel  = minCustomLevel;
      apcs.MaxCustomLevel  = maxCustomLevel;
      if (traceListeners.Count > 0) {
        apcs.ListenerRefs = new string[traceListeners.Count];
        int i=0;
        foreach (string value in traceListeners) {
          apcs.ListenerRefs[i++] = value;
        }
      }
      return apcs;
    }

    #endregion

    #region Member Fields

    private string                key;

    private Level                 traceLevel          = Level.Verbose;
    private List<string>          traceListeners      = new List<string>();
    private bool                  activityTracing     = true;
    private int                   minCustomLevel      = Int32.MinValue;
    private int                   maxCustomLevel      = Int32.MaxValue;

    #endregion
  }
}
