using System;
using System.Collections.Generic;

namespace Torderel.VGM.Data
{
    /// <summary>
    /// The records of the XML template catalogues that <see cref="Datenzugriff"/> reads and writes
    /// (vendor catalogues *_torderel.xml and the office's own catalogues under eigenemuster\).
    /// They are value types: List.Find returns an empty record when nothing matches.
    /// </summary>
    public static class DatenzugriffGlobals
    {
        /// <summary>
        /// Kind of a template. Letters are stored as "Anschreiben" in the catalogues; "Brief" is the
        /// same kind under the name the firm-wide filing uses.
        /// </summary>
        public enum MusterTyp
        {
            Vertrag,
            Anschreiben,
            Checkliste,
            Brief = Anschreiben
        }

        /// <summary>One template of a catalogue (vertrag, schreiben or checkliste element).</summary>
        public struct DatenMuster
        {
            public Guid guidMuster;
            public MusterTyp eMusterTyp;
            public DateTime dtStand;
            public List<Guid> guidBezeichnungen;
            public Guid guidQuelle;
            public List<Guid> guidRechtsgebiete;
            public string sFilePath;
            public string sNotiz;
            public string sAssistent;
            public string sArchiv;
            public bool bFromTorderel;
            public DateTime dtImportDate;
            public string sInitialImportFromUser;
        }

        /// <summary>A source (quelle element) of the quellen catalogues.</summary>
        public struct DatenQuelle
        {
            public Guid guidQuelle;
            public string sQuelle;
            public bool fromTORDEREL;
        }

        /// <summary>A title (bezeichnung element) of the bezeichnungen catalogues.</summary>
        public struct DatenBezeichnung
        {
            public Guid guidBezeichnung;
            public string sBezeichnung;
            public bool fromTORDEREL;
        }

        /// <summary>A legal area (rechtsgebiet element) of the rechtsgebiete catalogue.</summary>
        public struct DatenRechtsgebiet
        {
            public Guid guidRechtsgebiet;
            public string sRechtsgebiet;
            public short iTypID;
            public bool fromTORDEREL;
        }
    }
}
