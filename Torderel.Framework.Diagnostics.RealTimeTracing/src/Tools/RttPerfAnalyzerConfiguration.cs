/*
 * Classes that XmlSerializer maps onto the performance analyzer's configuration XML: a root
 * holding timer definitions, each with trace points, names of composited timers, parameters and
 * attribute settings. Repeated elements become arrays and attributes become properties, so an
 * absent list stays null and an absent int or bool attribute stays 0 or false. The classes are
 * partial, so their definitions can be extended elsewhere under the same names.
 * TimerResultParameter holds one evaluated placeholder of a timer parameter, with the trace point
 * key it depends on and the value found for it.
 */
using System.Xml.Serialization;

// Classes of the RttPerfAnalyzer configuration schema (namespace http://xml.torderel.de/RttPerfAnalyzer)
// in the global namespace like RttResultFileFormat.cs's enums, with the members RttTimerManager reads.

/// <remarks/>
[System.Serializable]
[XmlType(AnonymousType = true, Namespace = "http://xml.torderel.de/RttPerfAnalyzer")]
[XmlRoot(Namespace = "http://xml.torderel.de/RttPerfAnalyzer", IsNullable = false)]
public partial class RttPerfAnalyzerConfiguration
{
    /// <remarks/>
    [XmlElement("RttPerfTimerDefinition")]
    public RttPerfAnalyzerConfigurationRttPerfTimerDefinition[] RttPerfTimerDefinition { get; set; }
}

/// <remarks/>
[System.Serializable]
[XmlType(AnonymousType = true, Namespace = "http://xml.torderel.de/RttPerfAnalyzer")]
public partial class RttPerfAnalyzerConfigurationRttPerfTimerDefinition
{
    /// <remarks/>
    [XmlElement("ConfigurationTracePoint")]
    public ConfigurationTracePoint[] ConfigurationTracePoint { get; set; }

    /// <remarks/>
    [XmlElement("CompositedTimer")]
    public string[] CompositedTimer { get; set; }

    /// <remarks/>
    [XmlElement("TimerParameter")]
    public TimerParameter[] TimerParameter { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public string Name { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public int MaxDuration { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public RttThreadAffinity ThreadAffinity { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public RttTimerType TimerType { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public int InteractionCategory { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public bool Average { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public bool ReportTimer { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public bool GlobalTimer { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public int AverageTime { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public int AverageCounter { get; set; }
}

/// <remarks/>
[System.Serializable]
[XmlType(Namespace = "http://xml.torderel.de/RttPerfAnalyzer")]
public partial class ConfigurationTracePoint
{
    /// <remarks/>
    [XmlAttribute]
    public string Key { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public uint CodeId { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public string ScopeType { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public string Text { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public string BeginScope { get; set; }
}

/// <remarks/>
[System.Serializable]
[XmlType(Namespace = "http://xml.torderel.de/RttPerfAnalyzer")]
public partial class TimerParameter
{
    /// <remarks/>
    [XmlAttribute]
    public string Name { get; set; }

    /// <remarks/>
    [XmlAttribute]
    public string Value { get; set; }
}

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TimerResult
{
    /// <summary>
    /// A "{TracePointKey.ValueToEvaluate}" placeholder of a timer parameter; Value receives what
    /// the trace point found.
    /// </summary>
    internal sealed class TimerResultParameter
    {
        /// <summary>
        /// All three parts of the placeholder are fixed at construction: the value to evaluate, the
        /// placeholder's own key and the key of the configuration trace point that supplies it.
        /// </summary>
        internal TimerResultParameter(string valueToEvaluate, string key, string configurationTracePointKey)
        {
            ValueToEvaluate = valueToEvaluate;
            Key = key;
            ConfigurationTracePointKey = configurationTracePointKey;
        }

        internal string ValueToEvaluate { get; private set; }

        internal string Key { get; private set; }

        internal string ConfigurationTracePointKey { get; private set; }

        /// <summary>
        /// Value is the only writable member and stays null until something assigns it, so readers
        /// must allow for null.
        /// </summary>
        internal string Value { get; set; }
    }
}
