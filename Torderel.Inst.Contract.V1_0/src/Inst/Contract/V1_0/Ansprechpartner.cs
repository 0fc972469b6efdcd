using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Framework.Dataelements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torderel.Inst.Contract.V1_0
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.AnsprechpartnerVersicherung")]
[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.AnsprechpartnerVersicherung")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AnsprechpartnerVersicherung : Ansprechpartner, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
{
    private string abteilungField;
    
    private string positionField;
    
    private string sparteField;
    
    private string kennzeichenLoeschungVersAspField;
    
    private bool istGeloeschtVersAspField;
    
    private bool istGeloeschtVersAspFieldSpecified;
    
    private System.DateTime timestampVersAspField;
    
    private bool timestampVersAspFieldSpecified;
    
    private int __StateVersAsp__Field;
    
    private bool __StateVersAsp__FieldSpecified;
    
    private AnsprechpartnerVersicherung _clone = null;
    
    private AktionTyp _action = null;
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="BEZ50", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="742", Description="Datenelement 742")]
    [Torderel.Framework.Dataelements.Dataelement(742, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Abteilung
    {
        get
        {
            return this.abteilungField;
        }
        set
        {
            if ((value != this.Abteilung))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.abteilungField = value;
                this.NotifyPropertyChanged("Abteilung");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="BEZEICHNUNG_040", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2738", Description="Datenelement 2738")]
    [Torderel.Framework.Dataelements.Dataelement(2738, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Position
    {
        get
        {
            return this.positionField;
        }
        set
        {
            if ((value != this.Position))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.positionField = value;
                this.NotifyPropertyChanged("Position");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="BEZ50", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="742", Description="Datenelement 742")]
    [Torderel.Framework.Dataelements.Dataelement(742, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Sparte
    {
        get
        {
            return this.sparteField;
        }
        set
        {
            if ((value != this.Sparte))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.sparteField = value;
                this.NotifyPropertyChanged("Sparte");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="LOESCHKZ", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="1433", Description="Datenelement 1433")]
    [Torderel.Framework.Dataelements.Dataelement(1433, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string KennzeichenLoeschungVersAsp
    {
        get
        {
            return this.kennzeichenLoeschungVersAspField;
        }
        set
        {
            if ((value != this.KennzeichenLoeschungVersAsp))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.kennzeichenLoeschungVersAspField = value;
                this.NotifyPropertyChanged("KennzeichenLoeschungVersAsp");
            }
        }
    }
    
    public bool IstGeloeschtVersAsp
    {
        get
        {
            return this.istGeloeschtVersAspField;
        }
        set
        {
            if ((value != this.IstGeloeschtVersAsp))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.istGeloeschtVersAspField = value;
                this.NotifyPropertyChanged("IstGeloeschtVersAsp");
            }
            this.IstGeloeschtVersAspSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IstGeloeschtVersAspSpecified
    {
        get
        {
            return this.istGeloeschtVersAspFieldSpecified;
        }
        set
        {
            this.istGeloeschtVersAspFieldSpecified = value;
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="TIME_S", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="692", Description="Datenelement 692")]
    [Torderel.Framework.Dataelements.Dataelement(692, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.DateTime TimestampVersAsp
    {
        get
        {
            return this.timestampVersAspField;
        }
        set
        {
            if ((value != this.TimestampVersAsp))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.timestampVersAspField = value;
                this.NotifyPropertyChanged("TimestampVersAsp");
            }
            if (((value == System.DateTime.MinValue) 
                        || (value == System.DateTime.MaxValue)))
            {
                this.TimestampVersAspSpecified = false;
            }
            else
            {
                this.TimestampVersAspSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TimestampVersAspSpecified
    {
        get
        {
            return this.timestampVersAspFieldSpecified;
        }
        set
        {
            this.timestampVersAspFieldSpecified = value;
        }
    }
    
    public int __StateVersAsp__
    {
        get
        {
            return this.__StateVersAsp__Field;
        }
        set
        {
            if ((value != this.__StateVersAsp__))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.__StateVersAsp__Field = value;
                this.NotifyPropertyChanged("__StateVersAsp__");
            }
            this.__StateVersAsp__Specified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __StateVersAsp__Specified
    {
        get
        {
            return this.__StateVersAsp__FieldSpecified;
        }
        set
        {
            this.__StateVersAsp__FieldSpecified = value;
        }
    }

    private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get { return base.Parent;}
        set { base.Parent = value;}
    }
    

    public override void NotifyPropertyChanged(string info)
    {
        base.NotifyPropertyChanged(info);
    }
    
    #pragma warning disable 1591
    
    public override System.Collections.IList GetCollection(string key)
    {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }
    
    public override void AddCollection(string key, System.Collections.IList collection)
    {
        if (!this.collectionDictionary.ContainsKey(key))
        {
            this.collectionDictionary.Add(key, collection);
        }
    }
    
    public override object Clone()
    {
        if ((this._clone == null))
        {
            return SddHelper.Clone(this);
        }
        else
        {
            return this._clone;
        }
    }

    #pragma warning restore 1591

    public override void BeginEdit()
    {
        if ((this._clone == null))
        {
            this._clone = ((AnsprechpartnerVersicherung)(this.Clone()));
            this._action = SddHelper.GetAction(this);
            if ((this._action != null))
            {
                this._action = ((AktionTyp)(this._action.Clone()));
            }
        }
    }
    
    public override void EndEdit()
    {
        this._clone = null;
        this._action = null;
    }
    
    public override void CancelEdit()
    {
        if (this._clone == null)
        {
            return;
        }
        SddHelper.Copy(this._clone, this);
        this._clone = null;
        this.ManageObjectState(AktionArt.Aendern, true);
        if ((this._action != null))
        {
            if ((this._action.Typ == AktionArt.Aendern))
            {
                AktionTypCollection collection2 = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                collection2.Add(this._action);
            }
            this._action = null;
        }
    }
    
    public override void ManageObjectState(AktionArt typ, bool undo)
    {
        SddHelper.SetAction(typ, undo, this);
    }
    
    public override void Delete()
    {
        System.Collections.IList coll = this.GetCollection("Torderel.Inst.Contract.V1_0.AnsprechpartnerVersicherung");
        if ((coll != null))
        {
            coll.Remove(this);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(AnsprechpartnerVersicherung))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Ansprechpartner")]
[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Ansprechpartner")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Ansprechpartner : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
{
    private ulong nummerField;
    
    private bool nummerFieldSpecified;
    
    private string anredeField;
    
    private string nachnameField;
    
    private string vornameField;
    
    private string akademischerGradField;
    
    private string adelstitelField;
    
    private string namensvorsatzField;
    
    private string telefonField;
    
    private string eMailField;
    
    private string faxField;
    
    private string adressartField;
    
    private string strasseField;
    
    private string postfachField;
    
    private string postleitzahlField;
    
    private string ortField;
    
    private string nationField;
    
    private string kennzeichenLoeschungField;
    
    private bool istGeloeschtField;
    
    private bool istGeloeschtFieldSpecified;
    
    private System.DateTime timestampField;
    
    private bool timestampFieldSpecified;
    
    private string kennzeichenAnlageField;
    
    private int __State__Field;
    
    private Ansprechpartner _clone = null;
    
    private AktionTyp _action = null;
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ID10", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="1826", Description="Datenelement 1826")]
    [Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public ulong Nummer
    {
        get
        {
            return this.nummerField;
        }
        set
        {
            if ((value != this.Nummer))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.nummerField = value;
                this.NotifyPropertyChanged("Nummer");
            }
            this.NummerSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NummerSpecified
    {
        get
        {
            return this.nummerFieldSpecified;
        }
        set
        {
            this.nummerFieldSpecified = value;
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ANREDE_MANDANTE", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2731", Description="Datenelement 2731")]
    [Torderel.Framework.Dataelements.Dataelement(2731, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Anrede
    {
        get
        {
            return this.anredeField;
        }
        set
        {
            if ((value != this.Anrede))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.anredeField = value;
                this.NotifyPropertyChanged("Anrede");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="NACHNAME_INTERN", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2732", Description="Datenelement 2732")]
    [Torderel.Framework.Dataelements.Dataelement(2732, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Nachname
    {
        get
        {
            return this.nachnameField;
        }
        set
        {
            if ((value != this.Nachname))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.nachnameField = value;
                this.NotifyPropertyChanged("Nachname");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="VORNAME_INTERNA", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2733", Description="Datenelement 2733")]
    [Torderel.Framework.Dataelements.Dataelement(2733, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Vorname
    {
        get
        {
            return this.vornameField;
        }
        set
        {
            if ((value != this.Vorname))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.vornameField = value;
                this.NotifyPropertyChanged("Vorname");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="AKADEMISCHER_GR", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2734", Description="Datenelement 2734")]
    [Torderel.Framework.Dataelements.Dataelement(2734, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string AkademischerGrad
    {
        get
        {
            return this.akademischerGradField;
        }
        set
        {
            if ((value != this.AkademischerGrad))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.akademischerGradField = value;
                this.NotifyPropertyChanged("AkademischerGrad");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ADELSTITEL", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2735", Description="Datenelement 2735")]
    [Torderel.Framework.Dataelements.Dataelement(2735, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Adelstitel
    {
        get
        {
            return this.adelstitelField;
        }
        set
        {
            if ((value != this.Adelstitel))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.adelstitelField = value;
                this.NotifyPropertyChanged("Adelstitel");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="NAMENSVORSATZ", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2736", Description="Datenelement 2736")]
    [Torderel.Framework.Dataelements.Dataelement(2736, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Namensvorsatz
    {
        get
        {
            return this.namensvorsatzField;
        }
        set
        {
            if ((value != this.Namensvorsatz))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.namensvorsatzField = value;
                this.NotifyPropertyChanged("Namensvorsatz");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="RUFNR", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="699", Description="Datenelement 699")]
    [Torderel.Framework.Dataelements.Dataelement(699, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Telefon
    {
        get
        {
            return this.telefonField;
        }
        set
        {
            if ((value != this.Telefon))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.telefonField = value;
                this.NotifyPropertyChanged("Telefon");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("E-Mail")]
    public string EMail
    {
        get
        {
            return this.eMailField;
        }
        set
        {
            if ((value != this.EMail))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.eMailField = value;
                this.NotifyPropertyChanged("EMail");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="RUFNR", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="699", Description="Datenelement 699")]
    [Torderel.Framework.Dataelements.Dataelement(699, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Fax
    {
        get
        {
            return this.faxField;
        }
        set
        {
            if ((value != this.Fax))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.faxField = value;
                this.NotifyPropertyChanged("Fax");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ADRESSAR", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="1390", Description="Datenelement 1390")]
    [Torderel.Framework.Dataelements.Dataelement(1390, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Adressart
    {
        get
        {
            return this.adressartField;
        }
        set
        {
            if ((value != this.Adressart))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.adressartField = value;
                this.NotifyPropertyChanged("Adressart");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="STRASSE_UND_HAU", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2665", Description="Datenelement 2665")]
    [Torderel.Framework.Dataelements.Dataelement(2665, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Strasse
    {
        get
        {
            return this.strasseField;
        }
        set
        {
            if ((value != this.Strasse))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.strasseField = value;
                this.NotifyPropertyChanged("Strasse");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="PF", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="39", Description="Datenelement 39")]
    [Torderel.Framework.Dataelements.Dataelement(39, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Postfach
    {
        get
        {
            return this.postfachField;
        }
        set
        {
            if ((value != this.Postfach))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.postfachField = value;
                this.NotifyPropertyChanged("Postfach");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="POSTLEITZAHL_IN", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2655", Description="Datenelement 2655")]
    [Torderel.Framework.Dataelements.Dataelement(2655, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Postleitzahl
    {
        get
        {
            return this.postleitzahlField;
        }
        set
        {
            if ((value != this.Postleitzahl))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.postleitzahlField = value;
                this.NotifyPropertyChanged("Postleitzahl");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ORTSNAME_INTERN", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2662", Description="Datenelement 2662")]
    [Torderel.Framework.Dataelements.Dataelement(2662, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Ort
    {
        get
        {
            return this.ortField;
        }
        set
        {
            if ((value != this.Ort))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.ortField = value;
                this.NotifyPropertyChanged("Ort");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="NATISO", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2119", Description="Datenelement 2119")]
    [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Nation
    {
        get
        {
            return this.nationField;
        }
        set
        {
            if ((value != this.Nation))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.nationField = value;
                this.NotifyPropertyChanged("Nation");
            }
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="LOESCHKZ", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="1433", Description="Datenelement 1433")]
    [Torderel.Framework.Dataelements.Dataelement(1433, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string KennzeichenLoeschung
    {
        get
        {
            return this.kennzeichenLoeschungField;
        }
        set
        {
            if ((value != this.KennzeichenLoeschung))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.kennzeichenLoeschungField = value;
                this.NotifyPropertyChanged("KennzeichenLoeschung");
            }
        }
    }
    
    public bool IstGeloescht
    {
        get
        {
            return this.istGeloeschtField;
        }
        set
        {
            if ((value != this.IstGeloescht))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.istGeloeschtField = value;
                this.NotifyPropertyChanged("IstGeloescht");
            }
            this.IstGeloeschtSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IstGeloeschtSpecified
    {
        get
        {
            return this.istGeloeschtFieldSpecified;
        }
        set
        {
            this.istGeloeschtFieldSpecified = value;
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="TIME_S", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="692", Description="Datenelement 692")]
    [Torderel.Framework.Dataelements.Dataelement(692, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.DateTime Timestamp
    {
        get
        {
            return this.timestampField;
        }
        set
        {
            if ((value != this.Timestamp))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.timestampField = value;
                this.NotifyPropertyChanged("Timestamp");
            }
            if (((value == System.DateTime.MinValue) 
                        || (value == System.DateTime.MaxValue)))
            {
                this.TimestampSpecified = false;
            }
            else
            {
                this.TimestampSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TimestampSpecified
    {
        get
        {
            return this.timestampFieldSpecified;
        }
        set
        {
            this.timestampFieldSpecified = value;
        }
    }
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="KZHERKU", Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Unknown, DeId="2312", Description="Datenelement 2312")]
    [Torderel.Framework.Dataelements.Dataelement(2312, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string KennzeichenAnlage
    {
        get
        {
            return this.kennzeichenAnlageField;
        }
        set
        {
            if ((value != this.KennzeichenAnlage))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.kennzeichenAnlageField = value;
                this.NotifyPropertyChanged("KennzeichenAnlage");
            }
        }
    }
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int __State__
    {
        get
        {
            return this.__State__Field;
        }
        set
        {
            if ((value != this.__State__))
            {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.__State__Field = value;
                this.NotifyPropertyChanged("__State__");
            }
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get { return this._parent;}
        set { this._parent = value;}
    }
    
    private IDataObject _parent;
    
    private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();
    
    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void NotifyPropertyChanged(string info)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
    
    #pragma warning disable 1591
    
    public virtual System.Collections.IList GetCollection(string key)
    {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }
    
    public virtual void AddCollection(string key, System.Collections.IList collection)
    {
        if (!this.collectionDictionary.ContainsKey(key))
        {
            this.collectionDictionary.Add(key, collection);
        }
    }
    
    public virtual object Clone()
    {
        if ((this._clone == null))
        {
            return SddHelper.Clone(this);
        }
        else
        {
            return this._clone;
        }
    }

    #pragma warning restore 1591

    public virtual void BeginEdit()
    {
        if ((this._clone == null))
        {
            this._clone = ((Ansprechpartner)(this.Clone()));
            this._action = SddHelper.GetAction(this);
            if ((this._action != null))
            {
                this._action = ((AktionTyp)(this._action.Clone()));
            }
        }
    }
    
    public virtual void EndEdit()
    {
        this._clone = null;
        this._action = null;
    }
    
    public virtual void CancelEdit()
    {
        if (this._clone == null)
        {
            return;
        }
        SddHelper.Copy(this._clone, this);
        this._clone = null;
        this.ManageObjectState(AktionArt.Aendern, true);
        if ((this._action != null))
        {
            if ((this._action.Typ == AktionArt.Aendern))
            {
                AktionTypCollection collection2 = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                collection2.Add(this._action);
            }
            this._action = null;
        }
    }
    
    public virtual void ManageObjectState(AktionArt typ, bool undo)
    {
        SddHelper.SetAction(typ, undo, this);
    }
    
    public virtual void Delete()
    {
        System.Collections.IList coll = this.GetCollection("Torderel.Inst.Contract.V1_0.Ansprechpartner");
        if ((coll != null))
        {
            coll.Remove(this);
        }
    }
}

}
