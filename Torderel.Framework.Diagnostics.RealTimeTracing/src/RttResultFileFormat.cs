/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlType(Namespace="http://xml.torderel.de/RttPerfAnalyzer")]
public enum RttThreadAffinity {
    
    /// <remarks/>
    SameThread,

    /// <summary>Name the timer manager uses for SameThread: the records of one user (thread).</summary>
    [System.Xml.Serialization.XmlIgnore]
    AnyUser = SameThread,
    
    /// <remarks/>
    SameProcess,
    
    /// <remarks/>
    AnyProcess,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlType(Namespace="http://xml.torderel.de/RttPerfAnalyzer")]
public enum RttTimerType {
    
    /// <remarks/>
    @default,
    
    /// <remarks/>
    Performance,
    
    /// <remarks/>
    UserInteraction,
}
