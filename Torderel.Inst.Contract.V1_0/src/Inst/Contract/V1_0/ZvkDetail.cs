#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.Framework.Dataelements;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.ZvkDetail")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.ZvkDetail")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class ZvkDetail : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject ,System.ICloneable ,System.ComponentModel.IEditableObject ,Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {

        private string dueTeilnahmeAbField;

        private byte kennzeichenDueField;

        private bool kennzeichenDueFieldSpecified;

        private string kurzbezeichnungField;

        private short satzversionsnummerZveField;

        private bool satzversionsnummerZveFieldSpecified;

        private BeitragsKennungZvkCollection beitragskennungenField;

        private ZvkDetail _clone;

        private AktionTyp _action;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "gYearMonth")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="MONJAHR", DeId="398", Description="Datenelement 398")]
        [Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string DueTeilnahmeAb {
            get {
                return this.dueTeilnahmeAbField;
            }
            set {
                if ((value != this.DueTeilnahmeAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.dueTeilnahmeAbField = value;
                    this.NotifyPropertyChanged("DueTeilnahmeAb");
                }
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenDue {
            get {
                return this.kennzeichenDueField;
            }
            set {
                if ((value != this.KennzeichenDue)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenDueField = value;
                    this.NotifyPropertyChanged("KennzeichenDue");
                }
                this.KennzeichenDueSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenDueSpecified
        {
            get {
                return this.kennzeichenDueFieldSpecified;
            }
            set {
                this.kennzeichenDueFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="BEZ22", DeId="1800", Description="Datenelement 1800")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1800, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                if ((value != this.Kurzbezeichnung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kurzbezeichnungField = value;
                    this.NotifyPropertyChanged("Kurzbezeichnung");
                }
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="ANZ3", DeId="631", Description="Datenelement 631")]
        [Torderel.Framework.Dataelements.DataelementAttribute(631, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public short SatzversionsnummerZve {
            get {
                return this.satzversionsnummerZveField;
            }
            set {
                if ((value != this.SatzversionsnummerZve)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.satzversionsnummerZveField = value;
                    this.NotifyPropertyChanged("SatzversionsnummerZve");
                }
                this.SatzversionsnummerZveSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SatzversionsnummerZveSpecified
        {
            get {
                return this.satzversionsnummerZveFieldSpecified;
            }
            set {
                this.satzversionsnummerZveFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("BeitragskennungZvk", IsNullable=false)]
        public BeitragsKennungZvkCollection Beitragskennungen {
            get {
                return this.beitragskennungenField;
            }
            set {
                this.beitragskennungenField = value;
                if( value != null ) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        virtual public void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        virtual public System.Collections.IList GetCollection(string key)
{
               return SddHelper.GetCollection(this, this.collectionDictionary, key); 
}
        virtual public void AddCollection(string key, System.Collections.IList collection)
{
               if (!this.collectionDictionary.ContainsKey(key)) this.collectionDictionary.Add(key, collection);
}

        virtual public object Clone()
        {
            if( _clone == null ) {
                return SddHelper.Clone(this);
            } else {
                return _clone;
            }
        }
    
        virtual public void BeginEdit()
        {
            if( _clone == null ) {
                _clone = (ZvkDetail)this.Clone();
                _action = SddHelper.GetAction(this);
                if( _action != null ) {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }
        
        virtual public void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        virtual public void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if( _action != null ) {
                if(_action.Typ == AktionArt.Aendern) {
                    ((AktionTypCollection)this.GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                }
                _action = null;
            }
        }

        virtual public void ManageObjectState(AktionArt typ, bool undo)
{
               SddHelper.SetAction(typ, undo, this);
}

        virtual public void Delete()
        {
            System.Collections.IList coll = this.GetCollection("Torderel.Inst.Contract.V1_0.ZvkDetail");
            if( coll != null ) {
                coll.Remove( this );
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    }
}
#pragma warning restore 1591
