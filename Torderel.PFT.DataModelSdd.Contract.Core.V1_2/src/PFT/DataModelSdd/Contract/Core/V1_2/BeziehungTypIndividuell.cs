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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypIndividuell")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypIndividuell")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypIndividuell : IDataObject, INotifyPropertyChanged {
        
        private System.Guid istIDField;
        
        private System.Guid hatIDField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;

        private IDataObject _parent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool IstIDSpecified {
            get {
                return IstID != System.Guid.Empty;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Mandatory, Description="Datenelement 2358", DeId="2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid IstID {
            get {
                return this.istIDField;
            }
            set {
                if (value != IstID) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.istIDField = value;
                    NotifyPropertyChanged("IstID");
                }
                IstIDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPersonDefined {
            get {
            return IstID != System.Guid.Empty;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsUnternehmenDefined {
            get {
            return IstID != System.Guid.Empty;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool HatIDSpecified {
            get {
                return HatID != System.Guid.Empty;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Mandatory, Description="Datenelement 2358", DeId="2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid HatID {
            get {
                return this.hatIDField;
            }
            set {
                if (value != HatID) {
                     ManageObjectState(AktionArt.Aendern, false); 
                    this.hatIDField = value;
                    NotifyPropertyChanged("HatID");
                }
                HatIDSpecified = true;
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
        /// Get Person filter by IstID-field
        /// </summary>
        public PersonTyp GetPersonByIstID() {
            if (IstID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((PersonTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")).GetByID(IstID);
            #pragma warning restore 618
        }


        /// <summary>
        /// Get Unternehmen filter by IstID-field
        /// </summary>
        public UnternehmenTyp GetUnternehmenByIstID() {
            if (IstID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((UnternehmenTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")).GetByID(IstID);
            #pragma warning restore 618
        }


        /// <summary>
        /// Get Person filter by HatID-field
        /// </summary>
        public PersonTyp GetPersonByHatID() {
            if (HatID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((PersonTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")).GetByID(HatID);
            #pragma warning restore 618
        }


        /// <summary>
        /// Get Unternehmen filter by HatID-field
        /// </summary>
        public UnternehmenTyp GetUnternehmenByHatID() {
            if (HatID == Guid.Empty) {
                return null;
            }
        
            #pragma warning disable 618
            if (Parent == null) {
                return null;
            }
        
            return ((UnternehmenTypCollection)Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")).GetByID(HatID);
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
