namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections;
    using Torderel.Framework.Dataelements;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.KontaktDetail")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KontaktDetail : IDataObject, INotifyPropertyChanged {
        
        private byte typField;
        
        private byte istEhekontaktField;
        
        private byte istBetriebsstaetteField;
        
        private string kurznameField;
        
        private string langnameField;
        
        private string aliasnameField;
        
        private KontaktDetailAnschriftCollection anschriftenField;
        
        private KontaktDetailKommunikationCollection kommunikationenField;
        private IDataObject _parent;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public KontaktDetail() {
            this.istEhekontaktField = ((byte)(0));
            this.istBetriebsstaetteField = ((byte)(0));
        }
        
        [DataelementAttribute(2709, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="ADRTYPSDD", DeId="2709", Description="Datenelement 2709")]
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                if ((value != this.Typ)) {
					this.typField = value;
                    this.NotifyPropertyChanged("Typ");
                }
            }
        }
        
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        public byte IstEhekontakt {
            get {
                return this.istEhekontaktField;
            }
            set {
                if ((value != this.IstEhekontakt)) {
					this.istEhekontaktField = value;
                    this.NotifyPropertyChanged("IstEhekontakt");
                }
            }
        }
        
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        public byte IstBetriebsstaette {
            get {
                return this.istBetriebsstaetteField;
            }
            set {
                if ((value != this.IstBetriebsstaette)) {
					this.istBetriebsstaetteField = value;
                    this.NotifyPropertyChanged("IstBetriebsstaette");
                }
            }
        }
        
        [DataelementAttribute(1044, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="MDTKURZB", DeId="1044", Description="Datenelement 1044")]
        public string Kurzname {
            get {
                return this.kurznameField;
            }
            set {
                if ((value != this.Kurzname)) {
					this.kurznameField = value;
                    this.NotifyPropertyChanged("Kurzname");
                }
            }
        }
        
        [DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        public string Langname {
            get {
                return this.langnameField;
            }
            set {
                if ((value != this.Langname)) {
					this.langnameField = value;
                    this.NotifyPropertyChanged("Langname");
                }
            }
        }
        
        [DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        public string Aliasname {
            get {
                return this.aliasnameField;
            }
            set {
                if ((value != this.Aliasname)) {
					this.aliasnameField = value;
                    this.NotifyPropertyChanged("Aliasname");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anschrift", IsNullable=false)]
        public KontaktDetailAnschriftCollection Anschriften {
            get {
                return this.anschriftenField;
            }
            set {
                this.anschriftenField = value;
                if((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Kommunikation", IsNullable=false)]
        public KontaktDetailKommunikationCollection Kommunikationen {
            get {
                return this.kommunikationenField;
            }
            set {
                this.kommunikationenField = value;
                if((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IDataObject Implementation

        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key)) {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
