using System;
using System.Xml.Serialization;

namespace Torderel.Inst.Contract.V1_0
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailZustaendigkeit")]
[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailZustaendigkeit")]
[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
public class FinDetailZustaendigkeit : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject 
{
    private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    private byte betriebssteuerField;
    private bool betriebssteuerFieldSpecified;
    private byte einkommensteuerField;
    private bool einkommensteuerFieldSpecified;
    private byte lohnsteuerAnmeldungField;
    private bool lohnsteuerAnmeldungFieldSpecified;
    private byte erbschaftsteuerField;
    private bool erbschaftsteuerFieldSpecified;

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="440", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="KZVORH", Description="Datenelement 440")]
    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte Betriebssteuer {
        get {
            return this.betriebssteuerField;
        }
        set {
            if ((value != this.Betriebssteuer)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.betriebssteuerField = value;
                NotifyPropertyChanged("Betriebssteuer");
            }
            this.BetriebssteuerSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BetriebssteuerSpecified {
        get {
            return this.betriebssteuerFieldSpecified;
        }
        set {
            this.betriebssteuerFieldSpecified = value;
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="440", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="KZVORH", Description="Datenelement 440")]
    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte Einkommensteuer {
        get {
            return this.einkommensteuerField;
        }
        set {
            if ((value != this.Einkommensteuer)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.einkommensteuerField = value;
                NotifyPropertyChanged("Einkommensteuer");
            }
            this.EinkommensteuerSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EinkommensteuerSpecified {
        get {
            return this.einkommensteuerFieldSpecified;
        }
        set {
            this.einkommensteuerFieldSpecified = value;
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="440", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="KZVORH", Description="Datenelement 440")]
    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte LohnsteuerAnmeldung {
        get {
            return this.lohnsteuerAnmeldungField;
        }
        set {
            if ((value != this.LohnsteuerAnmeldung)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.lohnsteuerAnmeldungField = value;
                NotifyPropertyChanged("LohnsteuerAnmeldung");
            }
            this.LohnsteuerAnmeldungSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LohnsteuerAnmeldungSpecified {
        get {
            return this.lohnsteuerAnmeldungFieldSpecified;
        }
        set {
            this.lohnsteuerAnmeldungFieldSpecified = value;
        }
    }

    /// <remarks/>
    [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId="440", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Encoding, ShortHandExpression="KZVORH", Description="Datenelement 440")]
    [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
    public byte Erbschaftsteuer {
        get {
            return this.erbschaftsteuerField;
        }
        set {
            if ((value != this.Erbschaftsteuer)) {
                ManageObjectState(AktionArt.Aendern, false);
                this.erbschaftsteuerField = value;
                NotifyPropertyChanged("Erbschaftsteuer");
            }
            this.ErbschaftsteuerSpecified = true;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ErbschaftsteuerSpecified {
        get {
            return this.erbschaftsteuerFieldSpecified;
        }
        set {
            this.erbschaftsteuerFieldSpecified = value;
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
