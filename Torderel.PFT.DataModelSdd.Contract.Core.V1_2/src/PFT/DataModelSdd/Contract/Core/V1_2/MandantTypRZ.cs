using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;
using System.ComponentModel;
using System.Collections.Generic;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTypRZ")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.MandantTypRZ")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class MandantTypRZ : IDataObject, INotifyPropertyChanged {
        private System.DateTime? mADAbgleichAmField;
        private bool mADAbgleichAmFieldSpecified;
        private IDataObject _parent;
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime? MADAbgleichAm {
            get {
                return this.mADAbgleichAmField;
            }
            set {
                if ((value != this.MADAbgleichAm)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mADAbgleichAmField = value;
                    NotifyPropertyChanged("MADAbgleichAm");
                }
                this.MADAbgleichAmSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool MADAbgleichAmSpecified {
            get {
                return this.mADAbgleichAmFieldSpecified;
            }
            set {
                this.mADAbgleichAmFieldSpecified = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        [NonSerializedAttribute()]
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
