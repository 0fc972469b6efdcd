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
    /// Zinssätze für Finanzkonten
    /// </summary>
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    [XmlSerializerAssemblyAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTypZinssaetze")]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTypZinssaetze")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    public class BankkontoTypZinssaetze : IDataObject, INotifyPropertyChanged
    {
        
        private System.Nullable<decimal> sollzinsField;
        
        private bool sollzinsFieldSpecified;
        
        private System.Nullable<decimal> habenzinsField;
        
        private bool habenzinsFieldSpecified;
        
        private System.Nullable<decimal> ueberziehungszinsField;
        
        private bool ueberziehungszinsFieldSpecified;
        
        /// <summary>
        /// Prozentsatz der laufenden Sollzinsen für das Finanzkonto. Der Sollzinssatz ist auf drei richtest zu stellende Stellen zu runden (vgl. BFH-Urteil vom 24.03.2009, X R 34/07).
        /// </summary>
        /// <remarks>
        /// Offset:0
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Numerical, DeId = "2789", Description = "Datenelement 2789", ShortHandExpression = "PROZR3_3")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2789, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sollzins
        {
            get
            {
                return this.sollzinsField;
            }
            set
            {
                if ((value != Sollzins))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.sollzinsField = value;
                    NotifyPropertyChanged("Sollzins");
                }

                SollzinsSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool SollzinsSpecified
        {
            get
            {
                return this.sollzinsFieldSpecified;
            }
            set
            {
                this.sollzinsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Prozentsatz der laufenden Habenzinsen für das Finanzkonto. Der Habenzinssatz ist auf drei richtest zu stellende Stellen zu runden (vgl. BFH-Urteil vom 24.03.2009, X R 34/07).
        /// </summary>
        /// <remarks>
        /// Offset:1
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Numerical, DeId = "2789", Description = "Datenelement 2789", ShortHandExpression = "PROZR3_3")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2789, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Habenzins
        {
            get
            {
                return this.habenzinsField;
            }
            set
            {
                if ((value != Habenzins))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.habenzinsField = value;
                    NotifyPropertyChanged("Habenzins");
                }

                HabenzinsSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool HabenzinsSpecified
        {
            get
            {
                return this.habenzinsFieldSpecified;
            }
            set
            {
                this.habenzinsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Prozentsatz der Überziehungszinsen für das Finanzkonto
        /// </summary>
        /// <remarks>
        /// Offset:2
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Numerical, DeId = "2789", Description = "Datenelement 2789", ShortHandExpression = "PROZR3_3")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2789, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Ueberziehungszins
        {
            get
            {
                return this.ueberziehungszinsField;
            }
            set
            {
                if ((value != Ueberziehungszins))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ueberziehungszinsField = value;
                    NotifyPropertyChanged("Ueberziehungszins");
                }

                UeberziehungszinsSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool UeberziehungszinsSpecified
        {
            get
            {
                return this.ueberziehungszinsFieldSpecified;
            }
            set
            {
                this.ueberziehungszinsFieldSpecified = value;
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
