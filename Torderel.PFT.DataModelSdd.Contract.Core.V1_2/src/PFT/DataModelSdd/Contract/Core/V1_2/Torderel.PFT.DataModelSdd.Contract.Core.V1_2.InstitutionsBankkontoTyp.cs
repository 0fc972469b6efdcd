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
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    
    
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionsBankkontoTyp")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.InstitutionsBankkontoTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class InstitutionsBankkontoTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private string kontonummerField;

        private InstitutionsBankkontoTypBank bankField;

        private System.Guid idField;

        private ushort reihenfolgeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Optional, ShortHandExpression="BKKTOINT", DeId="2125", Description="Datenelement 2125")]
        [DataelementAttribute(2125, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Kontonummer
        {
            get
            {
                return this.kontonummerField;
            }
            set
            {
                if ((value != Kontonummer))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kontonummerField = value;
                    this.NotifyPropertyChanged("Kontonummer");
                }
            }
        }

        public InstitutionsBankkontoTypBank Bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                this.bankField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool IDSpecified
        {
            get
            {
                return ID != Guid.Empty;
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Required, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((value != ID))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                IDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Required, ShortHandExpression="ID4", DeId="935", Description="Datenelement 935")]
        [DataelementAttribute(935, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public ushort Reihenfolge
        {
            get
            {
                return this.reihenfolgeField;
            }
            set
            {
                if ((value != Reihenfolge))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }

        private IDataObject _parent;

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

        public InstitutionsBankkontoTyp()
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

        private InstitutionsBankkontoTyp _clone;

        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                _clone = ((InstitutionsBankkontoTyp)(this.Clone()));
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
            ManageObjectState(AktionArt.Aendern, true);
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionsBankkontoTyp");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}
