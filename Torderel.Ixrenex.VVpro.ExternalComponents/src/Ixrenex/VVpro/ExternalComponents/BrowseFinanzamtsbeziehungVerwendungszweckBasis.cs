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
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseFinanzamtsbeziehungVerwendungszweckBasis")]
    [XmlSerializerAssembly]
    [TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
    public class BrowseFinanzamtsbeziehungVerwendungszweckBasis : IDataObject, INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private byte artField;

        private DateTime aenderungsTimestampField;

        [XmlAttribute]
        [SddFieldInfo(DeId = "2714",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "VERWFINVERB",
            Description = "Datenelement 2714")]
        [Dataelement(2714, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte Art
        {
            get { return artField; }
            set
            {
                if (value != Art)
                {
                    artField = value;
                    NotifyPropertyChanged("Art");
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
