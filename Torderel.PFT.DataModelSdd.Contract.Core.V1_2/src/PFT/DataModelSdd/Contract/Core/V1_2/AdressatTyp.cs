namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {

/// <summary>
/// Abstract addressee that adds tax office relations and insurances to the base. It overrides the
/// edit members with its own snapshot field typed as AdressatTyp, so the base class snapshot stays
/// unused for these objects.
/// </summary>
[System.Serializable(), 
System.Xml.Serialization.XmlInclude(typeof(UnternehmenTyp)), 
System.Xml.Serialization.XmlInclude(typeof(PersonTyp)), 
System.CodeDom.Compiler.GeneratedCode("XsdGenerator", "1.1.0.1"), 
System.ComponentModel.DesignerCategory("code"), 
System.Xml.Serialization.XmlType(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdressatTyp"), 
System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider)), 
Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.AdressatTyp"), 
System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
public abstract class AdressatTyp : BasisAdressatTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
    
    private FinanzamtsbeziehungTypCollection finanzamtsbeziehungenField;
    
    private VersicherungsTypCollection versicherungenField;
    
    /// <summary>
    /// Hides the base snapshot; BeginEdit, Clone and CancelEdit here read and write only this
    /// field.
    /// </summary>
    private AdressatTyp _clone;
    
    /// <summary>
    /// Separate from the base dictionary, so collections registered through the base implementation
    /// are not found by this override.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.String, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<System.String, System.Collections.IList>();
    
    protected AdressatTyp() {
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("Finanzamtsbeziehung", IsNullable=false)]
    public FinanzamtsbeziehungTypCollection Finanzamtsbeziehungen {
        get {
            return this.finanzamtsbeziehungenField;
        }
        set {
            // As in the base: null is stored without a change mark, and any non-null list is
            // marked changed and parented to this object.
            this.finanzamtsbeziehungenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Versicherung", IsNullable=false)]
    public VersicherungsTypCollection Versicherungen {
        get {
            return this.versicherungenField;
        }
        set {
            this.versicherungenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get {
            return base.Parent;
        }
        set {
            base.Parent = value;
        }
    }
    
    public override System.Collections.IList GetCollection(string key) {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }
    
    public override void AddCollection(string key, System.Collections.IList collection) {
        if ((this.collectionDictionary.ContainsKey(key) == false)) {
            this.collectionDictionary.Add(key, collection);
        }
    }
    
    /// <summary>
    /// Passes through to the base so the single PropertyChanged event declared there is raised.
    /// </summary>
    public override void NotifyPropertyChanged(string info) {
        base.NotifyPropertyChanged(info);
    }
    
    public override object Clone() {
        return SddHelper.Clone(this);
    }
    
    public override void BeginEdit() {
        if ((this._clone == null)) {
            this._clone = ((AdressatTyp)(this.Clone()));
        }
    }
    
    public override void EndEdit() {
        this._clone = null;
    }
    
    public override void CancelEdit() {
        SddHelper.Copy(this._clone, this);
        this._clone = null;
        this.ManageObjectState(AktionArt.Aendern, true);
    }
    
    public override void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }
    
    public override void Delete() {
        // Looks up by this type's full name, so the object is removed only from a collection
        // registered under that name.
        System.Collections.IList list = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdressatTyp");
        if ((list != null)) {
            list.Remove(this);
        }
    }
}
}
