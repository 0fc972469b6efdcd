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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantKanzleiniederlassung")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseMandantKanzleiniederlassung : IDataObject, INotifyPropertyChanged
    {
        private ushort niederlassungNummerField;

        private string niederlassungBezeichnungField;

        private System.Guid kanzleiunternehmenIDField;

        private uint kanzleiunternehmenNummerField;

        private string kanzleiunternehmenBezeichnungField;

        private System.Guid idField;

        private IDataObject _parent;

        public BrowseMandantKanzleiniederlassung()
        {
        }

        [SddFieldInfo(
            Style=SddFieldStyleEnum.integer,
            ShortHandExpression="LFDNUM",
            DeId="446",
            Description = "Datenelement 446")]
        [Torderel.Framework.Dataelements.DataelementAttribute(446, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ushort NiederlassungNummer
        {
            get
            {
                return this.niederlassungNummerField;
            }
            set
            {
                if (value != this.NiederlassungNummer)
                {
                    this.niederlassungNummerField = value;
                    this.NotifyPropertyChanged("NiederlassungNummer");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZ30",
            DeId="459",
            Description = "Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string NiederlassungBezeichnung
        {
            get
            {
                return this.niederlassungBezeichnungField;
            }
            set
            {
                if (value != this.NiederlassungBezeichnung)
                {
                    this.niederlassungBezeichnungField = value;
                    this.NotifyPropertyChanged("NiederlassungBezeichnung");
                }
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KanzleiunternehmenIDSpecified
        {
            get
            {
                return this.KanzleiunternehmenID != System.Guid.Empty;
            }
            set
            {
            }
        }

        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="GUID",
            DeId="2358",
            Description = "Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid KanzleiunternehmenID
        {
            get
            {
                return this.kanzleiunternehmenIDField;
            }
            set
            {
                if (value != this.KanzleiunternehmenID)
                {
                    this.kanzleiunternehmenIDField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenID");
                }

                this.KanzleiunternehmenIDSpecified = true;
            }
        }

        [SddFieldInfo(
            Style=SddFieldStyleEnum.integer,
            ShortHandExpression="IDNR",
            DeId="243",
            Description = "Datenelement 243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint KanzleiunternehmenNummer
        {
            get
            {
                return this.kanzleiunternehmenNummerField;
            }
            set
            {
                if (value != this.KanzleiunternehmenNummer)
                {
                    this.kanzleiunternehmenNummerField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenNummer");
                }
            }
        }

        [SddFieldInfo(
            Style=SddFieldStyleEnum.string_,
            ShortHandExpression="BEZ30",
            DeId="459",
            Description = "Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string KanzleiunternehmenBezeichnung
        {
            get
            {
                return this.kanzleiunternehmenBezeichnungField;
            }
            set
            {
                if (value != this.KanzleiunternehmenBezeichnung)
                {
                    this.kanzleiunternehmenBezeichnungField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenBezeichnung");
                }
            }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified
        {
            get
            {
                return this.ID != System.Guid.Empty;
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(
            Style=SddFieldStyleEnum.integer,
            ShortHandExpression="GUID",
            DeId="2358",
            Description = "Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID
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

                this.IDSpecified = true;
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
