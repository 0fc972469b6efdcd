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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BafDetailHauptBank")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BafDetailHauptBank")]
    [XmlSerializerAssemblyAttribute()]
    public class BafDetailHauptBank : object, System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string bicField;
        
        private string instIDField;
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="ID10", Style=SddFieldStyleEnum.N, DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="NATISO", Style=SddFieldStyleEnum.N, DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="BIC", Style=SddFieldStyleEnum.N, DeId="2164", Description="Datenelement 2164")]
        [Torderel.Framework.Dataelements.Dataelement(2164, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bic {
            get {
                return this.bicField;
            }
            set {
                if ((value != this.Bic)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bicField = value;
                    this.NotifyPropertyChanged("Bic");
                }
            }
        }
        
        /// <remarks/>
        [SddFieldInfo(ShortHandExpression="INSTNR", Style=SddFieldStyleEnum.N, DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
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
        
        /// <summary>
        /// Event zu dieser Objekt aktualisieren
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

    }
}

#pragma warning restore 1591
