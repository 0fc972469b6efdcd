using System.CodeDom.Compiler;
using System.ComponentModel;
using Torderel.Framework.Dataelements;
using Torderel.Sdd.BusinessCore.Interfaces;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.Browse")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [XmlRootAttribute(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", IsNullable = false)]
    public class Browse : IDataObject, INotifyPropertyChanged {

        private BrowseMandantCollection mandantenField;

        private BrowseKontaktCollection kontakteField;

        private BrowseKontaktDetailCollection kontaktDetailsField;

        private BrowseMandantDetailCollection mandantenDetailsField;

        private BrowseUnternehmensformCollection unternehmensformenField;

        private BrowseBeziehungCollection beziehungenField;

        private SchnellInformationenKontaktCollection schnellInformationenField;

        private BrowseGeschaeftspartnerKundeCollection geschaeftspartnerKundenField;

        private BrowseGeschaeftspartnerLieferantCollection geschaeftspartnerLieferantenField;

        private BrowseGeschaeftspartnerDetailCollection geschaeftspartnerDetailsField;

        private BrowseKanzleiunternehmenCollection kanzleistrukturenField;

        private BrowseRedundanzEintragCollection redundanzListeField;

        private BrowseKollisionpruefungCollection kollisionspruefungenField;

        private BrowseBeziehungsartCollection beziehungsartenField;

        private BrowseAenderungsTimestamps aenderungsTimestampsField;

        private IDataObject _parent;

        [XmlArrayItemAttribute("Mandant", IsNullable = false)]
        public BrowseMandantCollection Mandanten {
            get {
                return this.mandantenField;
            }
            set {
                this.mandantenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Kontakt", IsNullable = false)]
        public BrowseKontaktCollection Kontakte {
            get {
                return this.kontakteField;
            }
            set {
                this.kontakteField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("KontaktDetail", IsNullable = false)]
        public BrowseKontaktDetailCollection KontaktDetails {
            get {
                return this.kontaktDetailsField;
            }
            set {
                this.kontaktDetailsField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("MandantenDetail", IsNullable = false)]
        public BrowseMandantDetailCollection MandantenDetails {
            get {
                return this.mandantenDetailsField;
            }
            set {
                this.mandantenDetailsField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Unternehmensform", IsNullable = false)]
        public BrowseUnternehmensformCollection Unternehmensformen {
            get {
                return this.unternehmensformenField;
            }
            set {
                this.unternehmensformenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Beziehung", IsNullable = false)]
        public BrowseBeziehungCollection Beziehungen {
            get {
                return this.beziehungenField;
            }
            set {
                this.beziehungenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("SchnellInformation", IsNullable = false)]
        public SchnellInformationenKontaktCollection SchnellInformationen {
            get {
                return this.schnellInformationenField;
            }
            set {
                this.schnellInformationenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("GeschaeftspartnerKunde", IsNullable = false)]
        public BrowseGeschaeftspartnerKundeCollection GeschaeftspartnerKunden {
            get {
                return this.geschaeftspartnerKundenField;
            }
            set {
                this.geschaeftspartnerKundenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("GeschaeftspartnerLieferant", IsNullable = false)]
        public BrowseGeschaeftspartnerLieferantCollection GeschaeftspartnerLieferanten {
            get {
                return this.geschaeftspartnerLieferantenField;
            }
            set {
                this.geschaeftspartnerLieferantenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("GeschaeftspartnerDetail", IsNullable = false)]
        public BrowseGeschaeftspartnerDetailCollection GeschaeftspartnerDetails {
            get {
                return this.geschaeftspartnerDetailsField;
            }
            set {
                this.geschaeftspartnerDetailsField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Kanzleiunternehmen", IsNullable = false)]
        public BrowseKanzleiunternehmenCollection Kanzleistrukturen {
            get {
                return this.kanzleistrukturenField;
            }
            set {
                this.kanzleistrukturenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("RedundanzEintrag", IsNullable = false)]
        public BrowseRedundanzEintragCollection RedundanzListe {
            get {
                return this.redundanzListeField;
            }
            set {
                this.redundanzListeField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Kollisionspruefung", IsNullable = false)]
        public BrowseKollisionpruefungCollection Kollisionspruefungen {
            get {
                return this.kollisionspruefungenField;
            }
            set {
                this.kollisionspruefungenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Beziehungsart", IsNullable = false)]
        public BrowseBeziehungsartCollection Beziehungsarten {
            get {
                return this.beziehungsartenField;
            }
            set {
                this.beziehungsartenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        public BrowseAenderungsTimestamps AenderungsTimestamps {
            get {
                return this.aenderungsTimestampsField;
            }
            set {
                this.aenderungsTimestampsField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        [XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual IList GetCollection(String key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(String key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(String info) {
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    [XmlTypeAttribute(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandant")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class BrowseMandant : IDataObject, INotifyPropertyChanged {

        private ulong nummerField;

        private string nameField;

        private byte? typField;

        private System.DateTime? datumVonField;

        private System.DateTime? datumBisField;

        private System.Guid natuerlichePersonIDField;

        private System.Guid unternehmenIDField;

        private BrowseMandantKanzleiniederlassungCollection niederlassungenField;

        private BrowseMandantKanzleisachgebietCollection sachgebieteField;

        private System.Guid idField;

        private byte statusField;

        private byte mandantIstKanzleiField;

        private byte istEOMandantField;

        private System.DateTime aenderungsTimestampField;

        public BrowseMandant() {
            this.statusField = 1;
            this.mandantIstKanzleiField = 0;
            this.istEOMandantField = 1;
        }

        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "MNRSDD", Description = "Datenelement 2784", DeId = "2784")]
        [DataelementAttribute(2784, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "NAME_MANDANT", Description = "Datenelement 2706", DeId = "2706")]
        [DataelementAttribute(2706, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "MDTTYP_Z", Description = "Datenelement 2411", DeId = "2411")]
        [DataelementAttribute(2411, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte? Typ {
            get {
                return this.typField;
            }
            set {
                if (((value == Typ) == false)) {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "DAT", Description = "Datenelement 12", DeId = "12")]
        [DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.DateTime? DatumVon {
            get {
                return this.datumVonField;
            }
            set {
                if (((value == DatumVon) == false)) {
                    this.datumVonField = value;
                    this.NotifyPropertyChanged("DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "DAT", Description = "Datenelement 12", DeId = "12")]
        [DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.DateTime? DatumBis {
            get {
                return this.datumBisField;
            }
            set {
                if (((value == DatumBis) == false)) {
                    this.datumBisField = value;
                    this.NotifyPropertyChanged("DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NatuerlichePersonIDSpecified {
            get {
                return (this.NatuerlichePersonID != System.Guid.Empty);
            }
            set {
            }
        }

        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "GUID", Description = "Datenelement 2358", DeId = "2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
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

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnternehmenIDSpecified {
            get {
                return (this.UnternehmenID != System.Guid.Empty);
            }
            set {
            }
        }

        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Optional, ShortHandExpression = "GUID", Description = "Datenelement 2358", DeId = "2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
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

        [XmlArrayItemAttribute("Niederlassung", IsNullable = false)]
        public BrowseMandantKanzleiniederlassungCollection Niederlassungen {
            get {
                return this.niederlassungenField;
            }
            set {
                this.niederlassungenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItemAttribute("Sachgebiet", IsNullable = false)]
        public BrowseMandantKanzleisachgebietCollection Sachgebiete {
            get {
                return this.sachgebieteField;
            }
            set {
                this.sachgebieteField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "GUID", Description = "Datenelement 2358", DeId = "2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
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
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "MDTSTAT", Description = "Datenelement 2024", DeId = "2024")]
        [DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "BOOL", Description = "Datenelement 2328", DeId = "2328")]
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "BOOL", Description = "Datenelement 2328", DeId = "2328")]
        [DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Required, ShortHandExpression = "TIME_S", Description = "Datenelement 692", DeId = "692")]
        [DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }
        private Boolean typFieldSpecified;

        private Boolean datumVonFieldSpecified;

        private Boolean datumBisFieldSpecified;


        private IDataObject _parent;

        [XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual IList GetCollection(String key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(String key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(String info) {
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
