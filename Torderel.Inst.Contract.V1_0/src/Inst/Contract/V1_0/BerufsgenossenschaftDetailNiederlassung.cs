namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Validation;
    using Torderel.Framework;
    using Torderel.Sdd.Data;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BerufsgenossenschaftDetailNiederlassung")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.BerufsgenossenschaftDetailNiederlassung")]
    [XmlSerializerAssembly]
    public class BerufsgenossenschaftDetailNiederlassung : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private uint nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;

        private IDataObject _parent;

        private BerufsgenossenschaftDetailNiederlassung _clone;

        private AktionTyp _action;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public uint Nummer {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
            }
        }

        /// <summary>
        /// Managed properties
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        /// <summary>
        /// Is called by the 'set' statement of each property. Raises the PropertyChanged event.
        /// </summary>
        /// <param name="info">To be used to identify the property that changed.</param>
        public event PropertyChangedEventHandler PropertyChanged;  
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }

        #region Public Iterface Implementation: ICloneable
        /// <summary>
        /// Implements the ICloneable interface.
        /// </summary>
        public virtual object Clone() {
            if (_clone == null)
                return SddHelper.Clone(this);
            else
                return _clone;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="BerufsgenossenschaftDetailNiederlassung"/>. If BeginEdit is called more than once without an EndEdit
        /// or CancelEdit only the first call will initialize a new instance.
        /// </summary>
        public virtual void BeginEdit() {
            if (_clone == null) {
                _clone = (BerufsgenossenschaftDetailNiederlassung)Clone();
                _action = SddHelper.GetAction(this);
    
                if (_action != null)
                    _action = (AktionTyp)_action.Clone();
            }
        }
        
        /// <summary>
        /// Sets backup of current state <see cref="BerufsgenossenschaftDetailNiederlassung"/> to null.
        /// </summary>
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>
        /// Resets all changes since called <see cref="BeginEdit"/>.
        /// </summary>
        public virtual void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            this._clone = null;
    
            ManageObjectState(AktionArt.Aendern, true);
    
            if (_action != null) {
                if (_action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
    
                _action = null;
            }
        }
        #endregion
        #region Public Iterface Implementation: IDataObject
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region Public Iterface Implementation: IDeleteableObject
        public virtual void Delete()
        {
            IList col = GetCollection("Torderel.Inst.Contract.V1_0.BerufsgenossenschaftDetailNiederlassung");
            if (col != null) col.Remove(this);
        }
        #endregion

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public BerufsgenossenschaftDetailNiederlassung() {
        }
    }
}
