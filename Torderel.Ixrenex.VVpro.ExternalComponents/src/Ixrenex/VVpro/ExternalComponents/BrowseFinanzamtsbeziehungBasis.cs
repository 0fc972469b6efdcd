using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Framework.Dataelements;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    [Serializable]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseFinanzamtsbeziehungBasis")]
    [XmlSerializerAssembly]
    [TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
    public class BrowseFinanzamtsbeziehungBasis : IDataObject, INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private BrowseFinanzamtBasis finanzamtField;

        private string steuernummerField;

        private string normierteSteuernummerField;

        private string notizField;

        private BrowseFinanzamtsbeziehungVerwendungszweckBasisCollection verwendungszweckeField;

        private uint reihenfolgeField;

        private DateTime aenderungsTimestampField;

        public BrowseFinanzamtBasis Finanzamt
        {
            get { return finanzamtField; }
            set
            {
                finanzamtField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [SddFieldInfo(DeId = "261",
            Style = SddFieldStyleEnum.Text,
            ShortHandExpression = "STEUERNR",
            Description = "Datenelement 261")]
        [Dataelement(261, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Steuernummer
        {
            get { return steuernummerField; }
            set
            {
                if (value != Steuernummer)
                {
                    steuernummerField = value;
                    NotifyPropertyChanged("Steuernummer");
                }
            }
        }

        [SddFieldInfo(DeId = "2713",
            Style = SddFieldStyleEnum.Text,
            ShortHandExpression = "STEUERNR_DE",
            Description = "Datenelement 2713")]
        [XmlElement(IsNullable = true)]
        [Dataelement(2713, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string NormierteSteuernummer
        {
            get { return normierteSteuernummerField; }
            set
            {
                if (value != NormierteSteuernummer)
                {
                    normierteSteuernummerField = value;
                    NotifyPropertyChanged("NormierteSteuernummer");
                }
            }
        }

        [SddFieldInfo(DeId = "476",
            Style = SddFieldStyleEnum.Text,
            ShortHandExpression = "BEM40",
            Description = "Datenelement 476")]
        [XmlElement(IsNullable = true)]
        [Dataelement(476, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Notiz
        {
            get { return notizField; }
            set
            {
                if (value != Notiz)
                {
                    notizField = value;
                    NotifyPropertyChanged("Notiz");
                }
            }
        }

        [XmlArrayItem("Verwendungszweck", IsNullable = false)]
        public BrowseFinanzamtsbeziehungVerwendungszweckBasisCollection Verwendungszwecke
        {
            get { return verwendungszweckeField; }
            set
            {
                verwendungszweckeField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [XmlAttribute]
        [SddFieldInfo(DeId = "243",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "IDNR",
            Description = "Datenelement 243")]
        [Dataelement(243, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint Reihenfolge
        {
            get { return reihenfolgeField; }
            set
            {
                if (value != Reihenfolge)
                {
                    reihenfolgeField = value;
                    NotifyPropertyChanged("Reihenfolge");
                }
            }
        }

        [XmlAttribute]
        [SddFieldInfo(DeId = "692",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "TIME_S",
            Description = "Datenelement 692")]
        [Dataelement(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public DateTime AenderungsTimestamp
        {
            get { return aenderungsTimestampField; }
            set
            {
                if (value != AenderungsTimestamp)
                {
                    aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (collectionDictionary.ContainsKey(key))
            {
                return;
            }
            collectionDictionary.Add(key, collection);
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
