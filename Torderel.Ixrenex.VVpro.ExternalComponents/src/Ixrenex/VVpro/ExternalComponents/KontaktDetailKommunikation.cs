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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.KontaktDetailKommunikation")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KontaktDetailKommunikation : IDataObject, INotifyPropertyChanged {
        
        private byte mediumField;
        
        private string nummerField;
        
        private string normierteNummerField;
        private IDataObject _parent;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public KontaktDetailKommunikation() {
        }
        
        [DataelementAttribute(2712, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="KOMED", DeId="2712", Description="Datenelement 2712")]
        public byte Medium {
            get {
                return this.mediumField;
            }
            set {
                if ((value != this.Medium)) {
					this.mediumField = value;
                    this.NotifyPropertyChanged("Medium");
                }
            }
        }
        
        [DataelementAttribute(699, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="RUFNR", DeId="699", Description="Datenelement 699")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
					this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [DataelementAttribute(699, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="RUFNR", DeId="699", Description="Datenelement 699")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NormierteNummer {
            get {
                return this.normierteNummerField;
            }
            set {
                if ((value != this.NormierteNummer)) {
					this.normierteNummerField = value;
                    this.NotifyPropertyChanged("NormierteNummer");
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
