namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    /// <summary>
    /// Custom relationship record linking two Guids, IstID and HatID. Both are written as XML
    /// attributes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformationIndividuell")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Serializable]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategory("code")]
    [global::System.Xml.Serialization.XmlSerializerAssembly()]
    public class BrowseBeziehungKurzinformationIndividuell : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Lists registered per instance by key. GetCollection and AddCollection read and fill this
        /// dictionary; it is not serialized.
        /// </summary>
        global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::System.Guid istIDField;
        private global::System.Guid hatIDField;
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <summary>
        /// XmlSerializer reads a bool named IstIDSpecified to decide whether IstID is written. The
        /// getter derives it from IstID, so Guid.Empty is never emitted.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IstIDSpecified
        {
            get
            {
                return (IstID != global::System.Guid.Empty);
            }
            // Values assigned here, including by the deserializer, are discarded.
            set
            {
            }
        }

        [global::System.Xml.Serialization.XmlAttribute]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Sha, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        public global::System.Guid IstID
        {
            get
            {
                return this.istIDField;
            }
            // The event fires only when the value actually changes. Assigning IstIDSpecified
            // afterwards has no effect.
            set
            {
                if ((value != this.IstID))
                {
                    this.istIDField = value;
                    this.NotifyPropertyChanged("IstID");
                }
                this.IstIDSpecified = true;
            }
        }

        /// <summary>
        /// This flag controls whether HatID is written, and it is derived the same way as
        /// IstIDSpecified. Each Guid is judged on its own, so a record can carry only one of them.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool HatIDSpecified
        {
            get
            {
                return (HatID != global::System.Guid.Empty);
            }
            set
            {
            }
        }

        [global::System.Xml.Serialization.XmlAttribute]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Sha, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        public global::System.Guid HatID
        {
            get
            {
                return this.hatIDField;
            }
            // The event fires only when the value actually changes. Setting the Guid back to
            // Guid.Empty removes the attribute from the output.
            set
            {
                if ((value != this.HatID))
                {
                    this.hatIDField = value;
                    this.NotifyPropertyChanged("HatID");
                }
                this.HatIDSpecified = true;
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
