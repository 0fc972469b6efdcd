namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypBetriebsstaetteS" +
        "ozialversicherung")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypBetriebsstaetteSozialversicherung" +
        "")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypBetriebsstaetteSozialversicherung : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        private byte betriebsstaetteIstSVrelevantField;
        
        private System.Nullable<uint> betriebsnummerField;
        
        private bool betriebsnummerFieldSpecified;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public BeziehungTypBetriebsstaetteSozialversicherung() {
            this.betriebsstaetteIstSVrelevantField = 1;
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataType, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BetriebsstaetteIstSVrelevant {
            get {
                return this.betriebsstaetteIstSVrelevantField;
            }
            set {
                if ((value != this.BetriebsstaetteIstSVrelevant)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.betriebsstaetteIstSVrelevantField = value;
                    this.NotifyPropertyChanged("BetriebsstaetteIstSVrelevant");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.FieldName, ShortHandExpression="BTRNR", DeId="1234", Description="Datenelement 1234")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1234, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<uint> Betriebsnummer {
            get {
                return this.betriebsnummerField;
            }
            set {
                if ((value != this.Betriebsnummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.betriebsnummerField = value;
                    this.NotifyPropertyChanged("Betriebsnummer");
                }
                this.BetriebsnummerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BetriebsnummerSpecified {
            get {
                return this.betriebsnummerFieldSpecified;
            }
            set {
                this.betriebsnummerFieldSpecified = value;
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
        
        public virtual System.Collections.IList GetCollection(string key) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);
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
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}
