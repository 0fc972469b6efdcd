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
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.Adresse", Namespace="http://xml.torderel.de/inst/v01")]
  [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Adresse")]
  public class Adresse : System.ComponentModel.INotifyPropertyChanged, IDataObject, System.ICloneable, IEditableObject, IDeleteableObject
  {
    private string landField;

    private string strasseField;

    private string pLZField;

    private string ortField;

    private string postfachField;

    private byte kennzeichenKorrespondenzField;
    private bool kennzeichenKorrespondenzFieldSpecified;

    private string artField;

    private string kennzeichenAnlageField;

    private byte kennzeichenPflegeField;
    private bool kennzeichenPflegeFieldSpecified;

    private System.DateTime timestampField;
    private bool timestampFieldSpecified;

    private ushort reihenfolgeField;

    private int __State__Field;

    private IDataObject _parent;

    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    private Adresse _clone;

    private AktionTyp _action;

    [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Land 
    {
      get { return this.landField; }
      set { if (value != this.Land) { ManageObjectState(AktionArt.Aendern, false); this.landField = value; NotifyPropertyChanged("Land"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(2665, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="STRASSE_UND_HAU", DeId="2665", Description="Datenelement 2665")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Strasse 
    {
      get { return this.strasseField; }
      set { if (value != this.Strasse) { ManageObjectState(AktionArt.Aendern, false); this.strasseField = value; NotifyPropertyChanged("Strasse"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(2655, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="POSTLEITZAHL_IN", DeId="2655", Description="Datenelement 2655")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string PLZ 
    {
      get { return this.pLZField; }
      set { if (value != this.PLZ) { ManageObjectState(AktionArt.Aendern, false); this.pLZField = value; NotifyPropertyChanged("PLZ"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(2662, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="ORTSNAME_INTERN", DeId="2662", Description="Datenelement 2662")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Ort 
    {
      get { return this.ortField; }
      set { if (value != this.Ort) { ManageObjectState(AktionArt.Aendern, false); this.ortField = value; NotifyPropertyChanged("Ort"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(39, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="PF", DeId="39", Description="Datenelement 39")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Postfach 
    {
      get { return this.postfachField; }
      set { if (value != this.Postfach) { ManageObjectState(AktionArt.Aendern, false); this.postfachField = value; NotifyPropertyChanged("Postfach"); } }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte KennzeichenKorrespondenz 
    {
      get { return this.kennzeichenKorrespondenzField; }
      set { 
        if (value != this.KennzeichenKorrespondenz) { ManageObjectState(AktionArt.Aendern, false); this.kennzeichenKorrespondenzField = value; NotifyPropertyChanged("KennzeichenKorrespondenz"); }
        this.KennzeichenKorrespondenzSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KennzeichenKorrespondenzSpecified 
    {
      get { return this.kennzeichenKorrespondenzFieldSpecified; }
      set { this.kennzeichenKorrespondenzFieldSpecified = value; }
    }

    [Torderel.Framework.Dataelements.DataelementAttribute(1390, "Torderel.Inst.Contract.V1_0")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="ADRESSAR", DeId="1390", Description="Datenelement 1390")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Art 
    {
      get { return this.artField; }
      set { if (value != this.Art) { ManageObjectState(AktionArt.Aendern, false); this.artField = value; NotifyPropertyChanged("Art"); } }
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

      _clone = (Torderel.Inst.Contract.V1_0.Adresse)this.Clone();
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
      System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Adresse");
      if (list != null)
      {
        list.Remove(this);
      }
    }
  }
}
