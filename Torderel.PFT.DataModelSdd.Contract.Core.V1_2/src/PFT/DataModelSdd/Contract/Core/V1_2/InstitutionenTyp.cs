namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{


  /// <remarks/>
  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", 
    TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionenTyp")]
  [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
  [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.InstitutionenTyp")]
  [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
  public class InstitutionenTyp: Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
  {
    
    private FinanzamtTypCollection finanzaemterField;
    
    private BankTypCollection bankenField;
    
    private FilialeTypCollection filialenField;
    
    private GemeindeTypCollection gemeindenField;
    
    private SchadensversicherungsTypCollection schadensversicherungenField;

    System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Finanzamt", IsNullable=false)]
    public FinanzamtTypCollection Finanzaemter {
      get {
        return this.finanzaemterField;
      }
      set {
        this.finanzaemterField = value;
        if (value != null)
        {
          ManageObjectState( AktionArt.Aendern, false );
          value.Parent = this;
        }
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Bank", IsNullable=false)]
    public BankTypCollection Banken {
      get {
        return this.bankenField;
      }
      set {
        this.bankenField = value;
        if (value != null)
        {
          ManageObjectState( AktionArt.Aendern, false );
          value.Parent = this;
        }
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Filiale", IsNullable=false)]
    public FilialeTypCollection Filialen {
      get {
        return this.filialenField;
      }
      set {
        this.filialenField = value;
        if (value != null)
        {
          ManageObjectState( AktionArt.Aendern, false );
          value.Parent = this;
        }
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Gemeinde", IsNullable=false)]
    public GemeindeTypCollection Gemeinden {
      get {
        return this.gemeindenField;
      }
      set {
        this.gemeindenField = value;
        if (value != null)
        {
          ManageObjectState( AktionArt.Aendern, false );
          value.Parent = this;
        }
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Schadensversicherung", IsNullable=false)]
    public SchadensversicherungsTypCollection Schadensversicherungen {
      get {
        return this.schadensversicherungenField;
      }
      set {
        this.schadensversicherungenField = value;
        if (value != null)
        {
          ManageObjectState( AktionArt.Aendern, false );
          value.Parent = this;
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
        _clone = (InstitutionenTyp)this.Clone();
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
        GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionenTyp");
      if (null != collection)
      {
        collection.Remove(this);
      }
    }

    private InstitutionenTyp _clone;
  }
}
