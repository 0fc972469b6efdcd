namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    /// <summary>
    /// Legal-representative record that holds one represented party in Item, either a natural
    /// person or a company. The party is serialized as a child element whose name depends on its
    /// type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformationGesetzlicherVertreter")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Serializable]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategory("code")]
    [global::System.Xml.Serialization.XmlSerializerAssembly()]
    public class BrowseBeziehungKurzinformationGesetzlicherVertreter : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Lists registered per instance by key. GetCollection and AddCollection read and fill this
        /// dictionary; it is not serialized.
        /// </summary>
        global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private object itemField;
        private global::System.Guid idField;
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <summary>
        /// XmlSerializer chooses the element name from the runtime type of Item. A value of any
        /// type other than the two listed cannot be serialized.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("VertreteneNatuerlichePerson", typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson))]
        [global::System.Xml.Serialization.XmlElementAttribute("VertretenesUnternehmen", typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            // The change check compares object references, so assigning the same instance again
            // neither re-parents it nor raises the event.
            set
            {
                if ((value != this.Item))
                {
                    this.itemField = value;
                    // The exact-type check means instances of subclasses do not get their Parent
                    // set. A replaced item keeps its old Parent reference.
                    if ((value != null)
                                && (typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson) == value.GetType()))
                    {
                        ((BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson)(value)).Parent = this;
                    }
                    if ((value != null)
                                && (typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen) == value.GetType()))
                    {
                        ((BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen)(value)).Parent = this;
                    }

                    // Only "Item" is announced. Bindings on VertreteneNatuerlichePerson or
                    // VertretenesUnternehmen receive no event of their own.
                    this.NotifyPropertyChanged("Item");
                }
            }
        }

        /// <summary>
        /// XmlSerializer reads a bool named IDSpecified to decide whether ID is written. The getter
        /// derives it from ID, so Guid.Empty is never emitted, and the empty setter discards
        /// assigned values.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IDSpecified
        {
            get
            {
                return (ID != global::System.Guid.Empty);
            }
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
            // The event fires only when the value actually changes. Assigning IDSpecified
            // afterwards has no effect.
            set
            {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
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

        /// <summary>
        /// This is a typed view of Item. It returns null whenever Item holds a company or nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson VertreteneNatuerlichePerson
        {
            get
            {
                if (((this.Item != null)
                            && (typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson) == this.Item.GetType())))
                {
                    return ((BrowseBeziehungKurzinformationGesetzlicherVertreterVertreteneNatuerlichePerson)(this.Item));
                }
                else { return null; }
            }
            // Assigning here replaces whatever Item held, including a company. Assigning null
            // clears Item entirely.
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// This is a typed view of Item. It returns null whenever Item holds a person or nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen VertretenesUnternehmen
        {
            get
            {
                if (((this.Item != null)
                            && (typeof(BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen) == this.Item.GetType())))
                {
                    return ((BrowseBeziehungKurzinformationGesetzlicherVertreterVertretenesUnternehmen)(this.Item));
                }
                else { return null; }
            }
            // Assigning here replaces whatever Item held, including a person. Assigning null
            // clears Item entirely.
            set
            {
                this.Item = value;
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
