using System;
using System.Xml;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;

namespace Torderel.Inst.Contract.V1_0
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Institutionen")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://xml.torderel.de/inst/v01", IsNullable=false)]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.Institutionen")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class Institutionen : INotifyPropertyChanged, IDataObject, IDataModificationManagement
    {
        
        private RequestedInstitutionCollection requestedField;
        
        private EnvironmentInfoCollection environmentField;
        
        private AnsprechpartnerCollection ansprechpartnerListeField;
        
        private AnnehmendeStelleCollection annehmendeStellenField;
        
        private ArbeitsagenturCollection arbeitsagenturenField;
        
        private FirmenbuchgerichtCollection firmenbuchgerichteField;
        
        private KreditinstitutCollection kreditinstituteField;
        
        private KreditinstitutfilialeCollection kreditinstitutsfilialenField;
        
        private BerufsgenossenschaftCollection berufsgenossenschaftenField;
        
        private BerufsgenossenschaftNiederlassungCollection berufsgenossenschaftNiederlassungenField;
        
        private BerufsstaendischeOrganisationCollection berufsstaendischeOrganisationenField;
        
        private FachgerichtCollection fachgerichteField;
        
        private OrdentlichesGerichtCollection ordentlicheGerichteField;
        
        private GerichtCollection gerichteField;
        
        private FinanzamtCollection finanzaemterField;
        
        private GemeindeCollection gemeindenField;
        
        private IhkCollection iHKsField;
        
        private IndividuelleAnschriftCollection individuelleAnschriftenField;
        
        private KrankenkasseCollection krankenkassenField;
        
        private KrankenkassegeschaeftsstelleCollection krankenkassegeschaeftsstellenField;
        
        private LandesverbandCollection landesverbaendeField;
        
        private OberfinanzdirektionCollection oberfinanzdirektionenField;
        
        private StaatsanwaltschaftCollection staatsanwaltschaftenField;
        
        private SchadensversicherungCollection schadensversicherungenField;
        
        private SchadensversicherungNiederlassungCollection schadensversicherungNiederlassungenField;
        
        private VersorgungswerkCollection versorgungswerkeField;
        
        private ZusatzversorgungskasseCollection zusatzversorgungskassenField;
        
        private SepaBankCollection sepaBankenField;
        
        private AktionTypCollection aktionenField;
        
        private IDataObject _parent;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Institution", IsNullable=false)]
        public RequestedInstitutionCollection Requested
        {
            get
            {
                return this.requestedField;
            }
            set
            {
                this.requestedField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EnvironmentInfo", IsNullable=false)]
        public EnvironmentInfoCollection Environment
        {
            get
            {
                return this.environmentField;
            }
            set
            {
                this.environmentField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Ansprechpartner", IsNullable=false)]
        public AnsprechpartnerCollection AnsprechpartnerListe
        {
            get
            {
                return this.ansprechpartnerListeField;
            }
            set
            {
                this.ansprechpartnerListeField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AnnehmendeStelle", IsNullable=false)]
        public AnnehmendeStelleCollection AnnehmendeStellen
        {
            get
            {
                return this.annehmendeStellenField;
            }
            set
            {
                this.annehmendeStellenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Arbeitsagentur", IsNullable=false)]
        public ArbeitsagenturCollection Arbeitsagenturen
        {
            get
            {
                return this.arbeitsagenturenField;
            }
            set
            {
                this.arbeitsagenturenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Firmenbuchgericht", IsNullable=false)]
        public FirmenbuchgerichtCollection Firmenbuchgerichte
        {
            get
            {
                return this.firmenbuchgerichteField;
            }
            set
            {
                this.firmenbuchgerichteField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Kreditinstitut", IsNullable=false)]
        public KreditinstitutCollection Kreditinstitute
        {
            get
            {
                return this.kreditinstituteField;
            }
            set
            {
                this.kreditinstituteField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Kreditinstitutsfiliale", IsNullable=false)]
        public KreditinstitutfilialeCollection Kreditinstitutsfilialen
        {
            get
            {
                return this.kreditinstitutsfilialenField;
            }
            set
            {
                this.kreditinstitutsfilialenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Berufsgenossenschaft", IsNullable=false)]
        public BerufsgenossenschaftCollection Berufsgenossenschaften
        {
            get
            {
                return this.berufsgenossenschaftenField;
            }
            set
            {
                this.berufsgenossenschaftenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BerufsgenossenschaftNiederlassung", IsNullable=false)]
        public BerufsgenossenschaftNiederlassungCollection BerufsgenossenschaftNiederlassungen
        {
            get
            {
                return this.berufsgenossenschaftNiederlassungenField;
            }
            set
            {
                this.berufsgenossenschaftNiederlassungenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BerufsstaendischeOrganisation", IsNullable=false)]
        public BerufsstaendischeOrganisationCollection BerufsstaendischeOrganisationen
        {
            get
            {
                return this.berufsstaendischeOrganisationenField;
            }
            set
            {
                this.berufsstaendischeOrganisationenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Fachgericht", IsNullable=false)]
        public FachgerichtCollection Fachgerichte
        {
            get
            {
                return this.fachgerichteField;
            }
            set
            {
                this.fachgerichteField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OrdentlichesGericht", IsNullable=false)]
        public OrdentlichesGerichtCollection OrdentlicheGerichte
        {
            get
            {
                return this.ordentlicheGerichteField;
            }
            set
            {
                this.ordentlicheGerichteField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Gericht", IsNullable=false)]
        public GerichtCollection Gerichte
        {
            get
            {
                return this.gerichteField;
            }
            set
            {
                this.gerichteField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Finanzamt", IsNullable=false)]
        public FinanzamtCollection Finanzaemter
        {
            get
            {
                return this.finanzaemterField;
            }
            set
            {
                this.finanzaemterField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Gemeinde", IsNullable=false)]
        public GemeindeCollection Gemeinden
        {
            get
            {
                return this.gemeindenField;
            }
            set
            {
                this.gemeindenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("IHK", IsNullable=false)]
        public IhkCollection IHKs
        {
            get
            {
                return this.iHKsField;
            }
            set
            {
                this.iHKsField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("IndividuelleAnschrift", IsNullable=false)]
        public IndividuelleAnschriftCollection IndividuelleAnschriften
        {
            get
            {
                return this.individuelleAnschriftenField;
            }
            set
            {
                this.individuelleAnschriftenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Krankenkasse", IsNullable=false)]
        public KrankenkasseCollection Krankenkassen
        {
            get
            {
                return this.krankenkassenField;
            }
            set
            {
                this.krankenkassenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Krankenkassegeschaeftsstelle", IsNullable=false)]
        public KrankenkassegeschaeftsstelleCollection Krankenkassegeschaeftsstellen
        {
            get
            {
                return this.krankenkassegeschaeftsstellenField;
            }
            set
            {
                this.krankenkassegeschaeftsstellenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Landesverband", IsNullable=false)]
        public LandesverbandCollection Landesverbaende
        {
            get
            {
                return this.landesverbaendeField;
            }
            set
            {
                this.landesverbaendeField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Oberfinanzdirektion", IsNullable=false)]
        public OberfinanzdirektionCollection Oberfinanzdirektionen
        {
            get
            {
                return this.oberfinanzdirektionenField;
            }
            set
            {
                this.oberfinanzdirektionenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Staatsanwaltschaft", IsNullable=false)]
        public StaatsanwaltschaftCollection Staatsanwaltschaften
        {
            get
            {
                return this.staatsanwaltschaftenField;
            }
            set
            {
                this.staatsanwaltschaftenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Schadensversicherung", IsNullable=false)]
        public SchadensversicherungCollection Schadensversicherungen
        {
            get
            {
                return this.schadensversicherungenField;
            }
            set
            {
                this.schadensversicherungenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SchadensversicherungNiederlassung", IsNullable=false)]
        public SchadensversicherungNiederlassungCollection SchadensversicherungNiederlassungen
        {
            get
            {
                return this.schadensversicherungNiederlassungenField;
            }
            set
            {
                this.schadensversicherungNiederlassungenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Versorgungswerk", IsNullable=false)]
        public VersorgungswerkCollection Versorgungswerke
        {
            get
            {
                return this.versorgungswerkeField;
            }
            set
            {
                this.versorgungswerkeField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Zusatzversorgungskasse", IsNullable=false)]
        public ZusatzversorgungskasseCollection Zusatzversorgungskassen
        {
            get
            {
                return this.zusatzversorgungskassenField;
            }
            set
            {
                this.zusatzversorgungskassenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SepaBank", IsNullable=false)]
        public SepaBankCollection SepaBanken
        {
            get
            {
                return this.sepaBankenField;
            }
            set
            {
                this.sepaBankenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Aktion", IsNullable=false)]
        public AktionTypCollection Aktionen
        {
            get
            {
                return this.aktionenField;
            }
            set
            {
                this.aktionenField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get	{ return this._parent; }
            set	{ this._parent = value; }
        }
        
        #region IDataObject Members
        
        [XmlIgnore()]
        public AcceptChanges AcceptChanges
        {
            get
            {
                if ((this.Aktionen != null))
                    return this.Aktionen.AcceptChanges;
                else
                    return AcceptChanges.Yes;
            }
            set
            {
                if ((this.Aktionen == null))
                    this.Aktionen = new AktionTypCollection();
                if ((this.Aktionen != null))
                    this.Aktionen.AcceptChanges = value;
            }
        }
        
        #endregion

        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
		
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        #endregion

        #region Collection

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }

        #endregion

        #region IDataObject Members

        public void ResetAcceptedChanges()
        {
            if (this.Aktionen != null)
                this.Aktionen.ResetActions();
        }

        public bool HasChanges()
        {
            return (this.Aktionen != null && this.Aktionen.Count > 0);
        }

        public bool HasChanges(object Object)
        {
            return SddHelper.ActionExists(Object);
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.RequestedInstitution")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.RequestedInstitution")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class RequestedInstitution : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        
        private string artField;
        
        private string keyField;
        
        private string instIDField;
        
        private IDataObject _parent;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Art
        {
            get
            {
                return this.artField;
            }
            set
            {
                if ((value != this.Art))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                if ((value != this.Key))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.keyField = value;
                    this.NotifyPropertyChanged("Key");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style = SddFieldStyleEnum.Code, ShortHandExpression = "INSTNR", DeId = "2082", Description = "Datenelement 2082")]
        [Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string InstID
        {
            get
            {
                return this.instIDField;
            }
            set
            {
                if ((value != this.InstID))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get	{ return this._parent; }
            set	{ this._parent = value; }
        }
        
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
		
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        #endregion

        #region Collection

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }

        #endregion

        #region IEditableObject Members

        private RequestedInstitution _clone = null;

        private AktionTyp _action = null;

        public virtual object Clone()
        {
            if (_clone == null)
            {
                return SddHelper.Clone(this);
            }
            else
            {
                return _clone;
            }
        }

        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (RequestedInstitution)this.Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null)
                    _action = (Torderel.Inst.Contract.V1_0.AktionTyp)_action.Clone();
            }
        }

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)this.GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }

        #endregion

        #region IDataModificationManagement Members

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        #endregion

        #region IDeleteableObject Members

        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.RequestedInstitution");
            if (collection != null)
                collection.Remove(this);
        }

        #endregion
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.AktionTyp")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.AktionTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class AktionTyp : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject
    {
        
        private System.Xml.XmlElement anyField;
        
        private AktionArt typField;
        
        private string selektorField;
        
        private IDataObject _parent;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AktionArt Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Selektor
        {
            get
            {
                return this.selektorField;
            }
            set
            {
                if ((value != this.Selektor))
                {
                    this.selektorField = value;
                    this.NotifyPropertyChanged("Selektor");
                }
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get	{ return this._parent; }
            set	{ this._parent = value; }
        }
        
        [XmlIgnore()]
        public virtual AktionArt AccumulativeTyp
        {
            get
            {
                return this.accumulativeTypField;
            }
            set
            {
                this.accumulativeTypField |= value;
            }
        }
        
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
		
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        #endregion

        #region Collection

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }

        #endregion

        #region IEditableObject Members

        private AktionTyp _clone = null;

        private AktionTyp _action = null;

        private AktionArt accumulativeTypField;

        public virtual object Clone()
        {
            if (_clone == null)
            {
                return SddHelper.Clone(this);
            }
            else
            {
                return _clone;
            }
        }

        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (AktionTyp)this.Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null)
                    _action = (AktionTyp)_action.Clone();
            }
        }

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
        }

        #endregion
    }

}
