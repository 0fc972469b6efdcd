namespace Torderel.Inst.Contract.V1_0
{
    using System.Xml.Serialization;
    using System;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.contracts.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailZuordnungenKassenfinanzamt")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailZuordnungenKassenfinanzamt")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinDetailZuordnungenKassenfinanzamt : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if (value != this.Nummer)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if (value != this.Land)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if (value != this.InstID)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if (value != this.KennzeichenLoeschung)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    this.NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                if (value != this.IstGeloescht)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    this.NotifyPropertyChanged("IstGeloescht");
                }
                this.IstGeloeschtSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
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
