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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantDetail")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseMandantDetail : IDataObject, INotifyPropertyChanged {
        
        private ulong nummerField;
        
        private string nameField;
        
        private System.Nullable<byte> typField;

        private bool typFieldSpecified;
        
        private KontaktDetail kontaktField;
        
        private System.Guid natuerlichePersonIDField;
        
        private System.Guid unternehmenIDField;
        
        private BrowseMandantKanzleiniederlassungCollection niederlassungenField;
        
        private BrowseMandantKanzleisachgebietCollection sachgebieteField;
        
        private System.Guid idField;
        
        private byte statusField;
        
        private byte mandantIstKanzleiField;
        
        private byte istEOMandantField;
        private IDataObject _parent;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public BrowseMandantDetail() {
            this.statusField = ((byte)(1));
            this.mandantIstKanzleiField = ((byte)(0));
            this.istEOMandantField = ((byte)(1));
        }
        
        [DataelementAttribute(2784, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="MNRSDD", DeId="2784", Description="Datenelement 2784")]
        public ulong Nummer {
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
        
        [DataelementAttribute(2706, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="NAME_MANDANT", DeId="2706", Description="Datenelement 2706")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((value != this.Name)) {
					this.nameField = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }
        
        [DataelementAttribute(2411, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="MDTTYP_Z", DeId="2411", Description="Datenelement 2411")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> Typ {
            get {
                return this.typField;
            }
            set {
                if ((((int?)value) != ((int?)this.Typ))) {
					this.typField = value;
                    this.NotifyPropertyChanged("Typ");
                }
this.TypSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
            }
        }
        
        public KontaktDetail Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
                if((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool NatuerlichePersonIDSpecified {
            get {
                return (this.NatuerlichePersonID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid NatuerlichePersonID {
            get {
                return this.natuerlichePersonIDField;
            }
            set {
                if ((value != this.NatuerlichePersonID)) {
					this.natuerlichePersonIDField = value;
                    this.NotifyPropertyChanged("NatuerlichePersonID");
                }
this.NatuerlichePersonIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool UnternehmenIDSpecified {
            get {
                return (this.UnternehmenID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [SddFieldInfo(Style=SddFieldStyleEnum.Element, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid UnternehmenID {
            get {
                return this.unternehmenIDField;
            }
            set {
                if ((value != this.UnternehmenID)) {
					this.unternehmenIDField = value;
                    this.NotifyPropertyChanged("UnternehmenID");
                }
this.UnternehmenIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Niederlassung", IsNullable=false)]
        public BrowseMandantKanzleiniederlassungCollection Niederlassungen {
            get {
                return this.niederlassungenField;
            }
            set {
                this.niederlassungenField = value;
                if((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Sachgebiet", IsNullable=false)]
        public BrowseMandantKanzleisachgebietCollection Sachgebiete {
            get {
                return this.sachgebieteField;
            }
            set {
                this.sachgebieteField = value;
                if((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
					this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                if ((value != this.Status)) {
					this.statusField = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        public byte MandantIstKanzlei {
            get {
                return this.mandantIstKanzleiField;
            }
            set {
                if ((value != this.MandantIstKanzlei)) {
					this.mandantIstKanzleiField = value;
                    this.NotifyPropertyChanged("MandantIstKanzlei");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ElementNoIsSet, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        public byte IstEOMandant {
            get {
                return this.istEOMandantField;
            }
            set {
                if ((value != this.IstEOMandant)) {
					this.istEOMandantField = value;
                    this.NotifyPropertyChanged("IstEOMandant");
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
