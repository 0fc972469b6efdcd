using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    [Serializable]
    [XmlInclude(typeof(SchnellInformationenKontakt))]
    [GeneratedCode("XsdGenerator", "1.1.0.1")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktInformation")]
    [XmlSerializerAssembly]
    [TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
    public class BrowseKontaktInformation : BrowseKontaktExtended, INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private BrowseFinanzamtsbeziehungBasisCollection finanzamtsbeziehungenField;

        private BrowseBankverbindungBasisCollection bankverbindungenField;

        private BrowseBeziehungBasisCollection beziehungenField;

        [XmlArrayItem("Finanzamtsbeziehung", IsNullable=false)]
        public BrowseFinanzamtsbeziehungBasisCollection Finanzamtsbeziehungen
        {
            get { return finanzamtsbeziehungenField; }
            set
            {
                finanzamtsbeziehungenField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItem("Bankverbindung", IsNullable=false)]
        public BrowseBankverbindungBasisCollection Bankverbindungen
        {
            get { return bankverbindungenField; }
            set
            {
                bankverbindungenField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [XmlArrayItem("Beziehung", IsNullable=false)]
        public BrowseBeziehungBasisCollection Beziehungen
        {
            get { return beziehungenField; }
            set
            {
                beziehungenField = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public override IDataObject Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        public override IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public override void AddCollection(string key, IList collection)
        {
            if (collectionDictionary.ContainsKey(key))
            {
                return;
            }
            collectionDictionary.Add(key, collection);
        }

        public override void NotifyPropertyChanged(string info)
        {
            base.NotifyPropertyChanged(info);
        }
    }
}
