namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {

/// <summary>
/// Concrete company addressee, adding legal form, company name and purpose, plus child objects for
/// additional names, operational data and history. As the most derived type it keeps its own
/// snapshot and collection cache, and edit calls dispatch here.
/// </summary>
[System.Serializable(), 
System.CodeDom.Compiler.GeneratedCode("XsdGenerator", "1.1.0.1"), 
System.ComponentModel.DesignerCategory("code"), 
System.Xml.Serialization.XmlType(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp"), 
System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider)), 
Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTyp"), 
System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
public class UnternehmenTyp : AdressatTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
    
    private string unternehmensformField;
    
    private string unternehmensbezeichnungField;
    
    private string unternehmensgegenstandField;
    
    private UnternehmenTypZusaetzlicheBezeichnungen zusaetzlicheBezeichnungenField;
    
    private UnternehmenTypBetrieblicheDaten betrieblicheDatenField;
    
    private HistorieUnternehmen historieField;
    
    /// <summary>
    /// The snapshot in effect for company objects; the AdressatTyp and BasisAdressatTyp snapshot
    /// fields stay null.
    /// </summary>
    private UnternehmenTyp _clone;
    
    /// <summary>
    /// Own key cache; GetCollection and Delete on a company look only here, through SddHelper.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.String, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<System.String, System.Collections.IList>();
    
    public UnternehmenTyp() {
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Textbox, ShortHandExpression="IDMA6", DeId="2107", Description="Datenelement 2107")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2107, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Unternehmensform {
        get {
            return this.unternehmensformField;
        }
        set {
            if ((value != this.Unternehmensform)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.unternehmensformField = value;
                this.NotifyPropertyChanged("Unternehmensform");
            }
        }
    }
    
    /// <summary>
    /// Has no XmlElement attribute, unlike its neighbours, so XmlSerializer uses the default
    /// mapping and a null value is left out instead of being written as a nil element.
    /// </summary>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Textarea, ShortHandExpression="FA_IN", DeId="2333", Description="Datenelement 2333")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2333, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Unternehmensbezeichnung {
        get {
            return this.unternehmensbezeichnungField;
        }
        set {
            if ((value != this.Unternehmensbezeichnung)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.unternehmensbezeichnungField = value;
                this.NotifyPropertyChanged("Unternehmensbezeichnung");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Textbox, ShortHandExpression="UNTG_IN", DeId="2374", Description="Datenelement 2374")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2374, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Unternehmensgegenstand {
        get {
            return this.unternehmensgegenstandField;
        }
        set {
            if ((value != this.Unternehmensgegenstand)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.unternehmensgegenstandField = value;
                this.NotifyPropertyChanged("Unternehmensgegenstand");
            }
        }
    }
    
    public UnternehmenTypZusaetzlicheBezeichnungen ZusaetzlicheBezeichnungen {
        get {
            return this.zusaetzlicheBezeichnungenField;
        }
        set {
            // Child objects follow the collection rule: assigning null detaches without a change
            // mark, while a non-null child is marked changed and gets this company as Parent.
            this.zusaetzlicheBezeichnungenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    public UnternehmenTypBetrieblicheDaten BetrieblicheDaten {
        get {
            return this.betrieblicheDatenField;
        }
        set {
            this.betrieblicheDatenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    public HistorieUnternehmen Historie {
        get {
            return this.historieField;
        }
        set {
            this.historieField = value;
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
    
    public override void NotifyPropertyChanged(string info) {
        base.NotifyPropertyChanged(info);
    }
    
    /// <summary>
    /// Always returns an independent copy; BeginEdit called again keeps the existing snapshot.
    /// </summary>
    public override object Clone() {
        return SddHelper.Clone(this);
    }
    
    public override void BeginEdit() {
        if ((this._clone == null)) {
            this._clone = ((UnternehmenTyp)(this.Clone()));
        }
    }
    
    public override void EndEdit() {
        this._clone = null;
    }
    
    /// <summary>
    /// Restores from the snapshot before clearing it; reversing these steps would leave nothing to
    /// copy from. The undo mark comes last, after the values are back.
    /// </summary>
    public override void CancelEdit() {
        SddHelper.Copy(this._clone, this);
        this._clone = null;
        this.ManageObjectState(AktionArt.Aendern, true);
    }
    
    public override void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }
    
    public override void Delete() {
        // Key is this type's full name, so a company is not removed from a collection registered
        // under a base type name.
        System.Collections.IList list = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp");
        if ((list != null)) {
            list.Remove(this);
        }
    }
}
}
