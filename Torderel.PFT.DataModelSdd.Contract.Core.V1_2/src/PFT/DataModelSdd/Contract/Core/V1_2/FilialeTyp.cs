namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{


  /// <remarks/>
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", 
    TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FilialeTyp")]
  [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
  [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.FilialeTyp")]
  [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
  public class FilialeTyp: Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
  {
    
    private System.Guid idField;
    
    private ulong nummerField;
    
    private string landField;

    System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public bool IDSpecified
    {
      get { return ID != System.Guid.Empty; }
      set { }
    }
    
    /// <remarks/>
    [Torderel.Framework.Dataelements.DataelementAttribute(2358, @"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.obligatory, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Guid ID {
      get {
        return this.idField;
      }
      set {
        if ( value != this.ID )
        {
          ManageObjectState( AktionArt.Aendern, false );
          this.idField = value;
          NotifyPropertyChanged("ID");
        }
        this.IDSpecified = true;
      }
    }

    /// <remarks/>
    [Torderel.Framework.Dataelements.DataelementAttribute(1826, @"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.obligatory, ShortHandExpression = "ID10", DeId = "1826", Description = "Datenelement 1826")]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public ulong Nummer {
      get {
        return this.nummerField;
      }
      set {
        if ( value != this.Nummer )
        {
          ManageObjectState( AktionArt.Aendern, false );
          this.nummerField = value;
          NotifyPropertyChanged("Nummer");
        }
      }
    }

    /// <remarks/>
    [Torderel.Framework.Dataelements.DataelementAttribute(2119, @"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.obligatory, ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119")]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Land {
      get {
        return this.landField;
      }
      set {
        if ( value != this.Land )
        {
          ManageObjectState( AktionArt.Aendern, false );
          this.landField = value;
          NotifyPropertyChanged("Land");
        }
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent { get; set; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    public virtual System.Collections.IList GetCollection(string key)
    {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }

    public virtual void AddCollection(string key, System.Collections.IList collection)
    {
        if (!this.collectionDictionary.ContainsKey(key))
            this.collectionDictionary.Add(key, collection);
    }

    public virtual void NotifyPropertyChanged( string info )
    {
      if( this.PropertyChanged != null )
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs( info ) );
      }
    }

    public virtual object Clone()
    {
      return SddHelper.Clone(this);
    }
    public virtual void BeginEdit()
    {
      if( _clone == null )
      {
        _clone = (FilialeTyp)this.Clone();
      }
    }

    public virtual void EndEdit()
    {
      _clone = null;
    }

    public virtual void CancelEdit()
    {
      SddHelper.Copy(_clone, this);
      
      _clone = null;
      ManageObjectState( AktionArt.Aendern, true );
    }
    
    /// <summary>
    /// Der Objektstatus des DataObjects wird in der SDD entsprechend verwaltet.
    /// </summary>
    /// <param name="typ">Typ oder Art der durchgeführten Aktion auf einem Objekt.</param>
    /// <param name="undo">Gibt an, ob die Aktion rückgängig gemacht werden soll oder nicht.</param>
    public virtual void ManageObjectState( AktionArt typ, bool undo )
    {
      SddHelper.SetAction( typ, undo, this);
    }
    
    public virtual void Delete()
    {
      System.Collections.IList collection = 
        GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FilialeTyp");
      if (null != collection)
      {
        collection.Remove(this);
      }
    }

    private FilialeTyp _clone;
  }
}
