namespace Torderel.Ixrenex.VVpro.ExternalComponents
{

    /// <summary>
    /// Relationship kind stored in BrowseBeziehungKurzinformation.Item; its Parent is set by that
    /// property's setter when it is assigned there.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategory("code")]
    [global::System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformationBetriebsstaette")]
    [global::System.Serializable]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseBeziehungKurzinformationBetriebsstaette : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::System.Guid idField;

        private global::System.Guid unternehmenIDField;

        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <summary>
        /// Drives XmlSerializer: the ID attribute is written only when ID is not Guid.Empty. Its
        /// setter is empty, so serialization cannot force it on.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool IDSpecified
        {
            get
            {
                return (this.ID != global::System.Guid.Empty);
            }
            set
            {
            }
        }

        /// <summary>
        /// Die Eigenschaft <see cref="ID"/> vom Typ <see cref="System.Guid"/> ist als Attribut <see cref="ID"/> definiert und ist erforderlich.<para>Datenelement 2358</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Guid, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                // Has no effect; the Specified flag is derived from ID alone, so setting
                // Guid.Empty still leaves the attribute out.
                this.IDSpecified = true;
            }
        }

        /// <summary>
        /// Same rule for UnternehmenID: an empty Guid means the attribute is not written.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool UnternehmenIDSpecified
        {
            get
            {
                return (this.UnternehmenID != global::System.Guid.Empty);
            }
            set
            {
            }
        }

        /// <summary>
        /// Die Eigenschaft <see cref="UnternehmenID"/> vom Typ <see cref="System.Guid"/> ist als Attribut <see cref="UnternehmenID"/> definiert und ist erforderlich.<para>Datenelement 2358</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Guid, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid UnternehmenID
        {
            get
            {
                return this.unternehmenIDField;
            }
            set
            {
                if ((value != this.UnternehmenID))
                {
                    this.unternehmenIDField = value;
                    this.NotifyPropertyChanged("UnternehmenID");
                }
                // Has no effect, because the setter above is empty.
                this.UnternehmenIDSpecified = true;
            }
        }

        /// <summary>
        /// Die Eigenschaft <see cref="Parent"/> vom Typ <see cref="global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject"/> ist optional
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
        /// Keyed lists for GetCollection; AddCollection keeps the first list added under a key and
        /// ignores later ones.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// <para xml:lang="de">Liefert Liste für übergebenen Schlüssel zurück, wenn vorhanden, sonst wird null zurückgegeben\.</para>
        /// </summary>
        public virtual global::System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// <para xml:lang="de">Fügt eine übergebene Liste unter dem angegebenen Schlüssel hinzu\.</para>
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// <para xml:lang="de">Setzt ein PropertyChangedEvent ab\.</para>
        /// </summary>
        public virtual void NotifyPropertyChanged(string info)
        {
            // Raised only on actual value changes, because the property setters compare before
            // calling this.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
