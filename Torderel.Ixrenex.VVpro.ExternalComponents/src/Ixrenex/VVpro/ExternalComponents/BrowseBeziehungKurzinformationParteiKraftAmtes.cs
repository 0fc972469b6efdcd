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
    [XmlType(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungKurzinformationParteiKraftAmtes")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [XmlSerializerAssembly()]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    public class BrowseBeziehungKurzinformationParteiKraftAmtes : IDataObject, INotifyPropertyChanged {
        
        private System.Guid idField;
        
        private System.Guid vertretenerIDField;
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        private IDataObject _parent;
        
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
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VertretenerIDSpecified {
            get {
                return VertretenerID != Guid.Empty;
            }
            set {
                ;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Input, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid VertretenerID {
            get {
                return vertretenerIDField;
            }
            set {
                if ((value != this.VertretenerID)) {
                    this.vertretenerIDField = value;
                    this.NotifyPropertyChanged("VertretenerID");
                }
                this.VertretenerIDSpecified = true;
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
