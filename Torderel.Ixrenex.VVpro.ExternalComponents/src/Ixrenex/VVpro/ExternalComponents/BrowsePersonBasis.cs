#pragma warning disable 1591

namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://xml.torderel.de/SDD/Browse/v01_2", TypeName=@"Torderel.VC.Contract.SddBrowse.V1_2.BrowsePersonBasis")]
    [TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowsePersonBasis : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private string titelAkademischerGradField;
        
        private string adelstitelField;
        
        private string nachnameField;
        
        private string vornameField;
        
        private string namensvorsatzField;
        
        private System.Nullable<System.DateTime> geburtsdatumField;

        private bool geburtsdatumFieldSpecified;
        
        private string religionField;
        
        private string familienstandField;
        
        private string identifikationsnummerField;
        
        private string eTINField;
        
        private string bundeslandField;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="NNAME_IN", DeId="2331", Description="Datenelement 2331")]
        [Torderel.Framework.Dataelements.Dataelement(2331, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string TitelAkademischerGrad {
            get {
                return this.titelAkademischerGradField;
            }
            set {
                if ((value != this.titelAkademischerGradField)) {
                    this.titelAkademischerGradField = value;
                    this.NotifyPropertyChanged("TitelAkademischerGrad");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="NNAME_IN", DeId="2331", Description="Datenelement 2331")]
        [Torderel.Framework.Dataelements.Dataelement(2331, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Adelstitel {
            get {
                return this.adelstitelField;
            }
            set {
                if ((value != this.adelstitelField)) {
                    this.adelstitelField = value;
                    this.NotifyPropertyChanged("Adelstitel");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="NNAME_IN", DeId="2331", Description="Datenelement 2331")]
        [Torderel.Framework.Dataelements.Dataelement(2331, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                if ((value != this.nachnameField)) {
                    this.nachnameField = value;
                    this.NotifyPropertyChanged("Nachname");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="VNAME_IN", DeId="2332", Description="Datenelement 2332")]
        [Torderel.Framework.Dataelements.Dataelement(2332, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                if ((value != this.vornameField)) {
                    this.vornameField = value;
                    this.NotifyPropertyChanged("Vorname");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="VNAME_IN", DeId="2332", Description="Datenelement 2332")]
        [Torderel.Framework.Dataelements.Dataelement(2332, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Namensvorsatz {
            get {
                return this.namensvorsatzField;
            }
            set {
                if ((value != this.namensvorsatzField)) {
                    this.namensvorsatzField = value;
                    this.NotifyPropertyChanged("Namensvorsatz");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                if ((value != this.geburtsdatumField)) {
                    this.geburtsdatumField = value;
                    this.NotifyPropertyChanged("Geburtsdatum");
                }
                this.GeburtsdatumSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsdatumSpecified {
            get {
                return this.geburtsdatumFieldSpecified;
            }
            set {
                this.geburtsdatumFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="RELIGEL", DeId="1818", Description="Datenelement 1818")]
        [Torderel.Framework.Dataelements.Dataelement(1818, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Religion {
            get {
                return this.religionField;
            }
            set {
                if ((value != this.religionField)) {
                    this.religionField = value;
                    this.NotifyPropertyChanged("Religion");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="FAMST_IN", DeId="2337", Description="Datenelement 2337")]
        [Torderel.Framework.Dataelements.Dataelement(2337, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Familienstand {
            get {
                return this.familienstandField;
            }
            set {
                if ((value != this.familienstandField)) {
                    this.familienstandField = value;
                    this.NotifyPropertyChanged("Familienstand");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="STID", DeId="2702", Description="Datenelement 2702")]
        [Torderel.Framework.Dataelements.Dataelement(2702, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Identifikationsnummer {
            get {
                return this.identifikationsnummerField;
            }
            set {
                if ((value != this.identifikationsnummerField)) {
                    this.identifikationsnummerField = value;
                    this.NotifyPropertyChanged("Identifikationsnummer");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Short, ShortHandExpression="ETIN", DeId="2759", Description="Datenelement 2759")]
        [Torderel.Framework.Dataelements.Dataelement(2759, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string ETIN {
            get {
                return this.eTINField;
            }
            set {
                if ((value != this.eTINField)) {
                    this.eTINField = value;
                    this.NotifyPropertyChanged("ETIN");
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
