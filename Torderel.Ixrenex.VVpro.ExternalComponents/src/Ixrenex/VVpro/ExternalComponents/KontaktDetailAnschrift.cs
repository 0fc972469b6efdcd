namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.KontaktDetailAnschrift")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KontaktDetailAnschrift : IDataObject, INotifyPropertyChanged {
        
        private string artField;
        
        private string strassePostfachField;
        
        private string pLZField;
        
        private string ortField;
        
        private string nationField;
        private IDataObject _parent;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public KontaktDetailAnschrift() {
            this.artField = "STR";
        }
        
        [DataelementAttribute(1390, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="ADRESSAR", DeId="1390", Description="Datenelement 1390")]
        public string Art {
            get {
                return this.artField;
            }
            set {
                if ((value != this.Art)) {
					this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        [DataelementAttribute(2367, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="STR_IN", DeId="2367", Description="Datenelement 2367")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StrassePostfach {
            get {
                return this.strassePostfachField;
            }
            set {
                if ((value != this.StrassePostfach)) {
					this.strassePostfachField = value;
                    this.NotifyPropertyChanged("StrassePostfach");
                }
            }
        }
        
        [DataelementAttribute(2711, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="PLZ_INT", DeId="2711", Description="Datenelement 2711")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                if ((value != this.PLZ)) {
					this.pLZField = value;
                    this.NotifyPropertyChanged("PLZ");
                }
            }
        }
        
        [DataelementAttribute(2330, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="ORT_IN", DeId="2330", Description="Datenelement 2330")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                if ((value != this.Ort)) {
					this.ortField = value;
                    this.NotifyPropertyChanged("Ort");
                }
            }
        }
        
        [DataelementAttribute(2119, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nation {
            get {
                return this.nationField;
            }
            set {
                if ((value != this.Nation)) {
					this.nationField = value;
                    this.NotifyPropertyChanged("Nation");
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
