namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using Torderel.Framework.Dataelements;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungsart")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseBeziehungsart : IDataObject, INotifyPropertyChanged
    {
        private byte? typField;

        private bool typFieldSpecified;

        private string kuerzelField;

        private string bezeichnungHatSeiteField;

        private string bezeichnungIstSeiteField;

        private string bezeichnungNeutralField;

        private string beschreibungField;

        private string bezeichnungNeuanlageField;

        private byte istIndividuellField;

        private string idField;

        private System.DateTime aenderungsTimestampField;

        private IDataObject _parent;

        public BrowseBeziehungsart()
        {
            this.istIndividuellField = ((byte)(0));
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZIEHTYP",
            DeId="2774",
            Description = "Datenelement 2774")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2774, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte? Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                if (value != this.Typ)
                {
                    this.typField = value;
                    this.NotifyPropertyChanged("Typ");
                }

                this.TypSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified
        {
            get
            {
                return this.typFieldSpecified;
            }
            set
            {
                this.typFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="KBEZ10",
            DeId="462",
            Description = "Datenelement 462")]
        [Torderel.Framework.Dataelements.DataelementAttribute(462, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Kuerzel
        {
            get
            {
                return this.kuerzelField;
            }
            set
            {
                if (value != this.Kuerzel)
                {
                    this.kuerzelField = value;
                    this.NotifyPropertyChanged("Kuerzel");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZIEHROL",
            DeId="2756",
            Description = "Datenelement 2756")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2756, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BezeichnungHatSeite
        {
            get
            {
                return this.bezeichnungHatSeiteField;
            }
            set
            {
                if (value != this.BezeichnungHatSeite)
                {
                    this.bezeichnungHatSeiteField = value;
                    this.NotifyPropertyChanged("BezeichnungHatSeite");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZIEHROL",
            DeId="2756",
            Description = "Datenelement 2756")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2756, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BezeichnungIstSeite
        {
            get
            {
                return this.bezeichnungIstSeiteField;
            }
            set
            {
                if (value != this.BezeichnungIstSeite)
                {
                    this.bezeichnungIstSeiteField = value;
                    this.NotifyPropertyChanged("BezeichnungIstSeite");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZIEH",
            DeId="2755",
            Description = "Datenelement 2755")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2755, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BezeichnungNeutral
        {
            get
            {
                return this.bezeichnungNeutralField;
            }
            set
            {
                if (value != this.BezeichnungNeutral)
                {
                    this.bezeichnungNeutralField = value;
                    this.NotifyPropertyChanged("BezeichnungNeutral");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEM255",
            DeId="1022",
            Description = "Datenelement 1022")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1022, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Beschreibung
        {
            get
            {
                return this.beschreibungField;
            }
            set
            {
                if (value != this.Beschreibung)
                {
                    this.beschreibungField = value;
                    this.NotifyPropertyChanged("Beschreibung");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZIEHROL",
            DeId="2756",
            Description = "Datenelement 2756")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2756, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BezeichnungNeuanlage
        {
            get
            {
                return this.bezeichnungNeuanlageField;
            }
            set
            {
                if (value != this.BezeichnungNeuanlage)
                {
                    this.bezeichnungNeuanlageField = value;
                    this.NotifyPropertyChanged("BezeichnungNeuanlage");
                }
            }
        }

        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BOOL",
            DeId="2328",
            Description = "Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte IstIndividuell
        {
            get
            {
                return this.istIndividuellField;
            }
            set
            {
                if (value != this.IstIndividuell)
                {
                    this.istIndividuellField = value;
                    this.NotifyPropertyChanged("IstIndividuell");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.integer,
            ShortHandExpression="BEZIEHART",
            DeId="2757",
            Description = "Datenelement 2757")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2757, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                if (value != this.ID)
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.integer,
            ShortHandExpression="TIME_S",
            DeId="692",
            Description = "Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp
        {
            get
            {
                return this.aenderungsTimestampField;
            }
            set
            {
                if (value != this.AenderungsTimestamp)
                {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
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

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
