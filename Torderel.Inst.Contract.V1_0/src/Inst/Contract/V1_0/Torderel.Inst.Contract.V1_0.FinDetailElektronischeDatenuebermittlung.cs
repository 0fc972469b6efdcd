namespace Torderel.Inst.Contract.V1_0
{
    using System.Xml.Serialization;
    using System;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.contracts.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailElektronischeDatenuebermittlung")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailElektronischeDatenuebermittlung")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinDetailElektronischeDatenuebermittlung : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private byte einkommensteuerField;
        
        private bool einkommensteuerFieldSpecified;
        
        private byte koerperschaftssteuerField;
        
        private bool koerperschaftssteuerFieldSpecified;
        
        private byte gewerbesteuerField;
        
        private bool gewerbesteuerFieldSpecified;
        
        private byte umsatzsteuerField;
        
        private bool umsatzsteuerFieldSpecified;
        
        private uint zulassungsnummerField;
        
        private bool zulassungsnummerFieldSpecified;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DUEFIN", DeId="2090", Description="Datenelement 2090")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2090, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Einkommensteuer {
            get {
                return this.einkommensteuerField;
            }
            set {
                if (value != this.Einkommensteuer)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.einkommensteuerField = value;
                    this.NotifyPropertyChanged("Einkommensteuer");
                }
                this.EinkommensteuerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EinkommensteuerSpecified {
            get {
                return this.einkommensteuerFieldSpecified;
            }
            set {
                this.einkommensteuerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DUEFIN", DeId="2090", Description="Datenelement 2090")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2090, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Koerperschaftssteuer {
            get {
                return this.koerperschaftssteuerField;
            }
            set {
                if (value != this.Koerperschaftssteuer)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.koerperschaftssteuerField = value;
                    this.NotifyPropertyChanged("Koerperschaftssteuer");
                }
                this.KoerperschaftssteuerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KoerperschaftssteuerSpecified {
            get {
                return this.koerperschaftssteuerFieldSpecified;
            }
            set {
                this.koerperschaftssteuerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DUEFIN", DeId="2090", Description="Datenelement 2090")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2090, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Gewerbesteuer {
            get {
                return this.gewerbesteuerField;
            }
            set {
                if (value != this.Gewerbesteuer)
                {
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DUEFIN", DeId="2090", Description="Datenelement 2090")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2090, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Umsatzsteuer {
            get {
                return this.umsatzsteuerField;
            }
            set {
                if (value != this.Umsatzsteuer)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.umsatzsteuerField = value;
                    this.NotifyPropertyChanged("Umsatzsteuer");
                }
                this.UmsatzsteuerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UmsatzsteuerSpecified {
            get {
                return this.umsatzsteuerFieldSpecified;
            }
            set {
                this.umsatzsteuerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="ZULNRUST", DeId="1440", Description="Datenelement 1440")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Zulassungsnummer {
            get {
                return this.zulassungsnummerField;
            }
            set {
                if (value != this.Zulassungsnummer)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.zulassungsnummerField = value;
                    this.NotifyPropertyChanged("Zulassungsnummer");
                }
                this.ZulassungsnummerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZulassungsnummerSpecified {
            get {
                return this.zulassungsnummerFieldSpecified;
            }
            set {
                this.zulassungsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);        
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if((collectionDictionary.ContainsKey(key) == false))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}
