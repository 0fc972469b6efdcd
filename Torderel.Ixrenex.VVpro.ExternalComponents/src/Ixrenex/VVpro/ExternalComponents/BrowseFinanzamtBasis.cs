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
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseFinanzamtBasis")]
    [XmlSerializerAssembly]
    [TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
    public class BrowseFinanzamtBasis : IDataObject, INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private ulong nummerField;

        private string landField;

        [XmlAttribute]
        [SddFieldInfo(DeId = "1826",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "ID10",
            Description = "Datenelement 1826")]
        [Dataelement(1826, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer
        {
            get { return nummerField; }
            set
            {
                if (value != Nummer)
                {
                    nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
            }
        }

        [XmlAttribute]
        [SddFieldInfo(DeId = "2119",
            Style = SddFieldStyleEnum.FixedPoint,
            ShortHandExpression = "NATISO",
            Description = "Datenelement 2119")]
        [Dataelement(2119, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land
        {
            get { return landField; }
            set
            {
                if (value != Land)
                {
                    landField = value;
                    NotifyPropertyChanged("Land");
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
