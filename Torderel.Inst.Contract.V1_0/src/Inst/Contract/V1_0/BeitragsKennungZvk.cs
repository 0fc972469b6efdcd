using System.ComponentModel;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;

namespace Torderel.Inst.Contract.V1_0 {
    [GeneratedCode("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "Torderel.Inst.Contract.V1_0.BeitragsKennungZvk", Namespace = "http://xml.torderel.de/inst/v01")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.BeitragsKennungZvk")]
    [XmlSerializerAssemblyAttribute()]
    public class BeitragsKennungZvk : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject 
    {

        private BeitragssatzZvkCollection beitragssaetzeZvkField;
        
        private byte kennungField;
        
        private IDataObject _parent;
        
        private BeitragsKennungZvk _clone;

        private AktionTyp _action;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        
        [XmlArrayItem("BeitragssatzZvk", IsNullable=false)]
        public BeitragssatzZvkCollection BeitragssaetzeZvk {
            get {
                return this.beitragssaetzeZvkField;
            }
            set {
                this.beitragssaetzeZvkField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [XmlAttribute]
        [SddFieldInfo(Style=SddFieldStyleEnum.CodeString, ShortHandExpression="BS_K", DeId="2634", Description="Datenelement 2634")]
        [Dataelement(2634, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte Kennung {
            get {
                return this.kennungField;
            }
            set {
                if ((value !=  this.Kennung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennungField = value;
                    this.NotifyPropertyChanged("Kennung");
                }
            }
        }
        
        
        [XmlIgnore()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone()
        {
            if ((this._clone == null))
            {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((BeitragsKennungZvk)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null))
                {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }

        public virtual void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null))
            {
                if ((this._action.Typ == AktionArt.Aendern))
                {
                    AktionTypCollection coll = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                    coll.Add(this._action);
                }
                this._action = null;
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete()
        {
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.BeitragsKennungZvk");
            if ((list != null))
            {
                list.Remove(this);
            }
        }
    }

}
