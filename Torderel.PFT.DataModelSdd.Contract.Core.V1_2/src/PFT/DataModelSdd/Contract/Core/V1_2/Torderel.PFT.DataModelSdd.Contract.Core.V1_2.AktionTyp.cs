namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Torderel.Sdd.BusinessCore.Interfaces;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Validation;
    
    
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AktionTyp")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.AktionTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class AktionTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject
    {
        private System.Xml.XmlElement anyField;

        private AktionArt typField;

        private string selektorField;

        private IDataObject _parent;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AktionArt Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Selektor
        {
            get
            {
                return this.selektorField;
            }
            set
            {
                if ((value != Selektor))
                {
                    this.selektorField = value;
                    this.NotifyPropertyChanged("Selektor");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }

        public AktionTyp()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual object Clone()
        {
            return SddHelper.Clone(this);
        }

        private AktionTyp _clone;

        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                _clone = ((AktionTyp)(this.Clone()));
            }
        }

        public virtual void EndEdit()
        {
            this._clone = null;
        }

        public virtual void CancelEdit()
        {
            SddHelper.Copy(_clone, this);
            this._clone = null;
        }

        private AktionArt accumulativeTypField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual AktionArt AccumulativeTyp
        {
            get
            {
                return this.accumulativeTypField;
            }
            set
            {
                this.accumulativeTypField = (this.accumulativeTypField | value);
            }
        }
    }
}
