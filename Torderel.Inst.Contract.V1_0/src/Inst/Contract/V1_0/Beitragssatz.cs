#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.Framework.Dataelements;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Beitragssatz")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.Beitragssatz")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Beitragssatz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {

        private decimal ermBeitragssatzField;

        private bool ermBeitragssatzFieldSpecified;

        private decimal norBeitragssatzField;

        private bool norBeitragssatzFieldSpecified;

        private decimal erhBeitragssatzField;

        private bool erhBeitragssatzFieldSpecified;

        private decimal ermHoechstbeitragField;

        private bool ermHoechstbeitragFieldSpecified;

        private decimal norHoechstbeitragField;

        private bool norHoechstbeitragFieldSpecified;

        private decimal erhHoechstbeitragField;

        private bool erhHoechstbeitragFieldSpecified;

        private Beitragssatz _clone;

        private AktionTyp _action;

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZ3_2", DeId="778", Description="Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErmBeitragssatz {
            get {
                return this.ermBeitragssatzField;
            }
            set {
                if ((value != this.ErmBeitragssatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.ermBeitragssatzField = value;
                    this.NotifyPropertyChanged("ErmBeitragssatz");
                }
                this.ErmBeitragssatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErmBeitragssatzSpecified
        {
            get {
                return this.ermBeitragssatzFieldSpecified;
            }
            set {
                this.ermBeitragssatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZ3_2", DeId="778", Description="Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal NorBeitragssatz {
            get {
                return this.norBeitragssatzField;
            }
            set {
                if ((value != this.NorBeitragssatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.norBeitragssatzField = value;
                    this.NotifyPropertyChanged("NorBeitragssatz");
                }
                this.NorBeitragssatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NorBeitragssatzSpecified
        {
            get {
                return this.norBeitragssatzFieldSpecified;
            }
            set {
                this.norBeitragssatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZ3_2", DeId="778", Description="Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErhBeitragssatz {
            get {
                return this.erhBeitragssatzField;
            }
            set {
                if ((value != this.ErhBeitragssatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erhBeitragssatzField = value;
                    this.NotifyPropertyChanged("ErhBeitragssatz");
                }
                this.ErhBeitragssatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErhBeitragssatzSpecified
        {
            get {
                return this.erhBeitragssatzFieldSpecified;
            }
            set {
                this.erhBeitragssatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="WERT5_2", DeId="1189", Description="Datenelement 1189")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1189, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErmHoechstbeitrag {
            get {
                return this.ermHoechstbeitragField;
            }
            set {
                if ((value != this.ErmHoechstbeitrag)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.ermHoechstbeitragField = value;
                    this.NotifyPropertyChanged("ErmHoechstbeitrag");
                }
                this.ErmHoechstbeitragSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErmHoechstbeitragSpecified
        {
            get {
                return this.ermHoechstbeitragFieldSpecified;
            }
            set {
                this.ermHoechstbeitragFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="WERT5_2", DeId="1189", Description="Datenelement 1189")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1189, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal NorHoechstbeitrag {
            get {
                return this.norHoechstbeitragField;
            }
            set {
                if ((value != this.NorHoechstbeitrag)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.norHoechstbeitragField = value;
                    this.NotifyPropertyChanged("NorHoechstbeitrag");
                }
                this.NorHoechstbeitragSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NorHoechstbeitragSpecified
        {
            get {
                return this.norHoechstbeitragFieldSpecified;
            }
            set {
                this.norHoechstbeitragFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="WERT5_2", DeId="1189", Description="Datenelement 1189")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1189, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErhHoechstbeitrag {
            get {
                return this.erhHoechstbeitragField;
            }
            set {
                if ((value != this.ErhHoechstbeitrag)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erhHoechstbeitragField = value;
                    this.NotifyPropertyChanged("ErhHoechstbeitrag");
                }
                this.ErhHoechstbeitragSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErhHoechstbeitragSpecified
        {
            get {
                return this.erhHoechstbeitragFieldSpecified;
            }
            set {
                this.erhHoechstbeitragFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        override public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
        override public void NotifyPropertyChanged(string info)
{
               base.NotifyPropertyChanged(info);
}
        override public System.Collections.IList GetCollection(string key)
{
               return SddHelper.GetCollection(this, this.collectionDictionary, key); 
}
        override public void AddCollection(string key, System.Collections.IList collection)
{
               if (!this.collectionDictionary.ContainsKey(key)) this.collectionDictionary.Add(key, collection);
}

        override public object Clone()
        {
            if( _clone == null ) {
                return SddHelper.Clone(this);
            } else {
                return _clone;
            }
        }
    
        override public void BeginEdit()
        {
            if( _clone == null ) {
                _clone = (Beitragssatz)this.Clone();
                _action = SddHelper.GetAction(this);
                if( _action != null ) {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }
        
        override public void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        override public void CancelEdit()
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

        override public void ManageObjectState(AktionArt typ, bool undo)
{
               SddHelper.SetAction(typ, undo, this);
}

        override public void Delete()
        {
            System.Collections.IList coll = this.GetCollection("Torderel.Inst.Contract.V1_0.Beitragssatz");
            if( coll != null ) {
                coll.Remove( this );
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    }
}
#pragma warning restore 1591
