using System;

using System.Xml.Serialization;

namespace Torderel.Inst.Contract.V1_0
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetail")]
[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetail")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
public class FinDetail : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject 
{
    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    private FinDetailZustaendigkeit zustaendigkeitField;
    private FinDetailElektronischeDatenuebermittlung elektronischeDatenuebermittlungField;
    private FinDetailZuordnungen zuordnungenField;
    private FinDetailZusatzinfos zusatzinfosField;
    private FinDetailOesterreich oesterreichField;

    /// <remarks/>
    public FinDetailZustaendigkeit Zustaendigkeit {
        get {
            return this.zustaendigkeitField;
        }
        set {
            this.zustaendigkeitField = value;
            if ((value != null)) {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }

    /// <remarks/>
    public FinDetailElektronischeDatenuebermittlung ElektronischeDatenuebermittlung {
        get {
            return this.elektronischeDatenuebermittlungField;
        }
        set {
            this.elektronischeDatenuebermittlungField = value;
            if ((value != null)) {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }

    /// <remarks/>
    public FinDetailZuordnungen Zuordnungen {
        get {
            return this.zuordnungenField;
        }
        set {
            this.zuordnungenField = value;
            if ((value != null)) {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }

    /// <remarks/>
    public FinDetailZusatzinfos Zusatzinfos {
        get {
            return this.zusatzinfosField;
        }
        set {
            this.zusatzinfosField = value;
            if ((value != null)) {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }

    /// <remarks/>
    public FinDetailOesterreich Oesterreich {
        get {
            return this.oesterreichField;
        }
        set {
            this.oesterreichField = value;
            if ((value != null)) {
                ManageObjectState(AktionArt.Aendern, false);
                value.Parent = this;
            }
        }
    }
    private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
        get {
            return _parent;
        }
        set {
            _parent = value;
        }
    }

    /// <summary>
    /// Benachrichtigt alle Abonennten darüber, dass sich der Inhalt eines Properties ändert.
    /// </summary>
    /// <param name="info">Der Name des geänderten Properties.</param>
    public virtual void NotifyPropertyChanged(string info) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }
    }

    /// <summary>
    /// Gibt die Liste zum Übergebenen Schlüssel zurück.
    /// </summary>
    /// <param name="key">Der Schlüssel zur Liste.</param>
    /// <returns>Die Liste zum Übergebenen Schlüssel.</returns>
    public virtual System.Collections.IList GetCollection(string key) {
        return SddHelper.GetCollection(this, this.collectionDictionary, key);
    }

    /// <summary>
    /// Fügt dem internen <see cref="T:System.Collections.Generic.Dictionary`2"/>-Objekt einen Schlüsselwert hinzu.
    /// </summary>
    /// <param name="key">Der Namensschlüssel (Bezeichner) für die Liste.</param>
    /// <param name="collection">Die hinzuzufügende Liste.</param>
    public virtual void AddCollection(string key, System.Collections.IList collection) {
        if ((this.collectionDictionary.ContainsKey(key) == false)) {
            this.collectionDictionary.Add(key, collection);
        }
    }

    /// <summary>
    /// Erstellt einen Klon.
    /// </summary>
    /// <returns>Der Klon.</returns>
    public virtual object Clone() {
        if ((this._clone == null)) {
            return SddHelper.Clone(this);
        }
        else {
            return _clone;
        }
    }
    private FinDetail _clone;
    private AktionTyp _action;

    /// <summary>
    /// Speichert ein lokales Clone.
    /// </summary>
    public virtual void BeginEdit() {
        if ((_clone == null)) {
            _clone = ((FinDetail)(this.Clone()));
            _action = SddHelper.GetAction(this);
            if ((_action != null)) {
                _action = ((AktionTyp)(_action.Clone()));
            }
        }
    }

    /// <summary>
    /// Löscht das lokale Clone.
    /// </summary>
    public virtual void EndEdit() {
        _clone = null;
        _action = null;
    }

    /// <summary>
    /// Lädt den Clone in das Objekt zurück.
    /// </summary>
    public virtual void CancelEdit() {
        if (_clone == null) {
            return;
        }
        SddHelper.Copy(_clone, this);
        _clone = null;
        ManageObjectState(AktionArt.Aendern, true);
        if ((_action != null)) {
            if ((_action.Typ == AktionArt.Aendern)) {
                ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
            }
            _action = null;
        }
    }

    /// <summary>
    /// Verändert den internen Aktionsstatus des Objekts.
    /// </summary>
    /// <param name="typ">Zu verändernder Status(zu schreibende AktionArt)</param>
    /// <param name="undo">Diesmal zu undo (true)</param>
    public virtual void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }

    /// <summary>
    /// Löscht Object.
    /// </summary>
    public virtual void Delete() {
        System.Collections.IList inner = this.GetCollection("Torderel.Inst.Contract.V1_0.FinDetail");
        if ((inner != null)) {
            inner.Remove(this);
        }
    }
}
}
