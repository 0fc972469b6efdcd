#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategory("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BanDetail")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BanDetail")]
    [XmlSerializerAssemblyAttribute()]
    public class BanDetail : object, System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private BanDetailZusatzinfo zusatzinfoField;
        
        private BanDetailNimmtTeil nimmtTeilField;
        
        private BanDetailOesterreich oesterreichField;
        
        private BanDetailFilialeCollection filialenField;
        
        /// <remarks/>
        public BanDetailZusatzinfo Zusatzinfo {
            get {
                return this.zusatzinfoField;
            }
            set {
                this.zusatzinfoField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                }
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        /// <remarks/>
        public BanDetailNimmtTeil NimmtTeil {
            get {
                return this.nimmtTeilField;
            }
            set {
                this.nimmtTeilField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                }
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        /// <remarks/>
        public BanDetailOesterreich Oesterreich {
            get {
                return this.oesterreichField;
            }
            set {
                this.oesterreichField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                }
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        /// <remarks/>
        [XmlArrayItem("Filiale", IsNullable=false)]
        public BanDetailFilialeCollection Filialen {
            get {
                return this.filialenField;
            }
            set {
                this.filialenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                }
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [Browsable(false)]
        [XmlIgnore()]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	
	    /// <summary>
        /// Callback Methode für  Eigenschaft
        /// </summary>
        /// <param name="info"></param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        /// <summary>
        /// Rückgabe der Collection mit dem Schlüsselwort key.
        /// Die Collections wurden bereits in der Methode AddCollection dem Schlüsselwort zugeordnet
        /// </summary>
        public virtual IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        /// <summary>
        /// Collection mit dem Schlüsselwort key verwalten. aber nur falls es noch nicht vorhanden ist.
        /// </summary>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        private BanDetail _clone;
        private AktionTyp _action;
        
        /// <summary>
        /// Erstellt ein full tiefes Clone des Objektes
        /// </summary>
        /// <returns></returns>
        public virtual System.Object Clone()
        {
            if (_clone == null)
            {
                return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            return _clone;
        }
        
        /// <summary>
        /// Startet die Editiermimik für dieses Objekt
        /// </summary>
        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (BanDetail)this.Clone();
                _action = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if (_action != null)
                {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }
        /// <summary>
        /// Beendet die Editiermimik erfolgreich
        /// </summary>
        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }
        /// <summary>
        /// Beendet die Editiermimik, setzt die alten Werte wieder zurück, bzw. löscht die Änderung
        /// </summary>
        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern)
                {
                    ((AktionTypCollection)(GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }
        
        /// <summary>
        /// Event zu dieser Objekt aktualisieren
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        /// Löschung des Objektes
        /// </summary>
        public virtual void Delete()
        {
            IList coll = GetCollection("Torderel.Inst.Contract.V1_0.BanDetail");
            if (coll != null)
            {
                coll.Remove(this);
            }
        }
    }
}

#pragma warning restore 1591
