#pragma warning disable 1591

namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://xml.torderel.de/SDD/Browse/v01_2", TypeName=@"Torderel.VC.Contract.SddBrowse.V1_2.BrowseUnternehmenBasis")]
    [TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseUnternehmenBasis : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private string unternehmensbezeichnungField;
        
        private string unternehmensgegenstandField;
        
        private string bundeslandField;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="FA_IN", DeId="2333", Description="Datenelement 2333")]
        [Torderel.Framework.Dataelements.Dataelement(2333, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Unternehmensbezeichnung {
            get {
                return this.unternehmensbezeichnungField;
            }
            set {
                if ((value != this.unternehmensbezeichnungField)) {
                    this.unternehmensbezeichnungField = value;
                    this.NotifyPropertyChanged("Unternehmensbezeichnung");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="UNTG_IN", DeId="2374", Description="Datenelement 2374")]
        [Torderel.Framework.Dataelements.Dataelement(2374, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Unternehmensgegenstand {
            get {
                return this.unternehmensgegenstandField;
            }
            set {
                if ((value != this.unternehmensgegenstandField)) {
                    this.unternehmensgegenstandField = value;
                    this.NotifyPropertyChanged("Unternehmensgegenstand");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="BDLND_IN", DeId="2336", Description="Datenelement 2336")]
        [Torderel.Framework.Dataelements.Dataelement(2336, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                if ((value != this.bundeslandField)) {
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

		private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}

#pragma warning restore 1591
