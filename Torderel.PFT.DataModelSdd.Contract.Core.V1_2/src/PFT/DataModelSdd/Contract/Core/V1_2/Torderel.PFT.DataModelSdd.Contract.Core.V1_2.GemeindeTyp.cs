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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.GemeindeTyp")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.GemeindeTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class GemeindeTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private InstitutionsBankkontoTypCollection institutionsBankkontenField;

        private System.Guid idField;

        private ulong nummerField;

        private string landField;

        [System.Xml.Serialization.XmlArrayItemAttribute("InstitutionsBankkonto", IsNullable=false)]
        public InstitutionsBankkontoTypCollection InstitutionsBankkonten
        {
            get
            {
                return this.institutionsBankkontenField;
            }
            set
            {
                this.institutionsBankkontenField = value;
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
        [SddFieldInfo(Style=SddFieldStyleEnum.Required, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [DataelementAttribute(1826, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public ulong Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if ((value != Nummer))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Required, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [DataelementAttribute(2119, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if ((value != Land))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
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

        public GemeindeTyp()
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

        private GemeindeTyp _clone;

        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                _clone = ((GemeindeTyp)(this.Clone()));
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
            IList collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.GemeindeTyp");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}
