#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Grundsteuersatz")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Grundsteuersatz")]
    public class Grundsteuersatz : object, System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string gueltigAbField;

        private decimal hebesatzGrundsteuerAField;

        private bool hebesatzGrundsteuerAFieldSpecified;

        private decimal hebesatzGrundsteuerBField;

        private bool hebesatzGrundsteuerBFieldSpecified;

        private string kennzeichenAnlageField;

        private byte kennzeichenPflegeField;

        private bool kennzeichenPflegeFieldSpecified;

        private System.DateTime timestampField;

        private bool timestampFieldSpecified;

        private ushort reihenfolgeField;

        private int __State__Field;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private Grundsteuersatz _clone;

        private AktionTyp _action;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="MONJAHR", DeId="398", Description="Datenelement 398")]
        [Torderel.Framework.Dataelements.Dataelement(398, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string GueltigAb {
            get {
                return this.gueltigAbField;
            }
            set {
                if ((value != this.GueltigAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigAbField = value;
                    this.NotifyPropertyChanged("GueltigAb");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="PROZABS", DeId="483", Description="Datenelement 483")]
        [Torderel.Framework.Dataelements.Dataelement(483, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal HebesatzGrundsteuerA {
            get {
                return this.hebesatzGrundsteuerAField;
            }
            set {
                if ((value != this.HebesatzGrundsteuerA)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.hebesatzGrundsteuerAField = value;
                    this.NotifyPropertyChanged("HebesatzGrundsteuerA");
                }
                this.HebesatzGrundsteuerASpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HebesatzGrundsteuerASpecified {
            get {
                return this.hebesatzGrundsteuerAFieldSpecified;
            }
            set {
                this.hebesatzGrundsteuerAFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="PROZABS", DeId="483", Description="Datenelement 483")]
        [Torderel.Framework.Dataelements.Dataelement(483, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal HebesatzGrundsteuerB {
            get {
                return this.hebesatzGrundsteuerBField;
            }
            set {
                if ((value != this.HebesatzGrundsteuerB)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.hebesatzGrundsteuerBField = value;
                    this.NotifyPropertyChanged("HebesatzGrundsteuerB");
                }
                this.HebesatzGrundsteuerBSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HebesatzGrundsteuerBSpecified {
            get {
                return this.hebesatzGrundsteuerBFieldSpecified;
            }
            set {
                this.hebesatzGrundsteuerBFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="KZHERKU", DeId="2312", Description="Datenelement 2312")]
        [Torderel.Framework.Dataelements.Dataelement(2312, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenAnlage {
            get {
                return this.kennzeichenAnlageField;
            }
            set {
                if ((value != this.KennzeichenAnlage)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenAnlageField = value;
                    this.NotifyPropertyChanged("KennzeichenAnlage");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenPflege {
            get {
                return this.kennzeichenPflegeField;
            }
            set {
                if ((value != this.KennzeichenPflege)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPflegeField = value;
                    this.NotifyPropertyChanged("KennzeichenPflege");
                }
                this.KennzeichenPflegeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenPflegeSpecified {
            get {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.Dataelement(692, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                if ((value != this.Timestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.timestampField = value;
                    this.NotifyPropertyChanged("Timestamp");
                }
                if (value == System.DateTime.MinValue || value == System.DateTime.MaxValue)
                {
                    this.TimestampSpecified = false;
                    return;
                }
                this.TimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTE, ShortHandExpression="ID4", DeId="935", Description="Datenelement 935")]
        [Torderel.Framework.Dataelements.Dataelement(935, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ushort Reihenfolge {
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
        public int __State__ {
            get {
                return this.__State__Field;
            }
            set {
                if ((value != this.__State__)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.__State__Field = value;
                    this.NotifyPropertyChanged("__State__");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone()
        {
            if ((this._clone != null))
            {
                return this._clone;
            }
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((Grundsteuersatz)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null))
                {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }
        
        public virtual void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null))
            {
                if ((this._action.Typ == AktionArt.Aendern))
                {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete()
        {
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.Grundsteuersatz");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GemDetail")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GemDetail")]
    public class GemDetail : object, System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private GemDetailZusatzinfo zusatzinfoField;

        private GemDetailVorlaufigGueltig vorlaufigGueltigField;

        private GemDetailZuordnungen zuordnungenField;

        private GrundsteuersatzCollection grundsteuersaetzeField;

        private GewerbesteuersatzCollection gewerbesteuersaetzeField;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private GemDetail _clone;

        private AktionTyp _action;
        
        public GemDetailZusatzinfo Zusatzinfo {
            get {
                return this.zusatzinfoField;
            }
            set {
                this.zusatzinfoField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GemDetailVorlaufigGueltig VorlaufigGueltig {
            get {
                return this.vorlaufigGueltigField;
            }
            set {
                this.vorlaufigGueltigField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GemDetailZuordnungen Zuordnungen {
            get {
                return this.zuordnungenField;
            }
            set {
                this.zuordnungenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Grundsteuersatz", IsNullable=false)]
        public GrundsteuersatzCollection Grundsteuersaetze {
            get {
                return this.grundsteuersaetzeField;
            }
            set {
                this.grundsteuersaetzeField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Gewerbesteuersatz", IsNullable=false)]
        public GewerbesteuersatzCollection Gewerbesteuersaetze {
            get {
                return this.gewerbesteuersaetzeField;
            }
            set {
                this.gewerbesteuersaetzeField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone()
        {
            if ((this._clone != null))
            {
                return this._clone;
            }
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((GemDetail)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null))
                {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }
        
        public virtual void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null))
            {
                if ((this._action.Typ == AktionArt.Aendern))
                {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete()
        {
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.GemDetail");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GemDetailZusatzinfo")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GemDetailZusatzinfo")]
    public class GemDetailZusatzinfo : object, System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private byte liegtImBeitrittsgebietField;

        private bool liegtImBeitrittsgebietFieldSpecified;

        private ulong nachfolgeGemeindeField;

        private bool nachfolgeGemeindeFieldSpecified;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte LiegtImBeitrittsgebiet {
            get {
                return this.liegtImBeitrittsgebietField;
            }
            set {
                if ((value != this.LiegtImBeitrittsgebiet)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.liegtImBeitrittsgebietField = value;
                    this.NotifyPropertyChanged("LiegtImBeitrittsgebiet");
                }
                this.LiegtImBeitrittsgebietSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LiegtImBeitrittsgebietSpecified {
            get {
                return this.liegtImBeitrittsgebietFieldSpecified;
            }
            set {
                this.liegtImBeitrittsgebietFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="GEM_NR_INT", DeId="2695", Description="Datenelement 2695")]
        [Torderel.Framework.Dataelements.Dataelement(2695, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong NachfolgeGemeinde {
            get {
                return this.nachfolgeGemeindeField;
            }
            set {
                if ((value != this.NachfolgeGemeinde)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nachfolgeGemeindeField = value;
                    this.NotifyPropertyChanged("NachfolgeGemeinde");
                }
                this.NachfolgeGemeindeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NachfolgeGemeindeSpecified {
            get {
                return this.nachfolgeGemeindeFieldSpecified;
            }
            set {
                this.nachfolgeGemeindeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GemDetailVorlaufigGueltig")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GemDetailVorlaufigGueltig")]
    public class GemDetailVorlaufigGueltig : object, System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private byte gewerbesteuerField;

        private bool gewerbesteuerFieldSpecified;

        private byte grundsteuerField;

        private bool grundsteuerFieldSpecified;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Gewerbesteuer {
            get {
                return this.gewerbesteuerField;
            }
            set {
                if ((value != this.Gewerbesteuer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gewerbesteuerField = value;
                    this.NotifyPropertyChanged("Gewerbesteuer");
                }
                this.GewerbesteuerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GewerbesteuerSpecified {
            get {
                return this.gewerbesteuerFieldSpecified;
            }
            set {
                this.gewerbesteuerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ATTRIBUTEORELEMENT, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Grundsteuer {
            get {
                return this.grundsteuerField;
            }
            set {
                if ((value != this.Grundsteuer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.grundsteuerField = value;
                    this.NotifyPropertyChanged("Grundsteuer");
                }
                this.GrundsteuerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrundsteuerSpecified {
            get {
                return this.grundsteuerFieldSpecified;
            }
            set {
                this.grundsteuerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GemDetailZuordnungen")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GemDetailZuordnungen")]
    public class GemDetailZuordnungen : object, System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private GemDetailZuordnungenIHK iHKField;
        
        private GemDetailZuordnungenHWK hWKField;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public GemDetailZuordnungenIHK IHK {
            get {
                return this.iHKField;
            }
            set {
                this.iHKField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GemDetailZuordnungenHWK HWK {
            get {
                return this.hWKField;
            }
            set {
                this.hWKField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

#pragma warning restore 1591
