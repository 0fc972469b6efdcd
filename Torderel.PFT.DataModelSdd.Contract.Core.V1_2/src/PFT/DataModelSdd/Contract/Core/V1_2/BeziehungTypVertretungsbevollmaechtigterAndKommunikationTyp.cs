namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Dataelements;
    using System.ComponentModel;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces;
    

    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssemblyAttribute()]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypVertretungsbevollmaechtigter")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypVertretungsbevollmaechtigter", Namespace="http://xml.torderel.example/SDD/v01_2")]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    public class BeziehungTypVertretungsbevollmaechtigter : IDataObject, INotifyPropertyChanged {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private System.Guid idField;
        
        private System.Guid vollmachtErteilenderIDField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }

        [XmlAttribute()]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.code, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value.Equals(ID) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    NotifyPropertyChanged(info: "ID");
                }
                this.IDSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool IsVertretungsbevollmaechtigterDefined {
            get {
                return (this.ID != System.Guid.Empty);
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool VollmachtErteilenderIDSpecified {
            get {
                return (this.VollmachtErteilenderID != System.Guid.Empty);
            }
            set {
            }
        }

        [XmlAttribute()]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.code, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid VollmachtErteilenderID {
            get {
                return this.vollmachtErteilenderIDField;
            }
            set {
                if ((value.Equals(VollmachtErteilenderID) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.vollmachtErteilenderIDField = value;
                    NotifyPropertyChanged(info: "VollmachtErteilenderID");
                }
                this.VollmachtErteilenderIDSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool IsPersonDefined {
            get {
                return (this.VollmachtErteilenderID != System.Guid.Empty);
            }
        }

        [XmlIgnore()]
        public bool IsUnternehmenDefined {
            get {
                return (this.VollmachtErteilenderID != System.Guid.Empty);
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public PersonTyp GetPersonByID() {
            if ((this.ID.Equals(System.Guid.Empty) == true)) {
                return null;
            }
            IDataObject parent = this.Parent;
            if ((parent == null)) {
                return null;
            }
            PersonTypCollection collection = ((PersonTypCollection)(parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")));
            return collection.GetByID(this.ID);
        }

        public UnternehmenTyp GetUnternehmenByID() {
            if ((this.ID.Equals(System.Guid.Empty) == true)) {
                return null;
            }
            IDataObject parent = this.Parent;
            if ((parent == null)) {
                return null;
            }
            UnternehmenTypCollection collection = ((UnternehmenTypCollection)(parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")));
            return collection.GetByID(this.ID);
        }

        public PersonTyp GetPersonByVollmachtErteilenderID() {
            if ((this.VollmachtErteilenderID.Equals(System.Guid.Empty) == true)) {
                return null;
            }
            IDataObject parent = this.Parent;
            if ((parent == null)) {
                return null;
            }
            PersonTypCollection collection = ((PersonTypCollection)(parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")));
            return collection.GetByID(this.VollmachtErteilenderID);
        }

        public UnternehmenTyp GetUnternehmenByVollmachtErteilenderID() {
            if ((this.VollmachtErteilenderID.Equals(System.Guid.Empty) == true)) {
                return null;
            }
            IDataObject parent = this.Parent;
            if ((parent == null)) {
                return null;
            }
            UnternehmenTypCollection collection = ((UnternehmenTypCollection)(parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")));
            return collection.GetByID(this.VollmachtErteilenderID);
        }

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }

    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssemblyAttribute()]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KommunikationTyp")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationTyp", Namespace="http://xml.torderel.example/SDD/v01_2")]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    public class KommunikationTyp : IDataObject, INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private byte mediumField;
        
        private string nummerField;
        
        private string normierteNummerField;
        
        private string notizField;
        
        private System.Nullable<System.DateTime> datumVonField;
        
        private bool datumVonFieldSpecified;
        
        private System.Nullable<System.DateTime> datumBisField;
        
        private bool datumBisFieldSpecified;
        
        private System.Guid idField;
        
        private uint reihenfolgeField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private KommunikationTyp _clone;
        
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.code, ShortHandExpression="KOMED", DeId="2712", Description="Datenelement 2712")]
        [Dataelement(2712, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte Medium {
            get {
                return this.mediumField;
            }
            set {
                if ((value.Equals(Medium) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mediumField = value;
                    NotifyPropertyChanged(info: "Medium");
                }
            }
        }

        [XmlElement(IsNullable=true)]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="RUFNR", DeId="699", Description="Datenelement 699")]
        [Dataelement(699, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged(info: "Nummer");
                }
            }
        }

        [XmlElement(IsNullable=true)]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="RUFNR", DeId="699", Description="Datenelement 699")]
        [Dataelement(699, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string NormierteNummer {
            get {
                return this.normierteNummerField;
            }
            set {
                if ((value != NormierteNummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.normierteNummerField = value;
                    NotifyPropertyChanged(info: "NormierteNummer");
                }
            }
        }

        [XmlElement(IsNullable=true)]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="BEM40", DeId="476", Description="Datenelement 476")]
        [Dataelement(476, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Notiz {
            get {
                return this.notizField;
            }
            set {
                if ((value != Notiz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.notizField = value;
                    NotifyPropertyChanged(info: "Notiz");
                }
            }
        }

        [XmlElement(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
                if ((value.Equals(DatumVon) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumVonField = value;
                    NotifyPropertyChanged(info: "DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }

        [XmlElement(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
                if ((value.Equals(DatumBis) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumBisField = value;
                    NotifyPropertyChanged(info: "DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }

        [XmlAttribute()]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.code, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value.Equals(ID) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    NotifyPropertyChanged(info: "ID");
                }
                this.IDSpecified = true;
            }
        }

        [XmlAttribute()]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.code, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Dataelement(243, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if ((value.Equals(Reihenfolge) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    NotifyPropertyChanged(info: "Reihenfolge");
                }
            }
        }

        [XmlAttribute()]
        [SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.keep, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value.Equals(AenderungsTimestamp) != true)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged(info: "AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public KommunikationTyp() {
            this.mediumField = ((byte)(1));
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual object Clone() {
            return SddHelper.Clone(this);
        }

        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((KommunikationTyp)(this.Clone()));
            }
        }

        public virtual void EndEdit() {
            this._clone = null;
        }

        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete() {
            System.Collections.IList l = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationTyp");
            if ((l != null)) {
                l.Remove(this);
            }
        }
    }
}
