namespace Torderel.Framework.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;


    /// <summary>
    /// <para>Xml-Serialisierung für einzelne Einstellungen für Trace-Kategorien</para>
    /// </summary>
    /// <remarks>
    /// Diese Datei wurde automatisch von xsd.exe v1.1.4322.573 generiert.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [System.SerializableAttribute()]
    public class TraceCategorySettingsXml
    {
        private string key;

        [System.Xml.Serialization.XmlAttributeAttribute("key")]
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("traceLevel")]
        public Level TraceLevel
        {
            get { return this.traceLevel; }
            set { this.traceLevel = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("minCustomLevel")]
        public int MinCustomLevel
        {
            get { return this.minCustomLevel; }
            set { this.minCustomLevel = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("maxCustomLevel")]
        public int MaxCustomLevel
        {
            get { return this.maxCustomLevel; }
            set { this.maxCustomLevel = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("activityTracing")]
        public bool ActivityTracing
        {
            get { return this.activityTracing; }
            set { this.activityTracing = value; }
        }

        private Level traceLevel = Level.Verbose;

        private bool activityTracing = true;

        private int minCustomLevel = int.MinValue;

        private int maxCustomLevel = int.MaxValue;
    }
}
