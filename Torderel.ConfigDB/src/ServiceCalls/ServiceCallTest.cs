using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ServiceCallSystem;
using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Toller Testservicecall... nosche, nosche...
    /// </summary>
    [ServiceCall("Ein Test-ServiceCall für QS-Zwecke. Verwendet die meisten Features.")]
    internal class ServiceCallTest : ServiceCallBase, IServiceCall
    {
        /// <summary>
        /// Toller Testservicecall
        /// </summary>
        public ServiceCallTest()
        {
            // This constructor fills every out property with fixed sample values, so a quality
            // check can compare each output type against known content.
            try
            {
                // These counters are only placeholders; the service call system overwrites them
                // when the call runs.
                HandlerRespondedCounter = 5; // will be overwritten by the system
                SubscriberCalledCounter = 12; // will be overwritten by the system
                int subscriberCounter = 0;
                // SubscriberList is read during construction, so only subscribers already known at
                // that point get a response entry. Numbering starts at 1, giving
                // "ResponseInformation_1", "ResponseInformation_2" and so on.
                foreach (IServiceCallTarget s in SubscriberList)
                {
                    subscriberCounter++;
                    AddResponseInformation(s, "ResponseInformation_" + subscriberCounter.ToStringInvariant().Trim());
                }

                OutBoolProperty = true;
                OutIntProperty = 99;
                OutLongProperty = 100100;
                OutShortProperty = 12;
                OutStringProperty = "StringOutProperty";

                // Six entries, "ListString_1" to "ListString_6".
                List_String = new List<string>();
                List_String.Add("ListString_1");
                List_String.Add("ListString_2");
                List_String.Add("ListString_3");
                List_String.Add("ListString_4");
                List_String.Add("ListString_5");
                List_String.Add("ListString_6");
                DictionaryString_String = new Dictionary<string, string>();
                DictionaryString_String.Add("DictionaryString_String_Key1", "DictionaryStringValue_1");
                DictionaryString_String.Add("DictionaryString_String_Key2", "DictionaryStringValue_2");
                DictionaryString_String.Add("DictionaryString_String_Key3", "DictionaryStringValue_3");
                DictionaryString_String.Add("DictionaryString_String_Key4", "DictionaryStringValue_4");
                DictionaryString_String.Add("DictionaryString_String_Key5", "DictionaryStringValue_5");
                // All five keys point to the same List_String instance, so a change to that list
                // shows under every key.
                DictionaryString_ListOfString = new Dictionary<string, List<string>>();
                DictionaryString_ListOfString.Add("DictionaryString_ListOfString_Key1", List_String);
                DictionaryString_ListOfString.Add("DictionaryString_ListOfString_Key2", List_String);
                DictionaryString_ListOfString.Add("DictionaryString_ListOfString_Key3", List_String);
                DictionaryString_ListOfString.Add("DictionaryString_ListOfString_Key4", List_String);
                DictionaryString_ListOfString.Add("DictionaryString_ListOfString_Key5", List_String);
                // Likewise, all five keys share the single DictionaryString_String instance.
                DictionaryString_DictionaryString_String = new Dictionary<string, Dictionary<string, string>>();
                DictionaryString_DictionaryString_String.Add("DictionaryString_DictionaryString_String_Key1", DictionaryString_String);
                DictionaryString_DictionaryString_String.Add("DictionaryString_DictionaryString_String_Key2", DictionaryString_String);
                DictionaryString_DictionaryString_String.Add("DictionaryString_DictionaryString_String_Key3", DictionaryString_String);
                DictionaryString_DictionaryString_String.Add("DictionaryString_DictionaryString_String_Key4", DictionaryString_String);
                DictionaryString_DictionaryString_String.Add("DictionaryString_DictionaryString_String_Key5", DictionaryString_String);
                List_DataObject = new List<DataObject>();
                List_DataObject.Add(new DataObject("name1", "type1", "value1", "description1"));
                List_DataObject.Add(new DataObject("name2", "type2", "value2", "description2"));
                List_DataObject.Add(new DataObject("name3", "type3", "value3", "description3"));
                List_DataObject.Add(new DataObject("name4", "type4", "value4", "description4"));
                List_DataObject.Add(new DataObject("name5", "type5", "value5", "description5"));
            }
            catch (Exception err)
            {
                // Rethrowing the exception object resets its stack trace to this line.
                throw err;
            }
        }

        /// <summary>
        /// test input parameter: string
        /// </summary>
        [ServiceCallInParam("Input: Stringparameter")]
        public string StringParam { get; set; }

        /// <summary>
        /// test input parameter: int
        /// </summary>
        [ServiceCallInParam("Input: Intparameter")]
        public int IntParam { get; set; }

        /// <summary>
        /// test input parameter: long
        /// </summary>
        [ServiceCallInParam("Input: Longparameter")]
        public long LongParam { get; set; }

        /// <summary>
        /// test input parameter: short
        /// </summary>
        [ServiceCallInParam("Input: Shortparameter")]
        public short ShortParam { get; set; }

        /// <summary>
        /// test input parameter: bool
        /// </summary>
        [ServiceCallInParam("Input: Boolparameter")]
        public bool BoolParam { get; set; }

        /// <summary>
        /// test output parameter: List_String
        /// </summary>
        [ServiceCallOutParam("OutList mit string")]
        public List<string> List_String { get; set; }

        /// <summary>
        /// test output parameter: Dictionary_String_String
        /// </summary>
        [ServiceCallOutParam("OutDictionary mit string als Key und string als Value")]
        public Dictionary<string, string> DictionaryString_String { get; set; }

        /// <summary>
        /// test output parameter: Dictionary_String_ListOfString
        /// </summary>
        [ServiceCallOutParam("OutDictionary mit string als Key und List of strings als Value")]
        public Dictionary<string, List<string>> DictionaryString_ListOfString { get; set; }

        /// <summary>
        /// test output parameter: Dictionary_String_DictionaryString_String
        /// </summary>
        [ServiceCallOutParam("OutDictionary mit string als Key und Dictionary mit string als Key und strings als Value")]
        public Dictionary<string, Dictionary<string, string>> DictionaryString_DictionaryString_String { get; set; }

        /// <summary>
        /// test output parameter: List_DataObject
        /// </summary>
        [ServiceCallOutParam("OutList mit DataObjects")]
        public List<DataObject> List_DataObject { get; set; }

        /// <summary>
        /// test output parameter: DataObject
        /// </summary>
        [ServiceCallOutParam("Out as DataObject")]
        public DataObject MyDataObject
        {
            get
            {
                // A new object is built on every read, so two reads are never the same reference.
                return new DataObject("singlename1", "singletype1", "singlevalue1", "singledescription1");
            }
        }

        /// <summary>
        /// Output: Stringproperty
        /// </summary>
        [ServiceCallOutParam("Output: StringProperty")]
        public string OutStringProperty { get; set; }

        /// <summary>
        /// Output: Intproperty
        /// </summary>
        [ServiceCallOutParam("Output: IntProperty")]
        public int OutIntProperty { get; set; }

        /// <summary>
        /// Output: Longproperty
        /// </summary>
        [ServiceCallOutParam("Output: LongProperty")]
        public long OutLongProperty { get; set; }

        /// <summary>
        /// Output: Shortproperty
        /// </summary>
        [ServiceCallOutParam("Output: ShortProperty")]
        public short OutShortProperty { get; set; }

        /// <summary>
        /// Output: Boolproperty
        /// </summary>
        [ServiceCallOutParam("Output: BoolProperty")]
        public bool OutBoolProperty { get; set; }

        /// <summary>
        /// Generischer Setting Bundle mit Name, Type und Value
        /// </summary>
        internal class DataObject
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="name">name</param>
            /// <param name="type">type</param>
            /// <param name="value">value</param>
            /// <param name="description">desc</param>
            public DataObject(string name, string type, string value, string description)
            {
                PropName = name;
                PropType = type;
                PropValue = value;
                PropDescription = description;
            }

            /// <summary>
            /// Name des Properties
            /// </summary>
            [ServiceCallOutParam("Name des Properties")]
            public string PropName { get; set; }

            /// <summary>
            /// Typ des Properties
            /// </summary>
            [ServiceCallOutParam("Typ des Properties")]
            public string PropType { get; set; }

            /// <summary>
            /// Der Wert des Properties
            /// </summary>
            [ServiceCallOutParam("Wert des Properties")]
            public string PropValue { get; set; }

            /// <summary>
            /// Die Beschreibung des Properties
            /// </summary>
            [ServiceCallOutParam("Beschreibung des Properties")]
            public string PropDescription { get; set; }
        }
    }
}
