namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Security.Permissions;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePersonKurzname")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistoriePersonKurzname")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class HistoriePersonKurzname : IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, IEditableObject, IDeleteableObject {
        
        private Nullable<System.DateTime> gueltigVonField;
        
        private Nullable<System.DateTime> gueltigBisField;
        
        private string wertField;
        
        private IDataObject _parent;
        
        private HistoriePersonKurzname _clone;
        
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();

        [XmlElementAttribute(DataType = "date", IsNullable=true)]
        [SddFieldInfo(DeId="12", ShortHandExpression="DAT", Description="Datenelement 12", Style=SddFieldStyleEnum.WithShortHand)]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public  Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((value != this.GueltigVon)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        
        [XmlElementAttribute(DataType = "date", IsNullable=true)]
        [SddFieldInfo(DeId="12", ShortHandExpression="DAT", Description="Datenelement 12", Style=SddFieldStyleEnum.WithShortHand)]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public  Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(DeId="1044", ShortHandExpression="MDTKURZB", Description="Datenelement 1044", Style=SddFieldStyleEnum.WithShortHand)]
        [Torderel.Framework.Dataelements.Dataelement(1044, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public  string Wert {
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
        
        [XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        /// <summary>
        ///Event, das über eine Property-Änderung informiert
        ///</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        ///Gibt eine Referenz auf die jeweilige Wurzel-Collection des Objekts zurück
        ///</summary>
        /// <param name="key">Schlüssel, der die Collection identifiziert</param>
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        ///Erstellt einen neuen Schlüssel und die zugehörigen Daten
        ///</summary>
        /// <param name="key">Schlüssel, um die Collection zu identifizieren.</param>
        /// <param name="collection">Collection zur Aufnahme der Daten.</param>
        public virtual void AddCollection(string key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        ///Informiert über Änderungen
        ///</summary>
        /// <param name="info">Name der Property, die geändert wurde.</param>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        ///Erstellt einen Deep Copy des gesamten DataModels unterhalb des Models.
        ///</summary>
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        /// <summary>
        ///Erzeugt eine Kopie der Instanz.
        ///</summary>
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistoriePersonKurzname)(this.Clone()));
            }
        }
        
        /// <summary>
        ///Änderungen im Objekt werden akzeptiert
        ///</summary>
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        /// <summary>
        ///Verwirft Änderungen am Objekt.
        ///</summary>
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        /// <summary>
        ///Verwaltung des Objektstatus.
        ///Neu, Geändert oder Gelöscht.
        ///</summary>
        /// <param name="typ">Aktionstyp des Objekts: neu, geändert, gelöscht</param>
        /// <param name="undo">Gibt an, ob die letzte Statusänderung zurückgenommen wird.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        ///Löscht das Objekt und entfernt die Instanz aus der Collection.
        ///</summary>
        public virtual void Delete() {
            IList collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePersonKurzname");
            if ((collection != null)) {
                collection.Remove(this);
            }
        }
    }
}
