namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {

/// <summary>
/// Abstract base for addressees: every settable value goes through ManageObjectState before the
/// field changes and raises PropertyChanged after, so change tracking and binding stay in step.
/// Each concrete type must be listed in XmlInclude or XmlSerializer cannot write or read it through
/// a base-typed reference.
/// </summary>
[System.Serializable(), 
System.Xml.Serialization.XmlInclude(typeof(AdressatTyp)), 
System.Xml.Serialization.XmlInclude(typeof(UnternehmenTyp)), 
System.Xml.Serialization.XmlInclude(typeof(PersonTyp)), 
System.Xml.Serialization.XmlInclude(typeof(KontaktTyp)), 
System.CodeDom.Compiler.GeneratedCode("XsdGenerator", "1.1.0.1"), 
System.ComponentModel.DesignerCategory("code"), 
System.Xml.Serialization.XmlType(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BasisAdressatTyp"), 
System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider)), 
Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BasisAdressatTyp"), 
System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
public abstract class BasisAdressatTyp : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
    
    private string kurznameField;
    
    private string aliasnameField;
    
    private byte typField;
    
    private byte[] logoField;
    
    private string anredeField;
    
    private string briefanredeField;
    
    private string grussformelField;
    
    private string notizField;
    
    private System.Nullable<System.DateTime> datumVonField;
    
    private bool datumVonFieldSpecified;
    
    private System.Nullable<System.DateTime> datumBisField;
    
    private bool datumBisFieldSpecified;
    
    private string nationalesRechtField;
    
    private AnschriftTypCollection anschriftenField;
    
    private KommunikationsVerbindungTypCollection kommunikationsverbindungenField;
    
    private BankverbindungsTypCollection bankverbindungenField;
    
    private System.Guid idField;
    
    private byte statusField;
    
    private byte istEhekontaktField;
    
    private System.DateTime aenderungsTimestampField;
    
    private bool aenderungsTimestampFieldSpecified;
    
    private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
    
    /// <summary>
    /// Snapshot taken by BeginEdit; while it is non-null an edit is open.
    /// </summary>
    private BasisAdressatTyp _clone;
    
    /// <summary>
    /// Per-instance cache of collections keyed by name; subclasses keep their own dictionary, so
    /// entries added here are not seen by a subclass's GetCollection.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.String, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<System.String, System.Collections.IList>();
    
    public BasisAdressatTyp() {
        // A new object starts with Status 1 and IstEhekontakt 0; the setters compare against
        // these, so assigning the same values later records no change.
        this.statusField = 1;
        this.istEhekontaktField = 0;
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Textbox, ShortHandExpression="MDTKURZB", DeId="1044", Description="Datenelement 1044")]
    [Torderel.Framework.Dataelements.DataelementAttribute(1044, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Kurzname {
        get {
            return this.kurznameField;
        }
        set {
            // The setter only marks the object changed and notifies when the value differs; string
            // comparison is by value, so assigning an equal string does nothing.
            if ((value != this.Kurzname)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.kurznameField = value;
                this.NotifyPropertyChanged("Kurzname");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Aliasname {
        get {
            return this.aliasnameField;
        }
        set {
            if ((value != this.Aliasname)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.aliasnameField = value;
                this.NotifyPropertyChanged("Aliasname");
            }
        }
    }
    
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Hidden, ShortHandExpression="ADRTYPSDD", DeId="2709", Description="Datenelement 2709")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2709, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte Typ {
        get {
            return this.typField;
        }
        set {
            if ((value != this.Typ)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.typField = value;
                this.NotifyPropertyChanged("Typ");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="LOGO", DeId="2708", Description="Datenelement 2708")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2708, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte[] Logo {
        get {
            return this.logoField;
        }
        set {
            // Arrays compare by reference here, so assigning a different array with the same bytes
            // still counts as a change, and changing bytes inside the current array is not
            // noticed.
            if ((value != this.Logo)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.logoField = value;
                this.NotifyPropertyChanged("Logo");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="ANREDEC", DeId="1759", Description="Datenelement 1759")]
    [Torderel.Framework.Dataelements.DataelementAttribute(1759, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Anrede {
        get {
            return this.anredeField;
        }
        set {
            if ((value != this.Anrede)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.anredeField = value;
                this.NotifyPropertyChanged("Anrede");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="ANRELANG", DeId="910", Description="Datenelement 910")]
    [Torderel.Framework.Dataelements.DataelementAttribute(910, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Briefanrede {
        get {
            return this.briefanredeField;
        }
        set {
            if ((value != this.Briefanrede)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.briefanredeField = value;
                this.NotifyPropertyChanged("Briefanrede");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="GRUSS", DeId="911", Description="Datenelement 911")]
    [Torderel.Framework.Dataelements.DataelementAttribute(911, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Grussformel {
        get {
            return this.grussformelField;
        }
        set {
            if ((value != this.Grussformel)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.grussformelField = value;
                this.NotifyPropertyChanged("Grussformel");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="BESBEL", DeId="882", Description="Datenelement 882")]
    [Torderel.Framework.Dataelements.DataelementAttribute(882, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Notiz {
        get {
            return this.notizField;
        }
        set {
            if ((value != this.Notiz)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.notizField = value;
                this.NotifyPropertyChanged("Notiz");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
    [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.Nullable<System.DateTime> DatumVon {
        get {
            return this.datumVonField;
        }
        set {
            // Nullable comparison: null to null is no change, null to a date is a change.
            if ((value != this.DatumVon)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.datumVonField = value;
                this.NotifyPropertyChanged("DatumVon");
            }
            // Specified is set on every assignment, even an unchanged or null value, so once the
            // setter has run the element is written to XML.
            this.DatumVonSpecified = true;
        }
    }
    
    /// <summary>
    /// Specified-pattern flag: XmlSerializer writes DatumVon only while this is true and sets it
    /// when reading the element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumVonSpecified {
        get {
            return this.datumVonFieldSpecified;
        }
        set {
            this.datumVonFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
    [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.Nullable<System.DateTime> DatumBis {
        get {
            return this.datumBisField;
        }
        set {
            if ((value != this.DatumBis)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.datumBisField = value;
                this.NotifyPropertyChanged("DatumBis");
            }
            // Same rule as DatumVon: any assignment marks the element for output.
            this.DatumBisSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DatumBisSpecified {
        get {
            return this.datumBisFieldSpecified;
        }
        set {
            this.datumBisFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="NAT_RECHT", DeId="2788", Description="Datenelement 2788")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2788, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string NationalesRecht {
        get {
            return this.nationalesRechtField;
        }
        set {
            if ((value != this.NationalesRecht)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.nationalesRechtField = value;
                this.NotifyPropertyChanged("NationalesRecht");
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Anschrift", IsNullable=false)]
    public AnschriftTypCollection Anschriften {
        get {
            return this.anschriftenField;
        }
        set {
            // Collections are stored before the null check, so null clears the list without
            // marking the object changed; a non-null list is marked changed even if it is the same
            // instance, and takes this object as its Parent.
            this.anschriftenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Kommunikationsverbindung", IsNullable=false)]
    public KommunikationsVerbindungTypCollection Kommunikationsverbindungen {
        get {
            return this.kommunikationsverbindungenField;
        }
        set {
            this.kommunikationsverbindungenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Bankverbindung", IsNullable=false)]
    public BankverbindungsTypCollection Bankverbindungen {
        get {
            return this.bankverbindungenField;
        }
        set {
            this.bankverbindungenField = value;
            if ((value != null)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IDSpecified {
        get {
            return (this.ID != System.Guid.Empty);
        }
        set {
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Hidden, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    public System.Guid ID {
        get {
            return this.idField;
        }
        set {
            if ((value != this.ID)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.idField = value;
                this.NotifyPropertyChanged("ID");
            }
            // Has no effect because the setter is empty; whether ID is written still depends only
            // on it being non-empty.
            this.IDSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Hidden, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2024, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte Status {
        get {
            return this.statusField;
        }
        set {
            if ((value != this.Status)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.statusField = value;
                this.NotifyPropertyChanged("Status");
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Hidden, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte IstEhekontakt {
        get {
            return this.istEhekontaktField;
        }
        set {
            if ((value != this.IstEhekontakt)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.istEhekontaktField = value;
                this.NotifyPropertyChanged("IstEhekontakt");
            }
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Text, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
    [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.DateTime AenderungsTimestamp {
        get {
            return this.aenderungsTimestampField;
        }
        set {
            if ((value != this.AenderungsTimestamp)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.aenderungsTimestampField = value;
                this.NotifyPropertyChanged("AenderungsTimestamp");
            }
            // Unlike ID, this flag is stored, so even a default DateTime is written once it has
            // been assigned.
            this.AenderungsTimestampSpecified = true;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AenderungsTimestampSpecified {
        get {
            return this.aenderungsTimestampFieldSpecified;
        }
        set {
            this.aenderungsTimestampFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get {
            return this._parent;
        }
        set {
            this._parent = value;
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Resolution of the key is left to SddHelper, which receives this object and its cache.
    /// </summary>
    public virtual System.Collections.IList GetCollection(string key) {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }
    
    /// <summary>
    /// The first collection registered under a key wins; later ones with the same key are ignored
    /// without an error.
    /// </summary>
    public virtual void AddCollection(string key, System.Collections.IList collection) {
        if ((this.collectionDictionary.ContainsKey(key) == false)) {
            this.collectionDictionary.Add(key, collection);
        }
    }
    
    public virtual void NotifyPropertyChanged(string info) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }
    }
    
    /// <summary>
    /// Always returns a new copy, also during an edit.
    /// </summary>
    public virtual object Clone() {
        return SddHelper.Clone(this);
    }
    
    /// <summary>
    /// Calling BeginEdit again while an edit is open keeps the first snapshot, so CancelEdit goes
    /// back to the state at the first call.
    /// </summary>
    public virtual void BeginEdit() {
        if ((this._clone == null)) {
            this._clone = ((BasisAdressatTyp)(this.Clone()));
        }
    }
    
    /// <summary>
    /// Commits by dropping the snapshot; the changed values stay as they are.
    /// </summary>
    public virtual void EndEdit() {
        this._clone = null;
    }
    
    /// <summary>
    /// Copies the snapshot back, then records an undo of the change. There is no check for null, so
    /// the outcome without an open edit depends on how SddHelper.Copy handles a null source.
    /// </summary>
    public virtual void CancelEdit() {
        SddHelper.Copy(this._clone, this);
        this._clone = null;
        this.ManageObjectState(AktionArt.Aendern, true);
    }
    
    public virtual void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }
    
    /// <summary>
    /// Removes this object from the collection registered under its full type name; if none is
    /// found, nothing happens.
    /// </summary>
    public virtual void Delete() {
        System.Collections.IList list = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BasisAdressatTyp");
        if ((list != null)) {
            list.Remove(this);
        }
    }
}
}
