using System;
using System.Xml.Serialization;

namespace Torderel.Inst.Contract.V1_0
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GemDetailZuordnungenIHK")]
[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GemDetailZuordnungenIHK")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
public class GemDetailZuordnungenIHK : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject 
{
    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    private ulong nummerField;
    private bool nummerFieldSpecified;
    private string landField;
    private string instIDField;
    private string kennzeichenLoeschungField;
    private bool istGeloeschtField;
    private bool istGeloeschtFieldSpecified;

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="1826", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="ID10", Description="Datenelement 1826")]
    [Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public ulong Nummer {
        get {
            return this.nummerField;
        }
        set {
            if ((value != this.Nummer)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.nummerField = value;
                NotifyPropertyChanged("Nummer");
            }
            this.NummerSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NummerSpecified {
        get {
            return this.nummerFieldSpecified;
        }
        set {
            this.nummerFieldSpecified = value;
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="2119", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="NATISO", Description="Datenelement 2119")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string Land {
        get {
            return this.landField;
        }
        set {
            if ((value != this.Land)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.landField = value;
                NotifyPropertyChanged("Land");
            }
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="2082", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="INSTNR", Description="Datenelement 2082")]
    [Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string InstID {
        get {
            return this.instIDField;
        }
        set {
            if ((value != this.InstID)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.instIDField = value;
                NotifyPropertyChanged("InstID");
            }
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="1433", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="LOESCHKZ", Description="Datenelement 1433")]
    [Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public string KennzeichenLoeschung {
        get {
            return this.kennzeichenLoeschungField;
        }
        set {
            if ((value != this.KennzeichenLoeschung)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.kennzeichenLoeschungField = value;
                NotifyPropertyChanged("KennzeichenLoeschung");
            }
        }
    }

    /// <remarks/>
    public bool IstGeloescht {
        get {
            return this.istGeloeschtField;
        }
        set {
            if ((value != this.IstGeloescht)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.istGeloeschtField = value;
                NotifyPropertyChanged("IstGeloescht");
            }
            this.IstGeloeschtSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IstGeloeschtSpecified {
        get {
            return this.istGeloeschtFieldSpecified;
        }
        set {
            this.istGeloeschtFieldSpecified = value;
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
    /// Verändert den internen Aktionsstatus des Objekts.
    /// </summary>
    /// <param name="typ">Zu verändernder Status(zu schreibende AktionArt)</param>
    /// <param name="undo">Diesmal zu undo (true)</param>
    public virtual void ManageObjectState(AktionArt typ, bool undo) {
        SddHelper.SetAction(typ, undo, this);
    }
}
}
