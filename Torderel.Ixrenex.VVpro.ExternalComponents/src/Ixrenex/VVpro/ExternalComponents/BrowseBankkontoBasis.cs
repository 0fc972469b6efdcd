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
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseBankkontoBasis")]
    [XmlSerializerAssembly]
    [TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
    public class BrowseBankkontoBasis : IDataObject, INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private string iBANField;

        private BrowseBankBasis bankField;

        private string kontonummerField;

        private DateTime aenderungsTimestampField;

        [SddFieldInfo(DeId = "2126",
            Style = SddFieldStyleEnum.Text,
            ShortHandExpression = "IBAN",
            Description = "Datenelement 2126")]
        [Dataelement(2126, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string IBAN
        {
            get { return iBANField; }
            set
            {
                if (value != IBAN)
                {
                    iBANField = value;
                    NotifyPropertyChanged("IBAN");
                }
            }
        }

        public BrowseBankBasis Bank
        {
            get { return bankField; }
            set
            {
                bankField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [XmlAttribute]
        [SddFieldInfo(DeId = "2125",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "BKKTOINT",
            Description = "Datenelement 2125")]
        [Dataelement(2125, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Kontonummer
        {
            get { return kontonummerField; }
            set
            {
                if (value != Kontonummer)
                {
                    kontonummerField = value;
                    NotifyPropertyChanged("Kontonummer");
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
