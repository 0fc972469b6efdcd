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
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseRedundanzEintrag")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [XmlSerializerAssembly()]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    public class BrowseRedundanzEintrag : IDataObject, INotifyPropertyChanged {
        
        private System.Guid vorgaengerIDField;
        
        private System.Guid nachfolgerIDField;
        
        private string bemerkungField;
        
        private System.Guid idField;

        private System.DateTime aenderungsTimestampField;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>(); 
        
        private IDataObject _parent;

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorgaengerIDSpecified {
            get {
                return VorgaengerID != Guid.Empty;
            }
            set {
                ;
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid VorgaengerID {
            get {
                return vorgaengerIDField;
            }
            set {
                if ((value != this.VorgaengerID)) {
                    this.vorgaengerIDField = value;
                    this.NotifyPropertyChanged("VorgaengerID");
                }
                this.VorgaengerIDSpecified = true;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NachfolgerIDSpecified {
            get {
                return NachfolgerID != Guid.Empty;
            }
            set {
                ;
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid NachfolgerID {
            get {
                return nachfolgerIDField;
            }
            set {
                if ((value != this.NachfolgerID)) {
                    this.nachfolgerIDField = value;
                    this.NotifyPropertyChanged("NachfolgerID");
                }
                this.NachfolgerIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="BEM255", DeId="1022", Description="Datenelement 1022")]
        [Dataelement(1022, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bemerkung {
            get {
                return bemerkungField;
            }
            set {
                if ((value != this.Bemerkung)) {
                    this.bemerkungField = value;
                    this.NotifyPropertyChanged("Bemerkung");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [XmlAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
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
