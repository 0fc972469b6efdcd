namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System;
    using System.Xml.Serialization;
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using System.Collections;


    #region Klasse: UnternehmenTypBetrieblicheDatenBranchen2008
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypBetrieblicheDatenBranch" +
        "en2008")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypBetrieblicheDatenBranchen2008" +
        "")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class UnternehmenTypBetrieblicheDatenBranchen2008 : IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private string bezeichnungField;

        private string branchenschluesselField;

        private string branchenschluesselMADField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="BRANCHBEZ", DeId="2779", Description="Datenelement 2779")]
        [DataelementAttribute(2779, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                if (value != this.Bezeichnung)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.bezeichnungField = value;
                this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="BRANCHENSCHL", DeId="2721", Description="Datenelement 2721")]
        [DataelementAttribute(2721, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Branchenschluessel
        {
            get
            {
                return this.branchenschluesselField;
            }
            set
            {
                if (value != this.Branchenschluessel)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.branchenschluesselField = value;
                this.NotifyPropertyChanged("Branchenschluessel");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="BRSCHLWZ08", DeId="2780", Description="Datenelement 2780")]
        [DataelementAttribute(2780, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BranchenschluesselMAD
        {
            get
            {
                return this.branchenschluesselMADField;
            }
            set
            {
                if (value != this.BranchenschluesselMAD)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.branchenschluesselMADField = value;
                this.NotifyPropertyChanged("BranchenschluesselMAD");
                }
            }
        }

        private IDataObject _parent;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual IDataObject Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
    #endregion Klasse: UnternehmenTypBetrieblicheDatenBranchen2008

    #region Klasse: UnternehmenTypBetrieblicheDatenRegister
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypBetrieblicheDatenRegis" +
        "ter")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypBetrieblicheDatenRegister")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class UnternehmenTypBetrieblicheDatenRegister : IDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        #region Field Declarations

        private string eingetragenerFirmennameField;

        private string artField;

        private System.Nullable<System.DateTime> eintragAmField;

        private bool eintragAmFieldSpecified;

        private System.Nullable<System.DateTime> einsichtAmField;

        private bool einsichtAmFieldSpecified;

        private string gerichtField;

        private string gerichtsnummerField;

        #endregion

        #region Private Attributes/Elements Declarations

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="NAMEBTRR", DeId="2785", Description="Datenelement 2785")]
        [DataelementAttribute(2785, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string EingetragenerFirmenname
        {
            get
            {
                return this.eingetragenerFirmennameField;
            }
            set
            {
                if (value != this.EingetragenerFirmenname)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.eingetragenerFirmennameField = value;
                this.NotifyPropertyChanged("EingetragenerFirmenname");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="REGIS_IN", DeId="2341", Description="Datenelement 2341")]
        [DataelementAttribute(2341, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Art
        {
            get
            {
                return this.artField;
            }
            set
            {
                if (value != this.Art)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.artField = value;
                this.NotifyPropertyChanged("Art");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> EintragAm
        {
            get
            {
                return this.eintragAmField;
            }
            set
            {
                if (this.eintragAmField.Equals(value) == false)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.eintragAmField = value;
                this.NotifyPropertyChanged("EintragAm");
                }
                this.EintragAmSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EintragAmSpecified
        {
            get
            {
                return this.eintragAmFieldSpecified;
            }
            set
            {
                this.eintragAmFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> EinsichtAm
        {
            get
            {
                return this.einsichtAmField;
            }
            set
            {
                if (this.einsichtAmField.Equals(value) == false)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.einsichtAmField = value;
                this.NotifyPropertyChanged("EinsichtAm");
                }
                this.EinsichtAmSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EinsichtAmSpecified
        {
            get
            {
                return this.einsichtAmFieldSpecified;
            }
            set
            {
                this.einsichtAmFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="REGB_IN", DeId="2378", Description="Datenelement 2378")]
        [DataelementAttribute(2378, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Gericht
        {
            get
            {
                return this.gerichtField;
            }
            set
            {
                if (value != this.Gericht)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.gerichtField = value;
                this.NotifyPropertyChanged("Gericht");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="REGNR_IN", DeId="2365", Description="Datenelement 2365")]
        [DataelementAttribute(2365, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Gerichtsnummer
        {
            get
            {
                return this.gerichtsnummerField;
            }
            set
            {
                if (value != this.Gerichtsnummer)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.gerichtsnummerField = value;
                this.NotifyPropertyChanged("Gerichtsnummer");
                }
            }
        }
        #endregion

        #region Parent

        private IDataObject _parent;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual IDataObject Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        #endregion

        #region IDatahandlingContainer Member

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
    #endregion Klasse: UnternehmenTypBetrieblicheDatenRegister

    #region Klasse: PersonTyp
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.PersonTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class PersonTyp : AdressatTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject
    {

        #region Field Declarations

        private string nachnameField;

        private string vornameField;

        private string adelstitelField;

        private string titelAkademischerGradField;

        private string namensvorsatzField;

        private PersonTypPersoenlicheDaten persoenlicheDatenField;

        private HistoriePerson historieField;
        #endregion

        #region Private Attributes/Elements Declarations

        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.AttributeAndElement, ShortHandExpression="NNAME_IN", DeId="2331", Description="Datenelement 2331")]
        [DataelementAttribute(2331, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Nachname
        {
            get
            {
                return this.nachnameField;
            }
            set
            {
                if (value != this.Nachname)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.nachnameField = value;
                this.NotifyPropertyChanged("Nachname");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="VNAME_IN", DeId="2332", Description="Datenelement 2332")]
        [DataelementAttribute(2332, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                if (value != this.Vorname)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.vornameField = value;
                this.NotifyPropertyChanged("Vorname");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="ADEL", DeId="55", Description="Datenelement 55")]
        [DataelementAttribute(55, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Adelstitel
        {
            get
            {
                return this.adelstitelField;
            }
            set
            {
                if (value != this.Adelstitel)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.adelstitelField = value;
                this.NotifyPropertyChanged("Adelstitel");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="AKAGRTI", DeId="1391", Description="Datenelement 1391")]
        [DataelementAttribute(1391, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string TitelAkademischerGrad
        {
            get
            {
                return this.titelAkademischerGradField;
            }
            set
            {
                if (value != this.TitelAkademischerGrad)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.titelAkademischerGradField = value;
                this.NotifyPropertyChanged("TitelAkademischerGrad");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="NAMVORS", DeId="1240", Description="Datenelement 1240")]
        [DataelementAttribute(1240, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Namensvorsatz
        {
            get
            {
                return this.namensvorsatzField;
            }
            set
            {
                if (value != this.Namensvorsatz)
                {
                ManageObjectState(AktionArt.Aendern, false);
                this.namensvorsatzField = value;
                this.NotifyPropertyChanged("Namensvorsatz");
                }
            }
        }

        public PersonTypPersoenlicheDaten PersoenlicheDaten
        {
            get
            {
                return this.persoenlicheDatenField;
            }
            set
            {
                this.persoenlicheDatenField = value;

                if(!object.ReferenceEquals(value, null))
                {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
                }
            }
        }

        public HistoriePerson Historie
        {
            get
            {
                return this.historieField;
            }
            set
            {
                this.historieField = value;
                if(!object.ReferenceEquals(value, null))
                {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
                }
            }
        }
        #endregion

        #region Parent

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public override IDataObject Parent
        {
            get { return base.Parent; }
            set { base.Parent = value; }
        }

        #endregion

        #region IDatahandlingContainer Member

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public override IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public override void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public override void NotifyPropertyChanged(string info)
        {
            base.NotifyPropertyChanged(info);
        }
        #endregion

        #region clonable

        private PersonTyp _clone = null;
        public override object Clone()
        {
            return SddHelper.Clone(this);
        }
        #endregion

        #region editable

        public override void BeginEdit()
        {
            if (this._clone == null)
            {
                _clone = (PersonTyp)this.Clone();
            }

        }

        public override void EndEdit()
        {
            this._clone = null;
        }

        public override void CancelEdit()
        {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }
        #endregion

        #region object state

        public override void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion

        #region deleteable object

        public override void Delete()
        {
            IList parentCollection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp");
            if (parentCollection != null)
                parentCollection.Remove(this);
        }
        #endregion
    }
    #endregion Klasse: PersonTyp
}
