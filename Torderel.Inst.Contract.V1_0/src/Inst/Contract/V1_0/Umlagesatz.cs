#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.Framework.Dataelements;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Umlagesatz")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.Umlagesatz")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Umlagesatz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {

        private Decimal erm4UmlagesatzField;

        private bool erm4UmlagesatzFieldSpecified;

        private Decimal erm3UmlagesatzField;

        private bool erm3UmlagesatzFieldSpecified;

        private Decimal erm2UmlagesatzField;

        private bool erm2UmlagesatzFieldSpecified;

        private Decimal ermUmlagesatzField;

        private bool ermUmlagesatzFieldSpecified;

        private Decimal norUmlagesatzField;

        private bool norUmlagesatzFieldSpecified;

        private Decimal erhUmlagesatzField;

        private bool erhUmlagesatzFieldSpecified;

        private Decimal erh2UmlagesatzField;

        private bool erh2UmlagesatzFieldSpecified;

        private Umlagesatz _clone;

        private AktionTyp _action;

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm4Umlagesatz {
            get {
                return this.erm4UmlagesatzField;
            }
            set {
                if ((value != this.Erm4Umlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erm4UmlagesatzField = value;
                    this.NotifyPropertyChanged("Erm4Umlagesatz");
                }
                this.Erm4UmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm4UmlagesatzSpecified
        {
            get {
                return this.erm4UmlagesatzFieldSpecified;
            }
            set {
                this.erm4UmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm3Umlagesatz {
            get {
                return this.erm3UmlagesatzField;
            }
            set {
                if ((value != this.Erm3Umlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erm3UmlagesatzField = value;
                    this.NotifyPropertyChanged("Erm3Umlagesatz");
                }
                this.Erm3UmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm3UmlagesatzSpecified
        {
            get {
                return this.erm3UmlagesatzFieldSpecified;
            }
            set {
                this.erm3UmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm2Umlagesatz {
            get {
                return this.erm2UmlagesatzField;
            }
            set {
                if ((value != this.Erm2Umlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erm2UmlagesatzField = value;
                    this.NotifyPropertyChanged("Erm2Umlagesatz");
                }
                this.Erm2UmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm2UmlagesatzSpecified
        {
            get {
                return this.erm2UmlagesatzFieldSpecified;
            }
            set {
                this.erm2UmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErmUmlagesatz {
            get {
                return this.ermUmlagesatzField;
            }
            set {
                if ((value != this.ErmUmlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.ermUmlagesatzField = value;
                    this.NotifyPropertyChanged("ErmUmlagesatz");
                }
                this.ErmUmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErmUmlagesatzSpecified
        {
            get {
                return this.ermUmlagesatzFieldSpecified;
            }
            set {
                this.ermUmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal NorUmlagesatz {
            get {
                return this.norUmlagesatzField;
            }
            set {
                if ((value != this.NorUmlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.norUmlagesatzField = value;
                    this.NotifyPropertyChanged("NorUmlagesatz");
                }
                this.NorUmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NorUmlagesatzSpecified
        {
            get {
                return this.norUmlagesatzFieldSpecified;
            }
            set {
                this.norUmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErhUmlagesatz {
            get {
                return this.erhUmlagesatzField;
            }
            set {
                if ((value != this.ErhUmlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erhUmlagesatzField = value;
                    this.NotifyPropertyChanged("ErhUmlagesatz");
                }
                this.ErhUmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErhUmlagesatzSpecified
        {
            get {
                return this.erhUmlagesatzFieldSpecified;
            }
            set {
                this.erhUmlagesatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, ShortHandExpression="PROZR2_3", DeId="1431", Description="Datenelement 1431")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1431, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erh2Umlagesatz {
            get {
                return this.erh2UmlagesatzField;
            }
            set {
                if ((value != this.Erh2Umlagesatz)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.erh2UmlagesatzField = value;
                    this.NotifyPropertyChanged("Erh2Umlagesatz");
                }
                this.Erh2UmlagesatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erh2UmlagesatzSpecified
        {
            get {
                return this.erh2UmlagesatzFieldSpecified;
            }
            set {
                this.erh2UmlagesatzFieldSpecified = value;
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
                _clone = (Umlagesatz)this.Clone();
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
            System.Collections.IList coll = this.GetCollection("Torderel.Inst.Contract.V1_0.Umlagesatz");
            if( coll != null ) {
                coll.Remove( this );
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    }
}
#pragma warning restore 1591
