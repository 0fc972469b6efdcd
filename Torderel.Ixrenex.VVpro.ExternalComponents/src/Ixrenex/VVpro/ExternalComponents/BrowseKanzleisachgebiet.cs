using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Dataelements;
namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    [Serializable()]
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseKanzleisachgebiet")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssembly()]
    public class BrowseKanzleisachgebiet : IDataObject, INotifyPropertyChanged {
        
        private string bezeichnungField;
        
        private string kurzbezeichnungField;
        
        private BrowseKanzleisachgebietZugeordneterMandantCollection zugeordneteMandantenField;
        
        private System.Guid idField;
        
        private byte statusField;
        
        private System.DateTime aenderungsTimestampField;

        private bool aenderungsTimestampFieldSpecified;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>(); 
        
        private IDataObject _parent;
        
        public BrowseKanzleisachgebiet() {
            this.statusField = ((byte)(1));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Information, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Dataelement(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung)) {
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Information, ShortHandExpression="KBEZ10", DeId="462", Description="Datenelement 462")]
        [Dataelement(462, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Kurzbezeichnung {
            get {
                return kurzbezeichnungField;
            }
            set {
                if ((value != this.Kurzbezeichnung)) {
                    this.kurzbezeichnungField = value;
                    this.NotifyPropertyChanged("Kurzbezeichnung");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ZugeordneterMandant", IsNullable=false)]
        public BrowseKanzleisachgebietZugeordneterMandantCollection ZugeordneteMandanten {
            get {
                return zugeordneteMandantenField;
            }
            set {
                this.zugeordneteMandantenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool IDSpecified {
            get {
                return ID != Guid.Empty;
            }
            set {
                ;
            }
        }
        
        [XmlAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return idField;
            }
            set {
                if ((value != this.ID)) {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
        [Dataelement(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte Status {
            get {
                return statusField;
            }
            set {
                if ((value != this.Status)) {
                    this.statusField = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Information, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }

                if (value == DateTime.MinValue || value == DateTime.MaxValue)
                {
                    this.AenderungsTimestampSpecified = false;
                }
                else
                {
                    this.AenderungsTimestampSpecified = true;
                }

            }

        }
        
        [XmlIgnore]
        public bool AenderungsTimestampSpecified
        {
            get
            {
                return aenderungsTimestampFieldSpecified;
            }
            set
        {
                aenderungsTimestampFieldSpecified = value;
            }
        }
        /// <summary>
        /// Gets or sets the object's parent.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets a collection based on the given key
        /// </summary>
        /// <param name="key">Key as attribut name</param>
        /// <returns>A collection</returns>
        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        /// Adds a collection to the dictionary.
        /// </summary>
        /// <param name="key">Key as attribut name.</param>
        /// <param name="collection">A collection.</param>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// Notifies a property change.
        /// </summary>
        /// <param name="info">The property name of the related field.</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
