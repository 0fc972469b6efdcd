#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailZuordnungenFinanzamtFuerErbschaftsteuer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailZuordnungenFinanzamtFuerErbschaftsteuer")]
    public class FinDetailZuordnungenFinanzamtFuerErbschaftsteuer : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer))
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
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value != this.KennzeichenLoeschung))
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
                if ((value != this.IstGeloescht))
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
        
        #region IDataObject interaction

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region INotifyPropertyChanged Members

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #region IDataObject Members

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        /// <summary>
        /// For automatic list update externally
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if (!collectionDictionary.ContainsKey(key)) {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
    }
}
