using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.Collections.Generic;
using System.ComponentModel;

namespace Torderel.Inst.Contract.V1_0
{
  [System.Serializable]
  [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.Kommunikation", Namespace="http://xml.torderel.de/inst/v01")]
  [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Kommunikation")]
  public class Kommunikation : System.ComponentModel.INotifyPropertyChanged, IDataObject, System.ICloneable, IEditableObject, IDeleteableObject
  {
    private byte mediumProField;
    private bool mediumProFieldSpecified;

    private string nummerAdresseField;

    private string notizField;

    private byte kennzeichenHauptTelefonField;
    private bool kennzeichenHauptTelefonFieldSpecified;

    private byte kennzeichenHauptFaxField;
    private bool kennzeichenHauptFaxFieldSpecified;

    private byte kennzeichenHauptEMailField;
    private bool kennzeichenHauptEMailFieldSpecified;

    private string normierteNummerField;

    private string kennzeichenAnlageField;

    private byte kennzeichenPflegeField;
    private bool kennzeichenPflegeFieldSpecified;

    private byte kennzeichenStandardField;
    private bool kennzeichenStandardFieldSpecified;

    private System.DateTime timestampField;
    private bool timestampFieldSpecified;

    private ushort reihenfolgeField;

    private int __State__Field;

    private IDataObject _parent;

    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    private Torderel.Inst.Contract.V1_0.Kommunikation _clone;

    private AktionTyp _action;

    [Torderel.Framework.Dataelements.DataelementAttribute(2679, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KOMMUNIKATIONSM", DeId="2679", Description="Datenelement 2679")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte MediumPro 
    {
      get { return this.mediumProField; }
      set { 
        if (value != this.MediumPro) { ManageObjectState(AktionArt.Aendern, false); this.mediumProField = value; NotifyPropertyChanged("MediumPro"); }
        this.MediumProSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MediumProSpecified 
    {
      get { return this.mediumProFieldSpecified; }
      set { this.mediumProFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(699, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="RUFNR", DeId="699", Description="Datenelement 699")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string NummerAdresse 
    {
      get { return this.nummerAdresseField; }
      set { if (value != this.NummerAdresse) { ManageObjectState(AktionArt.Aendern, false); this.nummerAdresseField = value; NotifyPropertyChanged("NummerAdresse"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(476, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEM40", DeId="476", Description="Datenelement 476")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Notiz 
    {
      get { return this.notizField; }
      set { if (value != this.Notiz) { ManageObjectState(AktionArt.Aendern, false); this.notizField = value; NotifyPropertyChanged("Notiz"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenHauptTelefon 
    {
      get { return this.kennzeichenHauptTelefonField; }
      set { 
        if (value != this.KennzeichenHauptTelefon) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenHauptTelefonField = value; NotifyPropertyChanged("KennzeichenHauptTelefon"); }
        this.KennzeichenHauptTelefonSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenHauptTelefonSpecified 
    {
      get { return this.kennzeichenHauptTelefonFieldSpecified; }
      set { this.kennzeichenHauptTelefonFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenHauptFax 
    {
      get { return this.kennzeichenHauptFaxField; }
      set { 
        if (value != this.KennzeichenHauptFax) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenHauptFaxField = value; NotifyPropertyChanged("KennzeichenHauptFax"); }
        this.KennzeichenHauptFaxSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenHauptFaxSpecified 
    {
      get { return this.kennzeichenHauptFaxFieldSpecified; }
      set { this.kennzeichenHauptFaxFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenHauptEMail 
    {
      get { return this.kennzeichenHauptEMailField; }
      set { 
        if (value != this.KennzeichenHauptEMail) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenHauptEMailField = value; NotifyPropertyChanged("KennzeichenHauptEMail"); }
        this.KennzeichenHauptEMailSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenHauptEMailSpecified 
    {
      get { return this.kennzeichenHauptEMailFieldSpecified; }
      set { this.kennzeichenHauptEMailFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(11, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="TELNR", DeId="11", Description="Datenelement 11")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string NormierteNummer 
    {
      get { return this.normierteNummerField; }
      set { if (value != this.NormierteNummer) { ManageObjectState(AktionArt.Aendern, false); this.normierteNummerField = value; NotifyPropertyChanged("NormierteNummer"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(2312, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZHERKU", DeId="2312", Description="Datenelement 2312")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string KennzeichenAnlage 
    {
      get { return this.kennzeichenAnlageField; }
      set { if (value != this.KennzeichenAnlage) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenAnlageField = value; NotifyPropertyChanged("KennzeichenAnlage"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenPflege 
    {
      get { return this.kennzeichenPflegeField; }
      set { 
        if (value != this.KennzeichenPflege) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenPflegeField = value; NotifyPropertyChanged("KennzeichenPflege"); }
        this.KennzeichenPflegeSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenPflegeSpecified 
    {
      get { return this.kennzeichenPflegeFieldSpecified; }
      set { this.kennzeichenPflegeFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KENNZEICHEN_BOO", DeId="2690", Description="Datenelement 2690")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenStandard 
    {
      get { return this.kennzeichenStandardField; }
      set { 
        if (value != this.KennzeichenStandard) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenStandardField = value; NotifyPropertyChanged("KennzeichenStandard"); }
        this.KennzeichenStandardSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenStandardSpecified 
    {
      get { return this.kennzeichenStandardFieldSpecified; }
      set { this.kennzeichenStandardFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.DateTime Timestamp 
    {
      get { return this.timestampField; }
      set { 
        if (value != this.Timestamp) { ManageObjectState(AktionArt.Aendern, false); this.timestampField = value; NotifyPropertyChanged("Timestamp"); }
        
        if (value == System.DateTime.MinValue || value == System.DateTime.MaxValue)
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
      get { return this.timestampFieldSpecified; }
      set { this.timestampFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(935, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ManyToOne, ShortHandExpression="ID4", DeId="935", Description="Datenelement 935")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort Reihenfolge 
    {
      get { return this.reihenfolgeField; }
      set { if (value != this.Reihenfolge) { ManageObjectState(AktionArt.Aendern, false); this.reihenfolgeField = value; NotifyPropertyChanged("Reihenfolge"); } }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int __State__ 
    {
      get { return this.__State__Field; }
      set { if (value != this.__State__) { ManageObjectState(AktionArt.Aendern, false); this.__State__Field = value; NotifyPropertyChanged("__State__"); } }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.BrowsableAttribute(false)]
    public virtual IDataObject Parent 
    {
      get { return _parent; }
      set { _parent = value; }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public virtual void NotifyPropertyChanged(string info)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(info));
      }
    }

    public virtual System.Collections.IList GetCollection(string key)
    {
      return SddHelper.GetCollection(this, collectionDictionary, key);
    }

    public virtual void AddCollection(string key, System.Collections.IList collection)
    {
      if (!collectionDictionary.ContainsKey(key))
      {
        collectionDictionary.Add(key, collection);
      }
    }

    public virtual object Clone()
    {
      if (_clone == null)
      {
        return SddHelper.Clone(this);
      }
      return _clone;
    }

    public virtual void BeginEdit()
    {
      if (_clone != null)
      {
        return;
      }

      _clone = (Torderel.Inst.Contract.V1_0.Kommunikation)this.Clone();
      _action =  SddHelper.GetAction(this);
      if (_action != null)
      {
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
      ManageObjectState(AktionArt.Aendern, true);
      if (_action != null)
      {
        if (_action.Typ == AktionArt.Aendern)
        {
          ((AktionTypCollection)this.GetCollection(typeof(AktionTyp).ToString())).Add(_action);
        }
        _action = null;
      }
    }

    public virtual void ManageObjectState(AktionArt typ, bool undo)
    {
      SddHelper.SetAction(typ, undo, this);
    }

    public virtual void Delete()
    {
      System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Kommunikation");
      if (list != null)
      {
        list.Remove(this);
      }
    }
  }
}
