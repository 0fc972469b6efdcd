#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategory("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BanDetailZusatzinfo")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BanDetailZusatzinfo")]
    [XmlSerializerAssemblyAttribute()]
    public class BanDetailZusatzinfo : object, System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
        private string gueltigBisField;
        
        private string bLZDerNachfolgeInstitutionField;
        
        private uint bLZDerZentralstelleField;
        
        private bool bLZDerZentralstelleFieldSpecified;
        
        private string bankortField;
        
        private string bankort35Field;
        
        private string pruefzifferDerBLZField;
        
        private byte kennzeichenBankfilialeField;
        
        private byte kennzeichenUeberweisungField;
        
        private bool kennzeichenUeberweisungFieldSpecified;
        
        private byte kennzeichenLastschriftField;
        
        private bool kennzeichenLastschriftFieldSpecified;
        
        private byte kennzeichenLastschriftGeschaeftskundenField;
        
        private bool kennzeichenLastschriftGeschaeftskundenFieldSpecified;
        
        private uint sepaZentralstelleField;
        
        private bool sepaZentralstelleFieldSpecified;
        
        private string sepaVersionVonField;
        
        private string sepaVersionBisField;
        
        private string iBanGenerierungField;
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="MONJAHR", Style=SddFieldStyleEnum.N, DeId="398", Description="Datenelement 398")]
        [Torderel.Framework.Dataelements.Dataelement(398, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BLZ", Style=SddFieldStyleEnum.N, DeId="263", Description="Datenelement 263")]
        [Torderel.Framework.Dataelements.Dataelement(263, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string BLZDerNachfolgeInstitution {
            get {
                return this.bLZDerNachfolgeInstitutionField;
            }
            set {
                if ((value != this.BLZDerNachfolgeInstitution)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bLZDerNachfolgeInstitutionField = value;
                    this.NotifyPropertyChanged("BLZDerNachfolgeInstitution");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="NUM8", Style=SddFieldStyleEnum.N, DeId="481", Description="Datenelement 481")]
        [Torderel.Framework.Dataelements.Dataelement(481, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint BLZDerZentralstelle {
            get {
                return this.bLZDerZentralstelleField;
            }
            set {
                if ((value != this.BLZDerZentralstelle)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bLZDerZentralstelleField = value;
                    this.NotifyPropertyChanged("BLZDerZentralstelle");
                }
                this.BLZDerZentralstelleSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool BLZDerZentralstelleSpecified {
            get {
                return this.bLZDerZentralstelleFieldSpecified;
            }
            set {
                this.bLZDerZentralstelleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BEZ30", Style=SddFieldStyleEnum.N, DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bankort {
            get {
                return this.bankortField;
            }
            set {
                if ((value != this.Bankort)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankortField = value;
                    this.NotifyPropertyChanged("Bankort");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BEZ35", Style=SddFieldStyleEnum.N, DeId="805", Description="Datenelement 805")]
        [Torderel.Framework.Dataelements.Dataelement(805, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bankort35 {
            get {
                return this.bankort35Field;
            }
            set {
                if ((value != this.Bankort35)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankort35Field = value;
                    this.NotifyPropertyChanged("Bankort35");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BLZPRUEF", Style=SddFieldStyleEnum.N, DeId="2329", Description="Datenelement 2329")]
        [Torderel.Framework.Dataelements.Dataelement(2329, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string PruefzifferDerBLZ {
            get {
                return this.pruefzifferDerBLZField;
            }
            set {
                if ((value != this.PruefzifferDerBLZ)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.pruefzifferDerBLZField = value;
                    this.NotifyPropertyChanged("PruefzifferDerBLZ");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="KZVORH", Style=SddFieldStyleEnum.ID, DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenBankfiliale {
            get {
                return this.kennzeichenBankfilialeField;
            }
            set {
                if ((value != this.KennzeichenBankfiliale)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenBankfilialeField = value;
                    this.NotifyPropertyChanged("KennzeichenBankfiliale");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", Style=SddFieldStyleEnum.N, DeId="2690", Description="Datenelement 2690")]
        [Torderel.Framework.Dataelements.Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenUeberweisung {
            get {
                return this.kennzeichenUeberweisungField;
            }
            set {
                if ((value != this.KennzeichenUeberweisung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenUeberweisungField = value;
                    this.NotifyPropertyChanged("KennzeichenUeberweisung");
                }
                this.KennzeichenUeberweisungSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool KennzeichenUeberweisungSpecified {
            get {
                return this.kennzeichenUeberweisungFieldSpecified;
            }
            set {
                this.kennzeichenUeberweisungFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", Style=SddFieldStyleEnum.N, DeId="2690", Description="Datenelement 2690")]
        [Torderel.Framework.Dataelements.Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenLastschrift {
            get {
                return this.kennzeichenLastschriftField;
            }
            set {
                if ((value != this.KennzeichenLastschrift)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLastschriftField = value;
                    this.NotifyPropertyChanged("KennzeichenLastschrift");
                }
                this.KennzeichenLastschriftSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool KennzeichenLastschriftSpecified {
            get {
                return this.kennzeichenLastschriftFieldSpecified;
            }
            set {
                this.kennzeichenLastschriftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", Style=SddFieldStyleEnum.N, DeId="2690", Description="Datenelement 2690")]
        [Torderel.Framework.Dataelements.Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenLastschriftGeschaeftskunden {
            get {
                return this.kennzeichenLastschriftGeschaeftskundenField;
            }
            set {
                if ((value != this.KennzeichenLastschriftGeschaeftskunden)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLastschriftGeschaeftskundenField = value;
                    this.NotifyPropertyChanged("KennzeichenLastschriftGeschaeftskunden");
                }
                this.KennzeichenLastschriftGeschaeftskundenSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool KennzeichenLastschriftGeschaeftskundenSpecified {
            get {
                return this.kennzeichenLastschriftGeschaeftskundenFieldSpecified;
            }
            set {
                this.kennzeichenLastschriftGeschaeftskundenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="NUM8", Style=SddFieldStyleEnum.N, DeId="481", Description="Datenelement 481")]
        [Torderel.Framework.Dataelements.Dataelement(481, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint SepaZentralstelle {
            get {
                return this.sepaZentralstelleField;
            }
            set {
                if ((value != this.SepaZentralstelle)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.sepaZentralstelleField = value;
                    this.NotifyPropertyChanged("SepaZentralstelle");
                }
                this.SepaZentralstelleSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool SepaZentralstelleSpecified {
            get {
                return this.sepaZentralstelleFieldSpecified;
            }
            set {
                this.sepaZentralstelleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BEZEICHNUNG_001", Style=SddFieldStyleEnum.N, DeId="2745", Description="Datenelement 2745")]
        [Torderel.Framework.Dataelements.Dataelement(2745, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string SepaVersionVon {
            get {
                return this.sepaVersionVonField;
            }
            set {
                if ((value != this.SepaVersionVon)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.sepaVersionVonField = value;
                    this.NotifyPropertyChanged("SepaVersionVon");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BEZEICHNUNG_001", Style=SddFieldStyleEnum.N, DeId="2745", Description="Datenelement 2745")]
        [Torderel.Framework.Dataelements.Dataelement(2745, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string SepaVersionBis {
            get {
                return this.sepaVersionBisField;
            }
            set {
                if ((value != this.SepaVersionBis)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.sepaVersionBisField = value;
                    this.NotifyPropertyChanged("SepaVersionBis");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="IBAN-Regel", Style=SddFieldStyleEnum.N, DeId="2748", Description="Datenelement 2748")]
        [Torderel.Framework.Dataelements.Dataelement(2748, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string IBanGenerierung {
            get {
                return this.iBanGenerierungField;
            }
            set {
                if ((value != this.IBanGenerierung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.iBanGenerierungField = value;
                    this.NotifyPropertyChanged("IBanGenerierung");
                }
            }
        }
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [Browsable(false)]
        [XmlIgnore()]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	
	    /// <summary>
        /// Callback Methode für  Eigenschaft
        /// </summary>
        /// <param name="info"></param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        /// <summary>
        /// Rückgabe der Collection mit dem Schlüsselwort key.
        /// Die Collections wurden bereits in der Methode AddCollection dem Schlüsselwort zugeordnet
        /// </summary>
        public virtual IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        /// <summary>
        /// Collection mit dem Schlüsselwort key verwalten. aber nur falls es noch nicht vorhanden ist.
        /// </summary>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Event zu dieser Objekt aktualisieren
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

    }
}

#pragma warning restore 1591
