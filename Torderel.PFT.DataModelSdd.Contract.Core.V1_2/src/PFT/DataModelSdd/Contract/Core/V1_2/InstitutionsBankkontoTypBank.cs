namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{


  /// <remarks/>
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", AnonymousType=true, 
    TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionsBankkontoTypBank")]
  [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
  [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.InstitutionsBankkontoTypBank")]
  [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
  public class InstitutionsBankkontoTypBank: Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged
  {
    
    private System.Guid idField;
    
    private System.Guid filialeIDField;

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
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsBankDefined
    {
      get {
        return ID != System.Guid.Empty;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public bool FilialeIDSpecified
    {
      get { return FilialeID != System.Guid.Empty; }
      set { }
    }
    
    /// <remarks/>
    [Torderel.Framework.Dataelements.DataelementAttribute(2358, @"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.optional, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Guid FilialeID {
      get {
        return this.filialeIDField;
      }
      set {
        if ( value != this.FilialeID )
        {
          ManageObjectState( AktionArt.Aendern, false );
          this.filialeIDField = value;
          NotifyPropertyChanged("FilialeID");
        }
        this.FilialeIDSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent { get; set; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public BankTyp GetBankByID()
    {
      if ( ID == System.Guid.Empty )
        return null;

      if ( Parent == null )
        return null;
      
      return ((BankTypCollection)Parent.GetCollection( "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankTyp" )).GetByID( ID );
    }
    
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
    
    /// <summary>
    /// Der Objektstatus des DataObjects wird in der SDD entsprechend verwaltet.
    /// </summary>
    /// <param name="typ">Typ oder Art der durchgeführten Aktion auf einem Objekt.</param>
    /// <param name="undo">Gibt an, ob die Aktion rückgängig gemacht werden soll oder nicht.</param>
    public virtual void ManageObjectState( AktionArt typ, bool undo )
    {
      SddHelper.SetAction( typ, undo, this);
    }
    
  }
}
