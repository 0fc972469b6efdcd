namespace Torderel.Framework.ServiceBus.Contracts
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// Everything the dialog shows besides the two data sets: caption, text, column headers,
    /// program names and the groups of rows.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataReconciliationDialogSettings
    {
        private string caption;
        private EOCustomDataCollection customExtensionData;
        /// <summary>
        /// Created up front so groups can be added at once. The getter recreates the collection if
        /// deserialization left it null.
        /// </summary>
        private EODataGroupInfoCollection dataGroupInfos = new EODataGroupInfoCollection();
        private string descriptiveText;
        private EODataColumnHeaderInfo leftHandColumnHeader = new EODataColumnHeaderInfo();
        private string leftHandProgramName;
        private EODataColumnHeaderInfo rightHandColumnHeader = new EODataColumnHeaderInfo();
        private string rightHandProgramName;

        [DataMember]
        [XmlArrayItem("CustomData", IsNullable = false)]
        public EOCustomDataCollection CustomExtensionData
        {
            get
            {
                // DataContractSerializer skips constructors and field initializers, so a message
                // without this member leaves the field null. Creating the collection here keeps
                // callers from ever seeing null.
                if (this.customExtensionData == null)
                {
                    this.customExtensionData = new EOCustomDataCollection();
                }

                return this.customExtensionData;
            }

            set { this.customExtensionData = value; }
        }

        [DataMember]
        [XmlArrayItem("DataGroupInfo", IsNullable = false)]
        public EODataGroupInfoCollection DataGroupInfos
        {
            // There is no setter: XmlSerializer fills a get-only collection by calling Add on the
            // instance this getter returns.
            get
            {
                if (this.dataGroupInfos == null)
                {
                    this.dataGroupInfos = new EODataGroupInfoCollection();
                }

                return this.dataGroupInfos;
            }
        }

        [DataMember]
        public EODataColumnHeaderInfo LeftHandColumnHeader
        {
            get { return this.leftHandColumnHeader; }
            set { this.leftHandColumnHeader = value; }
        }

        [DataMember]
        public EODataColumnHeaderInfo RightHandColumnHeader
        {
            get { return this.rightHandColumnHeader; }
            set { this.rightHandColumnHeader = value; }
        }

        [DataMember]
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        [DataMember]
        public string DescriptiveText
        {
            get { return this.descriptiveText; }
            set { this.descriptiveText = value; }
        }

        [DataMember]
        public string LeftHandProgramName
        {
            get { return this.leftHandProgramName; }
            set { this.leftHandProgramName = value; }
        }

        [DataMember]
        public string RightHandProgramName
        {
            get { return this.rightHandProgramName; }
            set { this.rightHandProgramName = value; }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataReconciliationDialogSettings);
        }

        public bool Equals(EODataReconciliationDialogSettings other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.Caption, other.Caption);
            eq.Check(this.CustomExtensionData, other.CustomExtensionData);
            eq.Check(this.DataGroupInfos, other.DataGroupInfos);
            eq.Check(this.DescriptiveText, other.DescriptiveText);
            eq.Check(this.LeftHandColumnHeader, other.LeftHandColumnHeader);
            eq.Check(this.LeftHandProgramName, other.LeftHandProgramName);
            eq.Check(this.RightHandColumnHeader, other.RightHandColumnHeader);
            eq.Check(this.RightHandProgramName, other.RightHandProgramName);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.Caption);
            h.XOR(this.CustomExtensionData);
            h.XOR(this.DataGroupInfos);
            h.XOR(this.DescriptiveText);
            h.XOR(this.LeftHandColumnHeader);
            h.XOR(this.LeftHandProgramName);
            h.XOR(this.RightHandColumnHeader);
            h.XOR(this.RightHandProgramName);
            return h;
        }

    }

    [Serializable]
    [CollectionDataContractAttribute(Namespace="http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType()]
    public class EODataGroupInfoCollection : System.Collections.ObjectModel.Collection<EODataGroupInfo>
    {
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataGroupInfoCollection);
        }

        public bool Equals(EODataGroupInfoCollection other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Order matters here, unlike the custom data collections. The same groups in another
            // order compare unequal.
            return System.Linq.Enumerable.SequenceEqual(this, other);
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this);
            return h;
        }

    }

    /// <summary>
    /// One group of rows, shown under DisplayName.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataGroupInfo
    {
        private string displayName;
        private EODataRowInfoCollection dataRowInfos = new EODataRowInfoCollection();

        [DataMember]
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        [DataMember]
        [XmlArrayItem("DataRowInfo", IsNullable = false)]
        public EODataRowInfoCollection DataRowInfos
        {
            // There is no setter: XmlSerializer fills the rows through this getter. The lazy
            // creation covers a null field left by DataContractSerializer.
            get
            {
                if (this.dataRowInfos == null)
                {
                    this.dataRowInfos = new EODataRowInfoCollection();
                }

                return this.dataRowInfos;
            }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataGroupInfo);
        }

        public bool Equals(EODataGroupInfo other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.DisplayName, other.DisplayName);
            eq.Check(this.DataRowInfos, other.DataRowInfos);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.DisplayName);
            h.XOR(this.DataRowInfos);
            return h;
        }

    }

    [Serializable]
    [CollectionDataContractAttribute(Namespace="http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType()]
    public class EODataRowInfoCollection : System.Collections.ObjectModel.Collection<EODataRowInfo>
    {
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataRowInfoCollection);
        }

        public bool Equals(EODataRowInfoCollection other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Compared element by element in list order, so reordered rows make the collections
            // unequal.
            if (System.Linq.Enumerable.SequenceEqual(this, other)) return true;
            return false;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this);
            return h;
        }

    }

    /// <summary>
    /// One row of a group, holding its left and right regions and the copy or delete action chosen
    /// for it.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataRowInfo
    {
        private EOCopyActions copyAction;
        private EODataRowRegionInfo rightRegion;
        private EODataRowRegionInfo leftRegion;
        private EOCustomDataCollection customExtensionData;
        private bool showHistoryEditorRight;
        private bool showHistoryEditorLeft;
        private DateTime referenceDate;
        private EOCopyActions allowedCopyActions;
        private bool isDifferent;
        private string displayName;
        private string tag;
        private string dataDescriptor;
        private string userSelectedObject;

        [DataMember]
        [XmlArrayItem("CustomData", IsNullable = false)]
        public EOCustomDataCollection CustomExtensionData
        {
            get
            {
                if (this.customExtensionData == null)
                {
                    this.customExtensionData = new EOCustomDataCollection();
                }

                return this.customExtensionData;
            }

            set { this.customExtensionData = value; }
        }

        /// <summary>
        /// Runs for new instances and under XmlSerializer. DataContractSerializer builds objects
        /// without running constructors, so there both values come only from the message.
        /// ReferenceDate is part of Equals, so two rows built a moment apart compare unequal until
        /// it is set to the same value.
        /// </summary>
        public EODataRowInfo()
        {
            this.ReferenceDate = DateTime.Now;
            this.copyAction = EOCopyActions.None;
        }

        /// <summary>
        /// specific identification object
        /// </summary>
        [DataMember]
        public string DataDescriptor
        {
            get { return this.dataDescriptor; }
            set { this.dataDescriptor = value; }
        }

        [XmlIgnore]
        public string UserSelectedObject
        {
            get { return this.userSelectedObject; }
            set { this.userSelectedObject = value; }
        }

        /// <summary>
        /// Derived only. Neither this nor UserSelectedObject is written by XmlSerializer or
        /// DataContractSerializer, so a user's selection does not travel with the message.
        /// </summary>
        [XmlIgnore]
        public bool DifferentObjectSelected
        {
            get { return !string.IsNullOrEmpty(this.UserSelectedObject); }
        }

        /// <summary>
        /// reserved for future use
        /// </summary>
        [DataMember]
        public string Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        [DataMember]
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        [DataMember]
        public bool IsDifferent
        {
            get { return this.isDifferent; }
            set { this.isDifferent = value; }
        }

        [DataMember]
        public EOCopyActions CopyAction
        {
            get { return this.copyAction; }
            set
            {
                // Only these five values are accepted. Any other value throws and leaves the
                // current action unchanged.
                if ((value == EOCopyActions.LeftToRight) | (value == EOCopyActions.RightToLeft) | (value == EOCopyActions.None) | (value == EOCopyActions.DeleteLeft) | (value == EOCopyActions.DeleteRight))
                {
                    this.copyAction = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The value for the CopyAction property must be one of : LeftToRight, RightToLeft, DeleteLeft, DeleteRight or None");
                }
            }
        }

        [DataMember]
        public EOCopyActions AllowedCopyActions
        {
            get { return this.allowedCopyActions; }
            set { this.allowedCopyActions = value; }
        }

        [DataMember]
        public DateTime ReferenceDate
        {
            get { return this.referenceDate; }
            set { this.referenceDate = value; }
        }

        [DataMember]
        public bool ShowHistoryEditorLeft
        {
            get { return this.showHistoryEditorLeft; }
            set { this.showHistoryEditorLeft = value; }
        }

        [DataMember]
        public bool ShowHistoryEditorRight
        {
            get { return this.showHistoryEditorRight; }
            set { this.showHistoryEditorRight = value; }
        }

        [DataMember]
        public EODataRowRegionInfo LeftRegion
        {
            get
            {
                if (this.leftRegion == null)
                {
                    this.leftRegion = new EODataRowRegionInfo();
                }

                return this.leftRegion;
            }

            set
            {
                // Null is refused so callers can always read a region. The getter also recreates
                // the region when deserialization left the field unset.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.leftRegion = value;
            }
        }

        [DataMember]
        public EODataRowRegionInfo RightRegion
        {
            get
            {
                if (this.rightRegion == null)
                {
                    this.rightRegion = new EODataRowRegionInfo();
                }

                return this.rightRegion;
            }

            set
            {
                // Same rule as LeftRegion: a null value throws and the current region stays.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.rightRegion = value;
            }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataRowInfo);
        }

        public bool Equals(EODataRowInfo other)
        {
            // IsDifferent, UserSelectedObject and DifferentObjectSelected are left out, so rows
            // that differ only in these compare equal. GetHashCode must list the same members as
            // this method.
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.AllowedCopyActions, other.AllowedCopyActions);
            eq.Check(this.CustomExtensionData, other.CustomExtensionData);
            eq.Check(this.CopyAction, other.CopyAction);
            eq.Check(this.DataDescriptor, other.DataDescriptor);
            eq.Check(this.DisplayName, other.DisplayName);
            eq.Check(this.LeftRegion, other.LeftRegion);
            eq.Check(this.ReferenceDate, other.ReferenceDate);
            eq.Check(this.RightRegion, other.RightRegion);
            eq.Check(this.ShowHistoryEditorLeft, other.ShowHistoryEditorLeft);
            eq.Check(this.ShowHistoryEditorRight, other.ShowHistoryEditorRight);
            eq.Check(this.Tag, other.Tag);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.AllowedCopyActions);
            h.XOR(this.CustomExtensionData);
            h.XOR(this.CopyAction);
            h.XOR(this.DataDescriptor);
            h.XOR(this.DisplayName);
            h.XOR(this.LeftRegion);
            h.XOR(this.ReferenceDate);
            h.XOR(this.RightRegion);
            h.XOR(this.ShowHistoryEditorLeft);
            h.XOR(this.ShowHistoryEditorRight);
            h.XOR(this.Tag);
            return h;
        }

    }

    /// <summary>
    /// One side of a row. Both custom data collections start empty for new instances.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataRowRegionInfo
    {
        private EORowCustomDataCollection customData = new EORowCustomDataCollection();
        private EOCustomDataCollection customExtensionData = new EOCustomDataCollection();
        private string tooltipText;
        private Nullable<DateTime> validFrom;

        [DataMember]
        [XmlArrayItem("CustomData", IsNullable = false)]
        public EOCustomDataCollection CustomExtensionData
        {
            get { return this.customExtensionData; }
            set { this.customExtensionData = value; }
        }

        [DataMember]
        public string TooltipText
        {
            get { return this.tooltipText; }
            set { this.tooltipText = value; }
        }

        [DataMember]
        public Nullable<DateTime> ValidFrom
        {
            get { return this.validFrom; }
            set { this.validFrom = value; }
        }

        [DataMember]
        [XmlArrayItem("RowCustomData", IsNullable = false)]
        public EORowCustomDataCollection CustomData
        {
            get
            {
                // Recreated when null so callers can add items without a null check.
                if (this.customData == null)
                {
                    this.customData = new EORowCustomDataCollection();
                }

                return this.customData;
            }

            set { this.customData = value; }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataRowRegionInfo);
        }

        public bool Equals(EODataRowRegionInfo other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.CustomData, other.CustomData);
            eq.Check(this.CustomExtensionData, other.CustomExtensionData);
            eq.Check(this.TooltipText, other.TooltipText);
            eq.Check(this.ValidFrom, other.ValidFrom);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.CustomData);
            h.XOR(this.CustomExtensionData);
            h.XOR(this.TooltipText);
            h.XOR(this.ValidFrom);
            return h;
        }

    }

    /// <summary>
    /// A key and value pair. The constructors refuse a null or empty key, but the Key setter does
    /// not check.
    /// </summary>
    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EOCustomData
    {
        private string key;
        private string valuefield;

        [DataMember]
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        [DataMember]
        public string Value
        {
            get { return this.valuefield; }
            set { this.valuefield = value; }
        }

        public EOCustomData(string key, string value)
        {
            // Null is checked first so it gets ArgumentNullException. An empty key then gets
            // ArgumentException.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("key is null or empty", "key");
            }

            this.Key = key;
            this.Value = value;
        }

        /// <summary>
        /// A random GUID key keeps a parameterless instance within the non-empty key rule.
        /// XmlSerializer needs this constructor and then overwrites Key and Value from the message.
        /// </summary>
        public EOCustomData()
            : this(Guid.NewGuid().ToString(), string.Empty)
        {
        }

        
        public override string ToString()
        {
            string text = null;
            // Example: Key "a" with Value "x" gives a='x'. The same key with a null Value gives
            // a=<null>.
            if (this.Key != null) text = this.Key + "=";
            else text = "<null>=";
            if (this.Value != null)
                text = text + "'" + this.Value + "'";
            else
                text = text + "<null>";
            return text;
        }


        
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EOCustomData);
        }

        public bool Equals(EOCustomData other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.Key, other.Key);
            eq.Check(this.Value, other.Value);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.Key);
            h.XOR(this.Value);
            return h;
        }
        
    }

    [Serializable]
    [CollectionDataContractAttribute(Namespace="http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EOCustomDataCollection : System.Collections.Generic.List<EOCustomData>
    {
        public void Add(string key, string value)
        {
            // Keys use the default ordinal string comparison, so "A" and "a" are different keys.
            // An empty key passes these checks and is then rejected by the EOCustomData
            // constructor.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // check for duplicate keys
            if ((this.AsDictionary != null) && (this.AsDictionary.ContainsKey(key)))
            {
                throw new ArgumentException("duplicate key " + key);
            }

            this.Add(new EOCustomData(key, value));
        }

        /// <summary>
        /// Rebuilds the dictionary on each call. A null key throws from ContainsKey, and duplicate
        /// keys already in the list throw while building.
        /// </summary>
        public bool Contains(string key)
        {
            return this.AsDictionary.ContainsKey(key);
        }

        [IgnoreDataMember]
        public System.Collections.Generic.IDictionary<string, EOCustomData> AsDictionary
        {
            get
            {
                // A new dictionary is built on every call, so each lookup costs a full pass over
                // the list. A duplicate or null Key makes Dictionary.Add throw here, and that
                // exception surfaces from Add, Contains, the indexer, Equals and GetHashCode.
                System.Collections.Generic.Dictionary<string, EOCustomData> dictionary = new System.Collections.Generic.Dictionary<string, EOCustomData>();
                foreach (EOCustomData customData in this)
                {
                    dictionary.Add(customData.Key, customData);
                }

                return dictionary;
            }
        }

        public EOCustomData this[string key]
        {
            // A missing key throws KeyNotFoundException rather than returning null.
            get { return this.AsDictionary[key]; }
            set
            {
                int index = this.FindIndex(d => d.Key == key);
                if (index >= 0) this[index] = value; else this.Add(value);
            }
        }

        [IgnoreDataMember]
        public System.Collections.Generic.IDictionary<string, string> AsStringDictionary
        {
            get
            {
                // A snapshot mapping Key to Value. A duplicate or null Key throws, as in
                // AsDictionary.
                System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
                foreach (EOCustomData customData in this)
                {
                    dictionary.Add(customData.Key, customData.Value);
                }

                return dictionary;
            }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EOCustomDataCollection);
        }

        public bool Equals(EOCustomDataCollection other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (other.Count != this.Count) return false;
            // Two empty collections are equal without building any dictionaries.
            if (this.Count == 0) return true;

            // Order is ignored because items are matched by key, so [a=1, b=2] equals [b=2, a=1].
            // Equal counts plus every key of this collection found in other, with an equal item,
            // means both hold the same pairs.
            System.Collections.Generic.IDictionary<string, EOCustomData> thisDictionary = this.AsDictionary;
            System.Collections.Generic.IDictionary<string, EOCustomData> otherDictionary = other.AsDictionary;

            foreach (string x in thisDictionary.Keys)
            {
                if (otherDictionary.ContainsKey(x))
                {
                    // in all implementations the Value is always a string
                    if (otherDictionary[x].Equals(thisDictionary[x])) continue;
                    else return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            // Goes through AsDictionary, so duplicate keys make hashing throw as well.
            h.XOR(this.AsDictionary.Values);
            return h;
        }

    }

    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EORowCustomData
    {
        private string fieldName;
        private string valueField;

        /// <summary>
        /// Same order as EOCustomData: null gets ArgumentNullException first, then an empty name
        /// gets ArgumentException.
        /// </summary>
        public EORowCustomData(string fieldName, string value)
        {
            if (fieldName == null)
            {
                throw new ArgumentNullException("fieldName");
            }

            if (string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("fieldname may not be empty", "fieldName");
            }

            this.fieldName = fieldName;
            this.valueField = value;
        }

        /// <summary>
        /// A random GUID name satisfies the non-empty rule until deserialization sets FieldName and
        /// Value.
        /// </summary>
        public EORowCustomData()
            : this(Guid.NewGuid().ToString(), string.Empty)
        {
        }

        [DataMember]
        public string FieldName
        {
            get { return this.fieldName; }
            set { this.fieldName = value; }
        }

        [DataMember]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        /// <summary>
        /// Same format as EOCustomData, for example Price='10' or Price=&lt;null&gt;.
        /// </summary>
        public override string ToString()
        {
            string text = null;
            if (this.fieldName != null) text = this.fieldName + "=";
            else text = "<null>=";
            if (this.valueField != null)
                text = text + "'" + this.valueField + "'";
            else
                text = text + "<null>";
            return text;

        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EORowCustomData);
        }

        public bool Equals(EORowCustomData other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.FieldName, other.FieldName);
            eq.Check(this.Value, other.Value);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.fieldName);
            h.XOR(this.valueField);
            return h;
        }

    }

    [Serializable]
    [CollectionDataContractAttribute(Namespace="http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EORowCustomDataCollection : System.Collections.Generic.List<EORowCustomData>
    {
        /// <summary>
        /// Same rules as EOCustomDataCollection.Add, keyed by FieldName. An empty name is rejected
        /// by the EORowCustomData constructor.
        /// </summary>
        public void Add(string key, string value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // check for duplicate keys
            if ((this.AsDictionary != null) && (this.AsDictionary.ContainsKey(key)))
            {
                throw new ArgumentException("duplicate key " + key);
            }

            this.Add(new EORowCustomData(key, value));
        }

        public bool Contains(string key)
        {
            return this.AsDictionary.ContainsKey(key);
        }

        [IgnoreDataMember]
        public System.Collections.Generic.IDictionary<string, EORowCustomData> AsDictionary
        {
            get
            {
                // Keyed by FieldName. A duplicate or null name throws from Dictionary.Add, and
                // that exception reaches Add, Contains, Equals and GetHashCode.
                System.Collections.Generic.Dictionary<string, EORowCustomData> dictionary = new System.Collections.Generic.Dictionary<string, EORowCustomData>();
                foreach (EORowCustomData customData in this)
                {
                    dictionary.Add(customData.FieldName, customData);
                }

                return dictionary;
            }
        }

        public EORowCustomData this[string key]
        {
            // A missing field name throws KeyNotFoundException.
            get { return this.AsDictionary[key]; }
            set
            {
                int index = this.FindIndex(d => d.FieldName == key);
                if (index >= 0) this[index] = value; else this.Add(value);
            }
        }

        [IgnoreDataMember]
        public System.Collections.Generic.IDictionary<string, string> AsStringDictionary
        {
            get
            {
                System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
                foreach (EORowCustomData cd in this)
                {
                    dictionary.Add(cd.FieldName, cd.Value);
                }

                return dictionary;
            }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EORowCustomDataCollection);
        }

        public bool Equals(EORowCustomDataCollection other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (other.Count != this.Count) return false;
            if (this.Count == 0) return true;

            // Order is ignored because items are matched by FieldName, as in
            // EOCustomDataCollection.Equals.
            System.Collections.Generic.IDictionary<string, EORowCustomData> thisDictionary = this.AsDictionary;
            System.Collections.Generic.IDictionary<string, EORowCustomData> otherDictionary = other.AsDictionary;

            foreach (string x in thisDictionary.Keys)
            {
                if (otherDictionary.ContainsKey(x))
                {
                    // in all implementations the Value is always a string
                    if (otherDictionary[x].Equals(thisDictionary[x])) continue;
                    else return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            // Goes through AsDictionary, so duplicate field names throw here too.
            h.XOR(this.AsDictionary.Values);
            return h;
        }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataColumnHeaderInfo
    {
        private string presentationKey;
        private string fallbackDisplayText;

        [DataMember]
        public string PresentationKey
        {
            get { return this.presentationKey; }
            set { this.presentationKey = value; }
        }

        [DataMember]
        public string FallbackDisplayText
        {
            get { return this.fallbackDisplayText; }
            set { this.fallbackDisplayText = value; }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataColumnHeaderInfo);
        }

        /// <summary>
        /// Both fields decide equality, so the same key with a different fallback text compares
        /// unequal.
        /// </summary>
        public bool Equals(EODataColumnHeaderInfo other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.fallbackDisplayText, other.fallbackDisplayText);
            eq.Check(this.presentationKey, other.presentationKey);
            return eq;
        }

        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.fallbackDisplayText);
            h.XOR(this.presentationKey);
            return h;
        }

    }
}
