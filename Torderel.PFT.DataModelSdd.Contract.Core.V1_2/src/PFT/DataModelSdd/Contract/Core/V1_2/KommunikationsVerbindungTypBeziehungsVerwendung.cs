using System;
using System.Xml.Serialization;
using Torderel.Framework.Dataelements;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Validation;
using System.ComponentModel;
using System.Collections;

#pragma warning disable 1591

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    /// <remarks/>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationsVerbindungTypBeziehungsVerwendung")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.KommunikationsVerbindungTypBeziehungsVerwendung")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class KommunikationsVerbindungTypBeziehungsVerwendung : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private System.Nullable<System.DateTime> datumVonField;
        private bool datumVonFieldSpecified;
        private System.Nullable<System.DateTime> datumBisField;
        private bool datumBisFieldSpecified;
        private System.Guid idField;
        private System.Guid beziehungIDField;
        private ushort artField;
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private IDataObject _parent;
        private KommunikationsVerbindungTypBeziehungsVerwendung _clone;
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        [SddFieldInfo(Style = SddFieldStyleEnum.DateString, ShortHandExpression = "DAT", DeId = "12", Description = "Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon
        {
            get
            {
                return this.datumVonField;
            }
            set
            {
                if ((this.datumVonField.HasValue != value.HasValue) ||
                    (this.datumVonField.HasValue &&
                    value.HasValue &&
                    this.datumVonField.Value.Ticks != value.Value.Ticks))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.datumVonField = value;
                    NotifyPropertyChanged("DatumVon");
                }
                DatumVonSpecified = true;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVonSpecified
        {
            get
            {
                return this.datumVonFieldSpecified;
            }
            set
            {
                this.datumVonFieldSpecified = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        [SddFieldInfo(Style = SddFieldStyleEnum.DateString, ShortHandExpression = "DAT", DeId = "12", Description = "Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")] 
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis
        {
            get
            {
                return this.datumBisField;
            }
            set
            {
                if ((this.datumBisField.HasValue != value.HasValue) ||
                    (this.datumBisField.HasValue &&
                    value.HasValue &&
                    this.datumBisField.Value.Ticks != value.Value.Ticks))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.datumBisField = value;
                    NotifyPropertyChanged("DatumBis");
                }
                DatumBisSpecified = true;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumBisSpecified
        {
            get
            {
                return this.datumBisFieldSpecified;
            }
            set
            {
                this.datumBisFieldSpecified = value;
            }
        }

        /// <remarks/>
        [Browsable(false)]
        [XmlIgnore]
        public bool IDSpecified
        {
            get
            {
                return ID != System.Guid.Empty;
            }
            set
            {

            }            
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style = SddFieldStyleEnum.Guid, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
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
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    NotifyPropertyChanged("ID");
                }

                IDSpecified = true;
            }
        }

        /// <remarks/>
        [Browsable(false)]
        [XmlIgnore]
        public bool BeziehungIDSpecified
        {
            get
            {
                return BeziehungID != System.Guid.Empty;
            }
            set
            {

            }            
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style = SddFieldStyleEnum.Guid, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]   
        public System.Guid BeziehungID
        {
            get
            {
                return this.beziehungIDField;
            }
            set
            {
                if (value != this.BeziehungID)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);                
                    this.beziehungIDField = value;
                    NotifyPropertyChanged("BeziehungID");
                }
                BeziehungIDSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style = SddFieldStyleEnum.Guid, ShortHandExpression = "VERWKOM", DeId = "2663", Description = "Datenelement 2663")]
        [Dataelement(2663, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ushort Art
        {
            get
            {
                return this.artField;
            }
            set
            {
                if (value != this.Art)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);                
                    this.artField = value;
                    NotifyPropertyChanged("Art");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style = SddFieldStyleEnum.DateString, ShortHandExpression = "TIME_S", DeId = "692", Description = "Datenelement 692")]
        [Dataelement(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]  
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }
                AenderungsTimestampSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified
        {
            get
            {
                return this.aenderungsTimestampFieldSpecified;
            }
            set
            {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

#region Implementierung der Schnittstelle IDataObject
       [System.Xml.Serialization.XmlIgnore]
       [Browsable(false)] 
        public virtual IDataObject Parent
        {
            get
            {
                return _parent;
            }

            set
            {
                _parent = value;
            }
        }
        #endregion




#region Implementierung der Schnittstelle INotifyPropertyChanged
        /// <remarks/>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

#region Implementierung der Schnittstelle ICollectionObject

        /// <remarks/>
        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }


        /// <remarks/>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }

#endregion


#region INotifyPropertyChange

        /// <remarks/>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
#endregion

#region Clone-operations


        /// <remarks/>
        public virtual object Clone()
        {
            return SddHelper.Clone(this);
        }


#endregion

#region IEditableObject Member

        /// <remarks/>
        public virtual void BeginEdit()
        {
            if (this._clone == null)
                this._clone = (KommunikationsVerbindungTypBeziehungsVerwendung)this.Clone();
        }


        /// <remarks/>
        public virtual void EndEdit()
        {
            this._clone = null;
        }


        /// <remarks/>
        public virtual void CancelEdit()
        {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }

#endregion

#region statusbehandlung

        /// <remarks/>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

#endregion

#region Standardimplementierung der Operation Delete

        /// <remarks/>
        public virtual void Delete()
        {
            System.Collections.IList parent = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationsVerbindungTypBeziehungsVerwendung");
            if (parent != null)
                parent.Remove(this);
        }

#endregion

    }

}
