using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.de/SDD/v01_2", TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel")]
    [XmlSerializerAssembly()]
    public class HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        private System.Nullable<DateTime> gueltigVonField;
        private System.Nullable<DateTime> gueltigBisField;
        private string wertField;
        private IDataObject _parent;
        [XmlElement(DataType = "date", IsNullable = true)]
        public System.Nullable<DateTime> GueltigVon
        {
            get
            {
                return this.gueltigVonField;
            }
            set
            {
                if (((value.HasValue != this.GueltigVon.HasValue)
                            || (value.HasValue
                                && (value != this.GueltigVon))))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        [XmlElement(DataType = "date", IsNullable = true)]
        public System.Nullable<DateTime> GueltigBis
        {
            get
            {
                return this.gueltigBisField;
            }
            set
            {
                if (((value.HasValue != this.GueltigBis.HasValue)
                            || (value.HasValue
                                && (value != this.GueltigBis))))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        [XmlElement(IsNullable = true)]
        public string Wert
        {
            get
            {
                return this.wertField;
            }
            set
            {
                if ((value != this.Wert))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        [XmlIgnore()]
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
        public event PropertyChangedEventHandler PropertyChanged;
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
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public virtual object Clone()
        {
            return SddHelper.Clone(this);
        }
        private HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel _clone;
        public virtual void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel)this.Clone();
            }
        }
        public virtual void EndEdit()
        {
            this._clone = null;
        }
        public virtual void CancelEdit()
        {
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        public virtual void Delete()
        {
            IList collection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel");
            if (collection != null) collection.Remove(this);
        }
    }
}
