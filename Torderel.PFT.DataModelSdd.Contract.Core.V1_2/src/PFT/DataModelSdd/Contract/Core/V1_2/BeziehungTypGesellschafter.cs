namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypGesellschafter")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypGesellschafter")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypGesellschafter : IDataObject, INotifyPropertyChanged {
        
        private string besitzdauerField;
        
        private string beteiligungArtField;
        
        private System.Nullable<decimal> beteiligungProzentField;
        
        private bool beteiligungProzentFieldSpecified;
        
        private System.Nullable<decimal> beteiligungBetragField;
        
        private bool beteiligungBetragFieldSpecified;
        
        private System.Nullable<decimal> eingezahltesKapitalField;
        
        private bool eingezahltesKapitalFieldSpecified;
        
        private byte istGesetzlicherVertreterField;
        
        private System.Nullable<decimal> proVertLiquidationserloesField;
        
        private bool proVertLiquidationserloesFieldSpecified;
        
        private string zeichnernummerField;
        
        private HistorieGesellschafter historieField;
        
        private System.Guid idField;
        
        private System.Guid gesellschaftIDField;
        
        private uint reihenfolgeField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;
        
        private IDataObject _parent;
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        public BeziehungTypGesellschafter() {
            this.istGesetzlicherVertreterField = 0;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Standard, ShortHandExpression="WIJAHR", DeId="369", Description="Datenelement 369")]
        [DataelementAttribute(369, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Besitzdauer {
            get {
                return this.besitzdauerField;
            }
            set {
                if ((value != this.Besitzdauer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.besitzdauerField = value;
                    this.NotifyPropertyChanged("Besitzdauer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Selection, ShortHandExpression="BETART", DeId="2348", Description="Datenelement 2348")]
        [DataelementAttribute(2348, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string BeteiligungArt {
            get {
                return this.beteiligungArtField;
            }
            set {
                if ((value != this.BeteiligungArt)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.beteiligungArtField = value;
                    this.NotifyPropertyChanged("BeteiligungArt");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Selection, ShortHandExpression="PROZR3_6", DeId="2770", Description="Datenelement 2770")]
        [DataelementAttribute(2770, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<decimal> BeteiligungProzent {
            get {
                return this.beteiligungProzentField;
            }
            set {
                if ((value != this.BeteiligungProzent)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.beteiligungProzentField = value;
                    this.NotifyPropertyChanged("BeteiligungProzent");
                }
                this.BeteiligungProzentSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungProzentSpecified {
            get {
                return this.beteiligungProzentFieldSpecified;
            }
            set {
                this.beteiligungProzentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Selection, ShortHandExpression="WERT10_2", DeId="856", Description="Datenelement 856")]
        [DataelementAttribute(856, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<decimal> BeteiligungBetrag {
            get {
                return this.beteiligungBetragField;
            }
            set {
                if ((value != this.BeteiligungBetrag)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.beteiligungBetragField = value;
                    this.NotifyPropertyChanged("BeteiligungBetrag");
                }
                this.BeteiligungBetragSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeteiligungBetragSpecified {
            get {
                return this.beteiligungBetragFieldSpecified;
            }
            set {
                this.beteiligungBetragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Selection, ShortHandExpression="WERT10_2", DeId="856", Description="Datenelement 856")]
        [DataelementAttribute(856, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<decimal> EingezahltesKapital {
            get {
                return this.eingezahltesKapitalField;
            }
            set {
                if ((value != this.EingezahltesKapital)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.eingezahltesKapitalField = value;
                    this.NotifyPropertyChanged("EingezahltesKapital");
                }
                this.EingezahltesKapitalSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EingezahltesKapitalSpecified {
            get {
                return this.eingezahltesKapitalFieldSpecified;
            }
            set {
                this.eingezahltesKapitalFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.ReadOnly, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte IstGesetzlicherVertreter {
            get {
                return this.istGesetzlicherVertreterField;
            }
            set {
                if ((value != this.IstGesetzlicherVertreter)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.istGesetzlicherVertreterField = value;
                    this.NotifyPropertyChanged("IstGesetzlicherVertreter");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Selection, ShortHandExpression="PROZR3_4", DeId="854", Description="Datenelement 854")]
        [DataelementAttribute(854, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<decimal> ProVertLiquidationserloes {
            get {
                return this.proVertLiquidationserloesField;
            }
            set {
                if ((value != this.ProVertLiquidationserloes)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.proVertLiquidationserloesField = value;
                    this.NotifyPropertyChanged("ProVertLiquidationserloes");
                }
                this.ProVertLiquidationserloesSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProVertLiquidationserloesSpecified {
            get {
                return this.proVertLiquidationserloesFieldSpecified;
            }
            set {
                this.proVertLiquidationserloesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Standard, ShortHandExpression="VERTNR", DeId="1198", Description="Datenelement 1198")]
        [DataelementAttribute(1198, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Zeichnernummer {
            get {
                return this.zeichnernummerField;
            }
            set {
                if ((value != this.Zeichnernummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.zeichnernummerField = value;
                    this.NotifyPropertyChanged("Zeichnernummer");
                }
            }
        }
        
        public HistorieGesellschafter Historie {
            get {
                return this.historieField;
            }
            set {
                this.historieField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.ReadOnly, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGesellschafterDefined {
            get {
                return (this.ID != System.Guid.Empty);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GesellschaftIDSpecified {
            get {
                return (this.GesellschaftID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.ReadOnly, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid GesellschaftID {
            get {
                return this.gesellschaftIDField;
            }
            set {
                if ((value != this.GesellschaftID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gesellschaftIDField = value;
                    this.NotifyPropertyChanged("GesellschaftID");
                }
                this.GesellschaftIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsUnternehmenDefined {
            get {
                return (this.GesellschaftID != System.Guid.Empty);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.ReadOnly, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [DataelementAttribute(243, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if ((value != this.Reihenfolge)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Standard, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public PersonTyp GetPersonByID() {
            if ((this.ID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((PersonTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp"))).GetByID(this.ID);
        }
        
        public UnternehmenTyp GetUnternehmenByID() {
            if ((this.ID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((UnternehmenTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp"))).GetByID(this.ID);
        }
        
        public UnternehmenTyp GetUnternehmenByGesellschaftID() {
            if ((this.GesellschaftID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((UnternehmenTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp"))).GetByID(this.GesellschaftID);
        }
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if ((!this.collectionDictionary.ContainsKey(key))) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
