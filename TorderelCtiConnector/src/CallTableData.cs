using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Torderel
{
    /// <summary>
    /// One call-table row; the str* properties convert between enum and date values and the text
    /// forms used by the CSV and XML files.
    /// </summary>
    internal class CallTableData
    {
        /// <summary>
        /// Field separator for CSVImport and CSVExport; a field holding it or a quote is written in
        /// quotes, with its quotes doubled.
        /// </summary>
        private char m_Separator = ';';
        private int m_Index;
        private ActionType m_Action;
        private string m_CallID;
        private string m_CalledNumber;
        private string m_AdressatenID;
        private string m_Adressatenname;
        private DateTime m_Begin;
        private DateTime m_End;
        private Cti.Buddylib.ENUM_DIRECTION m_Direction;
        private Cti.Buddylib.ENUM_CALLSTATE m_CallState;
        private string m_Note;
        private string m_SyncID;
        private string m_DataSource;
        private DateTime timeStamp;

        /// <summary>
        /// Column order of a CSV line; CSVImport indexes by these values, so the order must match
        /// the order CSVExport writes.
        /// </summary>
        enum CallTableColumns
        {
            ACTION = 0,
            CALLID,
            /// <summary>
            /// CALLEDNUMBER sits at index 2, and CSVExport writes CalledNumber third to match.
            /// </summary>
            CALLEDNUMBER,

            ADRESSATENID,
            ADRESSATENNAME,
            BEGIN,
            END,
            DIRECTION,
            CALLSTATE,
            NOTE,
            SYNCID,
            DATASOURCE,
            TIMESTAMP

        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        //
        // Properties
        //
        ////////////////////////////////////////////////////////////////////////////////////////////////

        internal int Index
        {
            get
            { return m_Index; }
            set
            { m_Index = value; }
        }

        internal ActionType Action
        {
            get
            { return m_Action; }
            set
            { m_Action = value; }
        }

        /// <summary>
        /// Text form of Action as written to XML; an unlisted enum value reads back as an empty
        /// string.
        /// </summary>
        internal String strAction
        {
            get
            {
                switch (m_Action)
                {
                    case ActionType.Dial:
                        return "Dial";
                    case ActionType.Drop:
                        return "Drop";
                    case ActionType.NewCall:
                        return "NewCall";
                    case ActionType.NewJournal:
                        return "NewJournal";
                    case ActionType.CallStateChanged:
                        return "CallStateChanged";
                    case ActionType.CallAdressatChanged:
                        return "CallAdressatChanged";
                    case ActionType.GetCallData:
                        return "GetCallData";
                    default:
                        return "";
                }
            }
            set
            {
                // Input is lowercased and trimmed, so " Dial " and "DIAL" both parse; unknown text
                // throws ArgumentOutOfRangeException.
                string str = value.ToLower();

                str = str.Trim();

                switch (str)
                {
                    case "dial":
                        m_Action = ActionType.Dial;
                        break;
                    case "drop":
                        m_Action = ActionType.Drop;
                        break;
                    case "newcall":
                        m_Action = ActionType.NewCall;
                        break;
                    case "newjournal":
                        m_Action = ActionType.NewJournal;
                        break;
                    case "callstatechanged":
                        m_Action = ActionType.CallStateChanged;
                        break;
                    case "calladressatchanged":
                        m_Action = ActionType.CallAdressatChanged;
                        break;
                    case "getcalldata":
                        m_Action = ActionType.GetCallData;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal String CallID
        {
            get
            { return m_CallID; }
            set
            { m_CallID = value; }
        }

        internal String CalledNumber
        {
            get
            { return m_CalledNumber; }
            set
            { m_CalledNumber = value; }
        }

        internal String AdressatenID
        {
            get
            { return m_AdressatenID; }
            set
            { m_AdressatenID = value; }
        }

        internal String Adressatenname
        {
            get
            { return m_Adressatenname; }
            set
            { m_Adressatenname = value; }
        }

        internal String strBegin
        {
            // Fixed day-first pattern, e.g. 05.03.2024 14:07:09, so records written here read back
            // as day 5, month 3 under a day-first culture.
            get
            { return m_Begin.ToString("dd.MM.yyyy HH:mm:ss"); }
            set
            {
                // Parsing tries the fixed pattern first, then the current culture; text that does not
                // parse throws and leaves m_Begin at DateTime.MinValue.
                if (!DateTime.TryParseExact(value, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out m_Begin)
                    && !DateTime.TryParse(value, out m_Begin))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal DateTime Begin
        {
            get => m_Begin;
            set => m_Begin = value;
        }



        /// <summary>
        /// Direction is stored as German text: Eingehend, Ausgehend, Unbekannt; the setter accepts
        /// only these three, case-insensitively.
        /// </summary>
        internal String strDirection
        {
            get
            {
                switch (m_Direction)
                {
                    case Cti.Buddylib.ENUM_DIRECTION.ENUM_IN:
                        return "Eingehend";
                    case Cti.Buddylib.ENUM_DIRECTION.ENUM_OUT:
                        return "Ausgehend";
                    case Cti.Buddylib.ENUM_DIRECTION.ENUM_UNK:
                        return "Unbekannt";
                    default:
                        return "";
                }
            }
            set
            {
                string str = value.ToLower();

                str = str.Trim();

                switch (str)
                {
                    case "eingehend":
                        m_Direction = Cti.Buddylib.ENUM_DIRECTION.ENUM_IN;
                        break;
                    case "ausgehend":
                        m_Direction = Cti.Buddylib.ENUM_DIRECTION.ENUM_OUT;
                        break;
                    case "unbekannt":
                        m_Direction = Cti.Buddylib.ENUM_DIRECTION.ENUM_UNK;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal Cti.Buddylib.ENUM_DIRECTION Direction
        {
            get
            { return m_Direction; }
            set
            { m_Direction = value; }
        }

        /// <summary>
        /// Call state is stored as German text; the setter accepts only the four names below, so
        /// any other state exported as "" cannot be read back.
        /// </summary>
        internal String strCallState
        {
            get
            {
                switch (m_CallState)
                {
                    case Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_IDLE:
                        return "Abwesend";
                    case Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_CONNECTED:
                        return "Verbunden";
                    case Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_DISCONNECTED:
                        return "Beendet";
                    case Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_OFFERING:
                        return "Rufend";
                    default:
                        return "";
                }
            }
            set
            {
                string str = value.ToLower();

                str = str.Trim();

                switch (str)
                {
                    case "abwesend":
                        m_CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_IDLE;
                        break;
                    case "verbunden":
                        m_CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_CONNECTED;
                        break;
                    case "beendet":
                        m_CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_DISCONNECTED;
                        break;
                    case "rufend":
                        m_CallState = Cti.Buddylib.ENUM_CALLSTATE.ENUM_CALLSTATE_OFFERING;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal Cti.Buddylib.ENUM_CALLSTATE CallState
        {
            get
            { return m_CallState; }
            set
            { m_CallState = value; }
        }

        internal String Note
        {
            get
            { return m_Note; }
            set
            { m_Note = value; }
        }

        internal String SyncID
        {
            get
            { return m_SyncID; }
            set
            { m_SyncID = value; }
        }

        internal String DataSource
        {
            get
            { return m_DataSource; }
            set
            { m_DataSource = value; }
        }

        internal DateTime End
        {
            get => m_End;
            set => m_End = value;
        }

        /// <summary>
        /// An end time not after the start is shown as the start time, so a call that never
        /// connected exports with Begin == End.
        /// </summary>
        internal String strEnd
        {
            get
            {
                if (m_End <= m_Begin)
                {
                    return strBegin;
                }
                else
                    return m_End.ToString("dd.MM.yyyy HH:mm:ss");
            }
            set
            {
                if (!DateTime.TryParseExact(value, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out m_End)
                    && !DateTime.TryParse(value, out m_End))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal DateTime TimeStamp
        {
            get
            { return timeStamp; }
            set
            { timeStamp = value; }
        }

        /// <summary>
        /// The timestamp is stored as raw ticks, e.g. "638000000000000000", keeping full precision
        /// and not depending on culture.
        /// </summary>
        internal string strTimeStamp
        {
            get
            {
                return timeStamp.Ticks.ToString();
            }
            set
            {
                long ticks;
                if (long.TryParse(value, out ticks))
                {
                    // A tick count outside DateTime's range throws from the constructor.
                    timeStamp = new DateTime(ticks);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        //
        // Constructor
        //
        ////////////////////////////////////////////////////////////////////////////////////////////////

        public CallTableData()
        {
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        //
        // Methods
        //
        ////////////////////////////////////////////////////////////////////////////////////////////////
        internal void CSVImport(String csvText)
        {
            // Needs at least 13 fields; a shorter line throws IndexOutOfRangeException once a
            // missing column is read, after earlier properties were already set.
            string[] values = CSVSplit(csvText);
            strAction = values[(int)CallTableColumns.ACTION];
            CallID = values[(int)CallTableColumns.CALLID];

            AdressatenID = values[(int)CallTableColumns.ADRESSATENID];
            Adressatenname = values[(int)CallTableColumns.ADRESSATENNAME];
            CalledNumber = values[(int)CallTableColumns.CALLEDNUMBER];
            DataSource = values[(int)CallTableColumns.DATASOURCE];
            Note = values[(int)CallTableColumns.NOTE];
            SyncID = values[(int)CallTableColumns.SYNCID];
            // Begin is parsed before End, and the strEnd getter compares against it, so both must
            // be set for the End text to be meaningful.
            strBegin = values[(int)CallTableColumns.BEGIN];
            strDirection = values[(int)CallTableColumns.DIRECTION];
            strCallState = values[(int)CallTableColumns.CALLSTATE];
            strEnd = values[(int)CallTableColumns.END];
            strTimeStamp = values[(int)CallTableColumns.TIMESTAMP];
        }

        internal String CSVExport()
        {
            string csvText = string.Empty;
            // Action.ToString() gives the enum member name, which matches the names strAction
            // accepts on import.
            csvText = csvText + Action.ToString() + m_Separator;
            csvText = csvText + CSVField(CallID) + m_Separator;
            csvText = csvText + CSVField(CalledNumber) + m_Separator;
            csvText = csvText + CSVField(AdressatenID) + m_Separator;
            csvText = csvText + CSVField(Adressatenname) + m_Separator;
            csvText = csvText + strBegin + m_Separator;
            csvText = csvText + strEnd + m_Separator;
            csvText = csvText + strDirection + m_Separator;
            csvText = csvText + strCallState + m_Separator;
            csvText = csvText + CSVField(Note) + m_Separator;
            csvText = csvText + CSVField(SyncID) + m_Separator;
            csvText = csvText + CSVField(DataSource) + m_Separator;
            // No separator after the last field; a line holds 13 values and 12 separators.
            csvText += strTimeStamp;
            return csvText;

        }

        private string CSVField(string value)
        {
            if (value == null || (value.IndexOf(m_Separator) < 0 && value.IndexOf('"') < 0))
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Splits at separators outside quotes; a field that starts with a quote loses its quotes
        /// and keeps one of each doubled quote, so lines without quotes split as before.
        /// </summary>
        private string[] CSVSplit(string csvText)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < csvText.Length; i++)
            {
                char c = csvText[i];
                if (quoted && c == '"' && i + 1 < csvText.Length && csvText[i + 1] == '"')
                    value.Append(csvText[i++]);
                else if (c == '"' && (quoted || value.Length == 0))
                    quoted = !quoted;
                else if (c == m_Separator && !quoted)
                {
                    values.Add(value.ToString());
                    value.Length = 0;
                }
                else
                    value.Append(c);
            }
            values.Add(value.ToString());
            return values.ToArray();
        }

        /// <summary>
        /// Attributes other than Begin and End are required; a missing one makes .Value throw
        /// NullReferenceException.
        /// </summary>
        internal void XMLImport(XElement node)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            strAction = node.Attribute("Action").Value;
            CallID = node.Attribute("CallID").Value;
            CalledNumber = node.Attribute("CalledNumber").Value;
            AdressatenID = node.Attribute("AdressatenID").Value;
            Adressatenname = node.Attribute("AdressatenName").Value;
            // Begin and End are optional; when absent they keep their previous values.
            if (node.Attribute("Begin") != null)
                strBegin = node.Attribute("Begin").Value;
            if (node.Attribute("End") != null)
                strEnd = node.Attribute("End").Value;
            strCallState = node.Attribute("CallState").Value;
            strDirection = node.Attribute("Direction").Value;
            Note = node.Attribute("Note").Value;
            SyncID = node.Attribute("SyncID").Value;
            DataSource = node.Attribute("DataSource").Value;
            strTimeStamp = node.Attribute("TimeStamp").Value;
        }

        /// <summary>
        /// Writes every field as an attribute of node; a null string value becomes an empty
        /// attribute.
        /// </summary>
        internal void XMLExport(XmlDocument xmldoc, XmlElement node)
        {
            XmlAttribute attr = xmldoc.CreateAttribute("Action");
            attr.Value = strAction;
            node.SetAttributeNode(attr);

            XmlAttribute attr1 = xmldoc.CreateAttribute("CallID");
            attr1.Value = CallID;
            node.SetAttributeNode(attr1);

            XmlAttribute attr2 = xmldoc.CreateAttribute("CalledNumber");
            attr2.Value = CalledNumber;
            node.SetAttributeNode(attr2);

            XmlAttribute attr3 = xmldoc.CreateAttribute("AdressatenID");
            attr3.Value = AdressatenID;
            node.SetAttributeNode(attr3);

            XmlAttribute attr4 = xmldoc.CreateAttribute("AdressatenName");
            attr4.Value = Adressatenname;
            node.SetAttributeNode(attr4);

            XmlAttribute attr5 = xmldoc.CreateAttribute("Begin");
            attr5.Value = strBegin;
            node.SetAttributeNode(attr5);

            XmlAttribute attr6 = xmldoc.CreateAttribute("CallState");
            attr6.Value = strCallState;
            node.SetAttributeNode(attr6);

            XmlAttribute attr7 = xmldoc.CreateAttribute("Direction");
            attr7.Value = strDirection;
            node.SetAttributeNode(attr7);

            XmlAttribute attr8 = xmldoc.CreateAttribute("End");
            attr8.Value = strEnd;
            node.SetAttributeNode(attr8);

            XmlAttribute attr9 = xmldoc.CreateAttribute("Note");
            attr9.Value = Note;
            node.SetAttributeNode(attr9);

            XmlAttribute attr10 = xmldoc.CreateAttribute("SyncID");
            attr10.Value = SyncID;
            node.SetAttributeNode(attr10);

            XmlAttribute attr11 = xmldoc.CreateAttribute("DataSource");
            attr11.Value = DataSource;
            node.SetAttributeNode(attr11);

            XmlAttribute attr12 = xmldoc.CreateAttribute("TimeStamp");
            attr12.Value = strTimeStamp;
            node.SetAttributeNode(attr12);
        }
    }
}
