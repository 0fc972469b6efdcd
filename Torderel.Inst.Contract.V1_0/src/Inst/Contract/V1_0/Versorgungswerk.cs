#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    
    /// <summary>
    ///Versorgungswerk describes one versorgungswerk of versorgungswerk list.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Versorgungswerk")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.Versorgungswerk")]
    [XmlSerializerAssemblyAttribute]
    public class Versorgungswerk : Institution, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject {
        
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private VswDetail detailsField;
        
        private ulong nummerField;
        
        private string landField;

        private Versorgungswerk clone;

        private AktionTyp action;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        /// <summary>
        ///der unstrukturierte Anschriftenteil
        ///</summary>
        
        [DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != this.Titel)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }
        
        ///<summary>
        /// Zeile 1 des Namens, Firma, o. ä.
        ///</summary>

        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != this.Bezeichnung1)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        ///<summary>
        /// Zeile 2 des Namens, Firma, o. ä.
        ///</summary>

        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != this.Bezeichnung2)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
        ///<summary>
        /// Zeile 3 des Namens, Firma, o. ä.
        ///</summary>

        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != this.Bezeichnung3)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        ///<summary>
        /// Zeile 4 des Namens, Firma, o. ä.
        ///</summary>

        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != this.Bezeichnung4)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }
        
        public VswDetail Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                if(value != null)
                {
                  this.ManageObjectState(AktionArt.Aendern, false);
                  value.Parent = this;
                }
            }
        }
        
        /// <summary>
        ///eindeutige Nummer des Versorgungswerk.
        ///</summary>

        [XmlAttribute()]
        [DataelementAttribute(2713, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Key, ShortHandExpression="VSW_NR_INT", DeId="2713", Description="Datenelement 2713")]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }

        [XmlAttribute()]
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Key, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public override IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        /// <summary>
        /// sends an event that a property has changed
        /// </summary>
        /// <param name="info">the name of the property</param> 
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        public override IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// appends a list with a specified key
        /// </summary>
        /// <param name="key">the key of the list appending</param> 
        /// <param name="collection">the list to append</param> 
        public override void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public override object Clone() {
            if (this.clone == null) {
                return SddHelper.Clone(this);
            }
            return this.clone;
        }
        
        /// <summary>
        /// indicates that data is entering edit mode
        /// </summary>
        public override void BeginEdit() {
            if (this.clone == null)
            {
                this.clone = (Versorgungswerk) this.Clone();
                this.action = SddHelper.GetAction(this);
                if(this.action != null)
                {
                    this.action = (AktionTyp) this.action.Clone();
                }
            }
        }

        /// <summary>
        /// indicates that data is about to leave edit mode
        /// </summary>
        public override void EndEdit() {
            this.clone = null;
            this.action = null;
        }
        
        /// <summary>
        /// indicates that data object has to recover from begin edit
        /// </summary>
        public override void CancelEdit() {
            if (this.clone == null)
            {
                return;
            }
            SddHelper.Copy(this.clone, this);
            this.clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if(this.action != null)
            {
                if(this.action.Typ == AktionArt.Aendern)
                {
                    ((AktionTypCollection) GetCollection(typeof(AktionTyp).ToString())).Add(this.action);
                }
                this.action = null;
            }
        }

        /// <summary>
        /// sets the change flag for the data object
        /// </summary>
        /// <param name="typ">the action type applying to this data object</param>
        /// <param name="undo">if true the flag should be removed</param>
        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        /// <summary>
        /// deletes the data object
        /// </summary>
        public override void Delete() {
            IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Versorgungswerk");
            if (list != null)
            {
                list.Remove(this);
            }
        }
    }
}
#pragma warning restore 1591
