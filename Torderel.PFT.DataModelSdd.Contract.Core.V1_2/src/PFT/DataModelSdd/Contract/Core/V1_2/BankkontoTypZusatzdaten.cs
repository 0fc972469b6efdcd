namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    /// <summary>
    /// Zusatzdaten zu Finanzkonten
    /// </summary>
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    [XmlSerializerAssemblyAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTypZusatzdaten")]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTypZusatzdaten")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    public class BankkontoTypZusatzdaten : IDataObject, INotifyPropertyChanged
    {
        
        private string kundenNummerField;
        
        private string waehrungField;
        
        private System.Nullable<decimal> kreditlinieField;
        
        private bool kreditlinieFieldSpecified;
        
        /// <summary>
        /// Kundennummer beim Kreditinstitut zu dem Finanzkonto
        /// </summary>
        /// <remarks>
        /// Offset:0
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2753", Description = "Datenelement 2753", ShortHandExpression = "KDNRBANK")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2753, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string KundenNummer
        {
            get
            {
                return this.kundenNummerField;
            }
            set
            {
                if ((value != KundenNummer))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kundenNummerField = value;
                    NotifyPropertyChanged("KundenNummer");
                }
            }
        }
        
        /// <summary>
        /// Kode der Währung des Finanzkontos laut ISO 4217
        /// </summary>
        /// <remarks>
        /// Offset:1
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2719", Description = "Datenelement 2719", ShortHandExpression = "WAEHRUNG_ISO")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2719, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string Waehrung
        {
            get
            {
                return this.waehrungField;
            }
            set
            {
                if ((value != Waehrung))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.waehrungField = value;
                    NotifyPropertyChanged("Waehrung");
                }
            }
        }
        
        /// <summary>
        /// Maximal zur Verfügung stehender Betrag auf dem Konto
        /// </summary>
        /// <remarks>
        /// Offset:2
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Numerical, DeId = "856", Description = "Datenelement 856", ShortHandExpression = "WERT10_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(856, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Kreditlinie
        {
            get
            {
                return this.kreditlinieField;
            }
            set
            {
                if ((value != Kreditlinie))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kreditlinieField = value;
                    NotifyPropertyChanged("Kreditlinie");
                }

                KreditlinieSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool KreditlinieSpecified
        {
            get
            {
                return this.kreditlinieFieldSpecified;
            }
            set
            {
                this.kreditlinieFieldSpecified = value;
            }
        }

        [XmlIgnoreAttribute()]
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
        private IDataObject _parent;
        public event PropertyChangedEventHandler PropertyChanged;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
