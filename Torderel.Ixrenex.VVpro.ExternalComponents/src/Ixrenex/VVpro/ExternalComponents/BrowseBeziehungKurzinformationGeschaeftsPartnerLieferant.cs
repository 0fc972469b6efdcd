namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    /// <summary>
    /// Relationship record for a business-partner supplier, identified only by ID. ID is written as
    /// an XML attribute, and Parent is kept out of the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformationGeschaeftsPartnerLieferant")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Serializable]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategory("code")]
    [global::System.Xml.Serialization.XmlSerializerAssembly()]
    public class BrowseBeziehungKurzinformationGeschaeftsPartnerLieferant : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Lists registered per instance by key. GetCollection and AddCollection read and fill this
        /// dictionary; it is not serialized.
        /// </summary>
        global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::System.Guid idField;
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <summary>
        /// XmlSerializer reads a bool named IDSpecified to decide whether ID is written. The getter
        /// derives it from ID, so Guid.Empty is never emitted.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IDSpecified
        {
            get
            {
                return (ID != global::System.Guid.Empty);
            }
            // Values assigned here, including by the deserializer, are discarded. Only a non-empty
            // ID makes the attribute appear.
            set
            {
            }
        }

        [global::System.Xml.Serialization.XmlAttribute]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Sha, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        public global::System.Guid ID
        {
            get
            {
                return this.idField;
            }
            // The event fires only when the value actually changes, so assigning the same Guid
            // twice raises it once.
            set
            {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                // This has no effect because the IDSpecified setter is empty. Clearing ID back to
                // Guid.Empty drops the attribute again.
                this.IDSpecified = true;
            }
        }

        /// <summary>
        /// The back-reference is excluded from XML, so serializing a child does not walk up to its
        /// owner.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual global::System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        /// The first collection registered under a key wins. Later calls with the same key are
        /// silently ignored and do not replace it.
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// The name passed here must match the property name exactly for bound UI elements to
        /// refresh. With no subscribers this does nothing.
        /// </summary>
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
