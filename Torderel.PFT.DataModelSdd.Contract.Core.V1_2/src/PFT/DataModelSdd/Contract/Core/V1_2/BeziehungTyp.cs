using Torderel.Framework.Dataelements;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTyp")]
    [Serializable]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [DesignerCategory("code")]
    [XmlSerializerAssemblyAttribute]
    [XmlType(Namespace = "http://xml.torderel.de/SDD/v01_2",
        TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTyp")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    public class BeziehungTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private DateTime? datumVonField;
        private bool datumVonFieldSpecified;
        private DateTime? datumBisField;
        private bool datumBisFieldSpecified;
        private string erlaeuterungField;
        private string notizField;
        private object itemField;
        private Guid idField;
        private string artIDField;
        private DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private IDataObject _parent;
        private BeziehungTyp _clone;

        [XmlElement(DataType = "date", IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Row, ShortHandExpression = "DAT", DeId = "12",
            Description = "Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public DateTime? DatumVon
        {
            get => datumVonField;
            set
            {
                if (value != DatumVon)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    datumVonField = value;
                    NotifyPropertyChanged("DatumVon");
                }

                DatumVonSpecified = true;
            }
        }

        [XmlIgnore]
        public bool DatumVonSpecified
        {
            get => datumVonFieldSpecified;
            set => datumVonFieldSpecified = value;
        }

        [XmlElement(DataType = "date", IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Row, ShortHandExpression = "DAT", DeId = "12",
            Description = "Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public DateTime? DatumBis
        {
            get => datumBisField;
            set
            {
                if (value != DatumBis)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    datumBisField = value;
                    NotifyPropertyChanged("DatumBis");
                }

                DatumBisSpecified = true;
            }
        }

        [XmlIgnore]
        public bool DatumBisSpecified
        {
            get => datumBisFieldSpecified;
            set => datumBisFieldSpecified = value;
        }

        [XmlElement(IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Row, ShortHandExpression = "BEZUNTART", DeId = "2781",
            Description = "Datenelement 2781")]
        [DataelementAttribute(2781, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Erlaeuterung
        {
            get => erlaeuterungField;
            set
            {
                if (value != Erlaeuterung)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    erlaeuterungField = value;
                    NotifyPropertyChanged("Erlaeuterung");
                }
            }
        }

        [XmlElement(IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Row, ShortHandExpression = "BEZ250", DeId = "1422",
            Description = "Datenelement 1422")]
        [DataelementAttribute(1422, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Notiz
        {
            get => notizField;
            set
            {
                if (value != Notiz)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    notizField = value;
                    NotifyPropertyChanged("Notiz");
                }
            }
        }

        [XmlElement("Ansprechpartner", typeof(BeziehungTypAnsprechpartner))]
        [XmlElement("Betriebsinhaber", typeof(BeziehungTypBetriebsinhaber))]
        [XmlElement("Betriebsstaette", typeof(BeziehungTypBetriebsstaette))]
        [XmlElement("BevollmaechtigterVermoegensverwalter", typeof(BeziehungTypBevollmaechtigterVermoegensverwalter))]
        [XmlElement("EheaehnlicherLebenspartner", typeof(BeziehungTypEheaehnlicherLebenspartner))]
        [XmlElement("Ehegatte", typeof(BeziehungTypEhegatte))]
        [XmlElement("EingetragenerLebenspartner", typeof(BeziehungTypEingetragenerLebenspartner))]
        [XmlElement("Empfangsbevollmaechtigter", typeof(BeziehungTypEmpfangsbevollmaechtigter))]
        [XmlElement("GeschaeftsPartner", typeof(BeziehungTypGeschaeftsPartner))]
        [XmlElement("Gesellschafter", typeof(BeziehungTypGesellschafter))]
        [XmlElement("GesetzlicherVertreter", typeof(BeziehungTypGesetzlicherVertreter))]
        [XmlElement("Individuell", typeof(BeziehungTypIndividuell))]
        [XmlElement("Kind", typeof(BeziehungTypKind))]
        [XmlElement("Mandant", typeof(BeziehungTypMandant))]
        [XmlElement("MitwirkungsBevollmaechtigter", typeof(BeziehungTypMitwirkungsBevollmaechtigter))]
        [XmlElement("ParteiKraftAmtes", typeof(BeziehungTypParteiKraftAmtes))]
        [XmlElement("Rechtsanwalt", typeof(BeziehungTypRechtsanwalt))]
        [XmlElement("Vertretungsbevollmaechtigter", typeof(BeziehungTypVertretungsbevollmaechtigter))]
        public object Item
        {
            get => itemField;
            set
            {
                if (value != Item)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    itemField = value;
                    if (value != null)
                    {
                        if (typeof(BeziehungTypAnsprechpartner) == value.GetType())
                            ((BeziehungTypAnsprechpartner) value).Parent = this;
                        if (typeof(BeziehungTypBetriebsinhaber) == value.GetType())
                            ((BeziehungTypBetriebsinhaber) value).Parent = this;
                        if (typeof(BeziehungTypBetriebsstaette) == value.GetType())
                            ((BeziehungTypBetriebsstaette) value).Parent = this;
                        if (typeof(BeziehungTypBevollmaechtigterVermoegensverwalter) == value.GetType())
                            ((BeziehungTypBevollmaechtigterVermoegensverwalter) value).Parent = this;
                        if (typeof(BeziehungTypEheaehnlicherLebenspartner) == value.GetType())
                            ((BeziehungTypEheaehnlicherLebenspartner) value).Parent = this;
                        if (typeof(BeziehungTypEhegatte) == value.GetType())
                            ((BeziehungTypEhegatte) value).Parent = this;
                        if (typeof(BeziehungTypEingetragenerLebenspartner) == value.GetType())
                            ((BeziehungTypEingetragenerLebenspartner) value).Parent = this;
                        if (typeof(BeziehungTypEmpfangsbevollmaechtigter) == value.GetType())
                            ((BeziehungTypEmpfangsbevollmaechtigter) value).Parent = this;
                        if (typeof(BeziehungTypGeschaeftsPartner) == value.GetType())
                            ((BeziehungTypGeschaeftsPartner) value).Parent = this;
                        if (typeof(BeziehungTypGesellschafter) == value.GetType())
                            ((BeziehungTypGesellschafter) value).Parent = this;
                        if (typeof(BeziehungTypGesetzlicherVertreter) == value.GetType())
                            ((BeziehungTypGesetzlicherVertreter) value).Parent = this;
                        if (typeof(BeziehungTypIndividuell) == value.GetType())
                            ((BeziehungTypIndividuell) value).Parent = this;
                        if (typeof(BeziehungTypKind) == value.GetType())
                            ((BeziehungTypKind) value).Parent = this;
                        if (typeof(BeziehungTypMandant) == value.GetType()) ((BeziehungTypMandant) value).Parent = this;
                        if (typeof(BeziehungTypMitwirkungsBevollmaechtigter) == value.GetType())
                            ((BeziehungTypMitwirkungsBevollmaechtigter) value).Parent = this;
                        if (typeof(BeziehungTypParteiKraftAmtes) == value.GetType())
                            ((BeziehungTypParteiKraftAmtes) value).Parent = this;
                        if (typeof(BeziehungTypRechtsanwalt) == value.GetType())
                            ((BeziehungTypRechtsanwalt) value).Parent = this;
                        if (typeof(BeziehungTypVertretungsbevollmaechtigter) == value.GetType())
                            ((BeziehungTypVertretungsbevollmaechtigter) value).Parent = this;
                    }
                    NotifyPropertyChanged("Item");
                }
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool IDSpecified
        {
            get => ID != Guid.Empty;
            set
            {
            }
        }

        [XmlAttribute]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Column, ShortHandExpression = "GUID", DeId = "2358",
            Description = "Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public Guid ID
        {
            get => idField;
            set
            {
                if (value != ID)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    idField = value;
                    NotifyPropertyChanged("ID");
                }

                IDSpecified = true;
            }
        }

        [XmlAttribute]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Column, ShortHandExpression = "BEZIEHART", DeId = "2757",
            Description = "Datenelement 2757")]
        [DataelementAttribute(2757, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string ArtID
        {
            get => artIDField;
            set
            {
                if (value != ArtID)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    artIDField = value;
                    NotifyPropertyChanged("ArtID");
                }
            }
        }

        [XmlAttribute]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Row, ShortHandExpression = "TIME_S", DeId = "692",
            Description = "Datenelement 692")]
        [DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public DateTime AenderungsTimestamp
        {
            get => aenderungsTimestampField;
            set
            {
                if (value != AenderungsTimestamp)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }

                AenderungsTimestampSpecified = true;
            }
        }

        [XmlIgnore]
        public bool AenderungsTimestampSpecified
        {
            get => aenderungsTimestampFieldSpecified;
            set => aenderungsTimestampFieldSpecified = value;
        }

        [XmlIgnore]
        public BeziehungTypAnsprechpartner Ansprechpartner
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypAnsprechpartner) == Item.GetType()))
                    return (BeziehungTypAnsprechpartner) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypBetriebsinhaber Betriebsinhaber
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypBetriebsinhaber) == Item.GetType()))
                    return (BeziehungTypBetriebsinhaber) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypBetriebsstaette Betriebsstaette
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypBetriebsstaette) == Item.GetType()))
                    return (BeziehungTypBetriebsstaette) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypBevollmaechtigterVermoegensverwalter BevollmaechtigterVermoegensverwalter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypBevollmaechtigterVermoegensverwalter) == Item.GetType()))
                    return (BeziehungTypBevollmaechtigterVermoegensverwalter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypEheaehnlicherLebenspartner EheaehnlicherLebenspartner
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypEheaehnlicherLebenspartner) == Item.GetType()))
                    return (BeziehungTypEheaehnlicherLebenspartner) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypEhegatte Ehegatte
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypEhegatte) == Item.GetType()))
                    return (BeziehungTypEhegatte) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypEingetragenerLebenspartner EingetragenerLebenspartner
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypEingetragenerLebenspartner) == Item.GetType()))
                    return (BeziehungTypEingetragenerLebenspartner) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypEmpfangsbevollmaechtigter Empfangsbevollmaechtigter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypEmpfangsbevollmaechtigter) == Item.GetType()))
                    return (BeziehungTypEmpfangsbevollmaechtigter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypGeschaeftsPartner GeschaeftsPartner
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypGeschaeftsPartner) == Item.GetType()))
                    return (BeziehungTypGeschaeftsPartner) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypGesellschafter Gesellschafter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypGesellschafter) == Item.GetType()))
                    return (BeziehungTypGesellschafter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypGesetzlicherVertreter GesetzlicherVertreter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypGesetzlicherVertreter) == Item.GetType()))
                    return (BeziehungTypGesetzlicherVertreter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypIndividuell Individuell
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypIndividuell) == Item.GetType()))
                    return (BeziehungTypIndividuell) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypKind Kind
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypKind) == Item.GetType()))
                    return (BeziehungTypKind) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypMandant Mandant
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypMandant) == Item.GetType()))
                    return (BeziehungTypMandant) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypMitwirkungsBevollmaechtigter MitwirkungsBevollmaechtigter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypMitwirkungsBevollmaechtigter) == Item.GetType()))
                    return (BeziehungTypMitwirkungsBevollmaechtigter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypParteiKraftAmtes ParteiKraftAmtes
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypParteiKraftAmtes) == Item.GetType()))
                    return (BeziehungTypParteiKraftAmtes) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypRechtsanwalt Rechtsanwalt
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypRechtsanwalt) == Item.GetType()))
                    return (BeziehungTypRechtsanwalt) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        public BeziehungTypVertretungsbevollmaechtigter Vertretungsbevollmaechtigter
        {
            get
            {
                if (Item != null && (typeof(BeziehungTypVertretungsbevollmaechtigter) == Item.GetType()))
                    return (BeziehungTypVertretungsbevollmaechtigter) Item;
                return null;
            }
            set
            {
                Item = value;
                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get => _parent;
            set => _parent = value;
        }

        /// <summary>
        ///     Gibt eine Componente zurück falls diese existiert
        /// </summary>
        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        ///     Fügt dem Datenobjekt eine oder mehrere Componenten hinzu
        /// </summary>
        /// <param name="collection">Ist die neue Kollektion</param>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key)) collectionDictionary.Add(key, collection);
        }

        /// <summary>
        ///     Wenn ein Feld sich ändert wird diese Methode aufgerufen
        /// </summary>
        /// <param name="info">Name des zu ändernden Feldes</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        ///     Erstellt eine neue Kopie des Objektes
        /// </summary>
        public virtual object Clone()
        {
            return SddHelper.Clone(this);
        }

        /// <summary>
        ///     Editierm-Modus für das BO starten
        /// </summary>
        public virtual void BeginEdit()
        {
            if (_clone == null) _clone = (BeziehungTyp) Clone();
        }

        /// <summary>
        ///     Editierm-Modus für das BO beenden
        /// </summary>
        public virtual void EndEdit()
        {
            _clone = null;
        }

        /// <summary>
        ///     Editierm-Modus für das BO abbrechen
        /// </summary>
        public virtual void CancelEdit()
        {
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }

        /// <summary>
        ///     Der DataObjectState wird gesetzt. Abhängig von der Art und des Zustands wird eine andere Art gesetzt, damit der SDD
        ///     Service die Änderungen am Objekt behandeln kann
        /// </summary>
        /// <param name="typ">Art der Änderung</param>
        /// <param name="undo">Rückgängig Status</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        /// <summary>
        ///     Diese Methode wird beim löschen eines Datenobjektes aufgerufen.
        /// </summary>
        public virtual void Delete()
        {
            var collection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTyp");
            if (collection != null) collection.Remove(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
    }
}
