namespace Torderel.Ixrenex.VVpro.ExternalComponents
{


    /// <summary>
    /// <para xml:lang="de">klassenbeschrieb zu BrowseBeziehungKurzinformation</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategory("code")]
    [global::System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformation")]
    [global::System.Serializable]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseBeziehungKurzinformation : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Holds whichever relationship object was last set through Item or one of the typed
        /// properties; setting any of them replaces the previous one, so at most one kind is
        /// present at a time.
        /// </summary>
        private object itemField;

        private global::System.Guid idField;

        private string artIDField;

        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Item"/> vom Typ <see cref="System.Object"/> nimmt genau eines der unterstützten Beziehungselemente auf und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("Ansprechpartner", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner))]
        [global::System.Xml.Serialization.XmlElement("Betriebsinhaber", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber))]
        [global::System.Xml.Serialization.XmlElement("Betriebsstaette", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette))]
        [global::System.Xml.Serialization.XmlElement("BevollmaechtigterVermoegensverwalter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter))]
        [global::System.Xml.Serialization.XmlElement("EheaehnlicherLebenspartner", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner))]
        [global::System.Xml.Serialization.XmlElement("Ehegatte", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte))]
        [global::System.Xml.Serialization.XmlElement("EingetragenerLebenspartner", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner))]
        [global::System.Xml.Serialization.XmlElement("Empfangsbevollmaechtigter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter))]
        [global::System.Xml.Serialization.XmlElement("GeschaeftsPartner", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner))]
        [global::System.Xml.Serialization.XmlElement("Gesellschafter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter))]
        [global::System.Xml.Serialization.XmlElement("GesetzlicherVertreter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter))]
        [global::System.Xml.Serialization.XmlElement("Individuell", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell))]
        [global::System.Xml.Serialization.XmlElement("Kind", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind))]
        [global::System.Xml.Serialization.XmlElement("Mandant", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant))]
        [global::System.Xml.Serialization.XmlElement("MitwirkungsBevollmaechtigter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter))]
        [global::System.Xml.Serialization.XmlElement("ParteiKraftAmtes", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes))]
        [global::System.Xml.Serialization.XmlElement("Rechtsanwalt", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt))]
        [global::System.Xml.Serialization.XmlElement("Vertretungsbevollmaechtigter", typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                // Reference comparison: assigning the same instance again neither re-parents it
                // nor raises PropertyChanged, while an equal but distinct object counts as a
                // change.
                if ((value != this.Item))
                {
                    // The field is stored before the parent links are set, so a handler reacting
                    // to the Parent assignment already sees the new Item.
                    this.itemField = value;
                    // Null clears the relationship; the previously held object keeps its Parent
                    // pointing here, because nothing resets it.
                    if ((value != null))
                    {
                        // The checks compare exact runtime types, so an instance of a subclass of
                        // one of these types is stored but never gets its Parent set. Each value
                        // matches at most one branch.
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt)value).Parent = this;
                        }
                        if (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter) == value.GetType())
                        {
                            ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter)value).Parent = this;
                        }
                    }
                    // Raised only once the field and the parent link are both in place; the typed
                    // properties raise no event of their own because their setters all pass
                    // through here.
                    this.NotifyPropertyChanged("Item");
                }
            }
        }

        /// <summary>
        /// XmlSerializer reads this to decide whether to write the ID attribute: an empty Guid is
        /// left out of the XML. The setter does nothing, so the flag always follows the current
        /// value of ID.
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
                // Has no effect because the IDSpecified setter is empty; the flag is computed from
                // ID instead.
                this.IDSpecified = true;
            }
        }

        /// <summary>
        /// Declared as a string although the field info gives the Guid style; values are stored as
        /// given and emitted as an attribute whenever they are not null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Guid, ShortHandExpression = "BEZIEHART", DeId = "2757", Description = "Datenelement 2757")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2757, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string ArtID
        {
            get
            {
                return this.artIDField;
            }
            set
            {
                // String comparison is by value, so assigning an equal string raises no event.
                if ((value != this.ArtID))
                {
                    this.artIDField = value;
                    this.NotifyPropertyChanged("ArtID");
                }
            }
        }

        /// <summary>
        /// Die Eigenschaft <see cref="Parent"/> vom Typ <see cref="global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject"/> ist optional
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            // Not serialized; it is set by the owning object, for example by the Item setter, and
            // is lost after an XML round trip unless the reader sets it again.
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
        /// <para xml:lang="de">Das Feld <see cref="Ansprechpartner"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner"/> steht dabei unter der XML-Kennung <see cref="Ansprechpartner"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner Ansprechpartner
        {
            // Returns null both when no relationship is set and when Item holds a different kind,
            // so a null here does not mean Item is empty. The same holds for every typed property
            // below.
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationAnsprechpartner)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            // Assigning null through any typed property clears Item, even when Item holds a
            // different kind.
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Betriebsinhaber"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber"/> steht dabei unter der XML-Kennung <see cref="Betriebsinhaber"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber Betriebsinhaber
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsinhaber)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Betriebsstaette"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette"/> steht dabei unter der XML-Kennung <see cref="Betriebsstaette"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette Betriebsstaette
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBetriebsstaette)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="BevollmaechtigterVermoegensverwalter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter"/> steht dabei unter der XML-Kennung <see cref="BevollmaechtigterVermoegensverwalter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter BevollmaechtigterVermoegensverwalter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationBevollmaechtigterVermoegensverwalter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="EheaehnlicherLebenspartner"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner"/> steht dabei unter der XML-Kennung <see cref="EheaehnlicherLebenspartner"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner EheaehnlicherLebenspartner
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEheaehnlicherLebenspartner)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Ehegatte"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte"/> steht dabei unter der XML-Kennung <see cref="Ehegatte"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte Ehegatte
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEhegatte)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="EingetragenerLebenspartner"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner"/> steht dabei unter der XML-Kennung <see cref="EingetragenerLebenspartner"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner EingetragenerLebenspartner
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEingetragenerLebenspartner)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Empfangsbevollmaechtigter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter"/> steht dabei unter der XML-Kennung <see cref="Empfangsbevollmaechtigter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter Empfangsbevollmaechtigter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationEmpfangsbevollmaechtigter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="GeschaeftsPartner"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner"/> steht dabei unter der XML-Kennung <see cref="GeschaeftsPartner"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner GeschaeftsPartner
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGeschaeftsPartner)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Gesellschafter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter"/> steht dabei unter der XML-Kennung <see cref="Gesellschafter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter Gesellschafter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesellschafter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="GesetzlicherVertreter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter"/> steht dabei unter der XML-Kennung <see cref="GesetzlicherVertreter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter GesetzlicherVertreter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationGesetzlicherVertreter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Individuell"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell"/> steht dabei unter der XML-Kennung <see cref="Individuell"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell Individuell
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationIndividuell)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Kind"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind"/> steht dabei unter der XML-Kennung <see cref="Kind"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind Kind
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationKind)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Mandant"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant"/> steht dabei unter der XML-Kennung <see cref="Mandant"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant Mandant
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMandant)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="MitwirkungsBevollmaechtigter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter"/> steht dabei unter der XML-Kennung <see cref="MitwirkungsBevollmaechtigter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter MitwirkungsBevollmaechtigter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationMitwirkungsBevollmaechtigter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="ParteiKraftAmtes"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes"/> steht dabei unter der XML-Kennung <see cref="ParteiKraftAmtes"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes ParteiKraftAmtes
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationParteiKraftAmtes)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Rechtsanwalt"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt"/> steht dabei unter der XML-Kennung <see cref="Rechtsanwalt"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt Rechtsanwalt
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationRechtsanwalt)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// <para xml:lang="de">Das Feld <see cref="Vertretungsbevollmaechtigter"/> vom Typ <see cref="global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter"/> steht dabei unter der XML-Kennung <see cref="Vertretungsbevollmaechtigter"/> und ist optional.</para>
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter Vertretungsbevollmaechtigter
        {
            get
            {
                if (((this.Item != null) && (typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter) == this.Item.GetType())))
                {
                    return ((global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungKurzinformationVertretungsbevollmaechtigter)(this.Item));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.Item = value;
            }
        }

        /// <summary>
        /// Keyed lists for GetCollection and AddCollection; the first list added under a key is
        /// kept.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// <para xml:lang="de">Liefert Liste für übergebenen Schlüssel zurück, wenn vorhanden, sonst wird null zurückgegeben\.</para>
        /// </summary>
        public virtual global::System.Collections.IList GetCollection(string key)
        {
            // Lookup is delegated to SddHelper, which also receives this object.
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// <para xml:lang="de">Fügt eine übergebene Liste unter dem angegebenen Schlüssel hinzu\.</para>
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection)
        {
            // A second list under an existing key is dropped silently instead of raising the
            // exception Dictionary.Add would throw.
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
            // The event field is read twice, so a handler removed on another thread between the
            // check and the call can cause a NullReferenceException; the objects assume use from a
            // single thread.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
