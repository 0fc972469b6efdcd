namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenUnternehmensform")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
[System.ComponentModel.DesignerCategory("code")]
[System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
[Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenUnternehmensform")]
public class HistorieUnternehmenUnternehmensform : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {

    private System.Nullable<System.DateTime> gueltigVonField;

    private System.Nullable<System.DateTime> gueltigBisField;

    private string wertField;

    private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
    private HistorieUnternehmenUnternehmensform _clone;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Dataelement, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
    [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.Nullable<System.DateTime> GueltigVon {
        get {
            return this.gueltigVonField;
        }
        set {
            if ((this.GueltigVon.HasValue != value.HasValue) ||
                        (this.GueltigVon.HasValue &&
                        (this.GueltigVon.GetValueOrDefault() != value.GetValueOrDefault()))) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.gueltigVonField = value;
                this.NotifyPropertyChanged("GueltigVon");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Dataelement, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
    [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public System.Nullable<System.DateTime> GueltigBis {
        get {
            return this.gueltigBisField;
        }
        set {
            if ((this.GueltigBis.HasValue != value.HasValue) ||
                        (this.GueltigBis.HasValue &&
                        (this.GueltigBis.GetValueOrDefault() != value.GetValueOrDefault()))) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.gueltigBisField = value;
                this.NotifyPropertyChanged("GueltigBis");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Dataelement, ShortHandExpression="IDMA6", DeId="2107", Description="Datenelement 2107")]
    [Torderel.Framework.Dataelements.Dataelement(2107, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
    [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Wert {
        get {
            return this.wertField;
        }
        set {
            if ((value != this.Wert)) {
                this.ManageObjectState(AktionArt.Aendern, false);
                this.wertField = value;
                this.NotifyPropertyChanged("Wert");
            }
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

    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

    public virtual System.Collections.IList GetCollection(string key) {
        return SddHelper.GetCollection(this, collectionDictionary, key);
    }

    public virtual void AddCollection(string key, System.Collections.IList collection) {
        if ((!this.collectionDictionary.ContainsKey(key))) {
            collectionDictionary.Add(key, collection);
        }
    }

    [field: System.Xml.Serialization.XmlIgnoreAttribute()]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public virtual void NotifyPropertyChanged(string info) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }
    }

    public virtual object Clone() {
        return SddHelper.Clone(this);
    }

    public virtual void BeginEdit() {
        if ((_clone == null)) {
            _clone = ((HistorieUnternehmenUnternehmensform)(this.Clone()));
        }
    }

    public virtual void EndEdit() {
        _clone = null;
    }

    public virtual void CancelEdit() {
        SddHelper.Copy(_clone, this);
        _clone = null;
        ManageObjectState(AktionArt.Aendern, true);
    }

    public virtual void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }

    public virtual void Delete() {
        System.Collections.IList coll = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenUnternehmensform");
        if (coll != null) {
            coll.Remove(this);
        }
    }
}
}
