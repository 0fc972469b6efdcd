#pragma warning disable 1591

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Torderel.Sdd.BusinessCore.Interfaces;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Dataelements;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypKind")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypKind")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypKind : IDataObject, INotifyPropertyChanged {
        
        private string kindschaftsverhaeltnisField;
        
        private System.Guid idField;
        
        private System.Guid elternTeilIDField;
        
        private uint reihenfolgeField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;

        private IDataObject _parent;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="KINDVERH", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Optional, Description="Datenelement 265", DeId="265")]
        [Torderel.Framework.Dataelements.DataelementAttribute(265, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public string Kindschaftsverhaeltnis {
            get {
                return this.kindschaftsverhaeltnisField;
            }
            set {
                if (value != Kindschaftsverhaeltnis) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.kindschaftsverhaeltnisField = value;
                    NotifyPropertyChanged("Kindschaftsverhaeltnis");
                }    
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool IDSpecified {
            get {
                return ID != System.Guid.Empty;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Mandatory, Description="Datenelement 2358", DeId="2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if (value != ID) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.idField = value;
                    NotifyPropertyChanged("ID");
                }
                IDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsKindDefined {
            get {
            return ID != System.Guid.Empty;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool ElternTeilIDSpecified {
            get {
                return ElternTeilID != System.Guid.Empty;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Mandatory, Description="Datenelement 2358", DeId="2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ElternTeilID {
            get {
                return this.elternTeilIDField;
            }
            set {
                if (value != ElternTeilID) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.elternTeilIDField = value;
                    NotifyPropertyChanged("ElternTeilID");
                }
                ElternTeilIDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPersonDefined {
            get {
            return ElternTeilID != System.Guid.Empty;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="IDNR", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Mandatory, Description="Datenelement 243", DeId="243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if (value != Reihenfolge) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.reihenfolgeField = value;
                    NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="TIME_S", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Optional, Description="Datenelement 692", DeId="692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if (value != AenderungsTimestamp) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }
                AenderungsTimestampSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        /// <summary>
        /// Handelt es sich um eine Kind- oder Beziehung-Member-Klasse so kann in parent
        /// die dazugehörige Oberklasse referenziert werden
        /// </summary>
        [XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        /// <summary>
        /// PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Get Person filter by ID-field
        /// </summary>
        public PersonTyp GetPersonByID() {
            if (ID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((PersonTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")).GetByID(ID);
            #pragma warning restore 618
        }
        /// <summary>
        /// Get Person filter by ElternTeilID-field
        /// </summary>
        public PersonTyp GetPersonByElternTeilID() {
            if (ElternTeilID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((PersonTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")).GetByID(ElternTeilID);
            #pragma warning restore 618
        }

        private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

        /// <summary>
        /// Return the collection of a child, identified by the key
        /// </summary>
        /// <param name="key">key of collection to retrieve</param>
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        /// adds a collection of a child, to be identified by the key
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if (!collectionDictionary.ContainsKey(key)) {
                collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// notifies changes of values 
        /// </summary>
        /// <param name="info">name of changed field</param>
        public virtual void NotifyPropertyChanged(string info) {
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// sets the state of the business object (NONE / ADD / EDIT / DELETE)
        /// </summary>
        /// <param name="typ">action Type</param>
        /// <param name="undo">specifies wether this is an undo action or not</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

#pragma warning restore 1591
