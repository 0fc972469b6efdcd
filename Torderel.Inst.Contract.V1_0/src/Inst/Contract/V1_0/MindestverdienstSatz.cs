namespace Torderel.Inst.Contract.V1_0
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.MindestverdienstSatz")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.MindestverdienstSatz")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MindestverdienstSatz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
    {
        private decimal mindestverdienstOstField;
        private bool mindestverdienstOstFieldSpecified;
        private decimal mindestverdienstWestField;
        private bool mindestverdienstWestFieldSpecified;
        private MindestverdienstSatz _clone;
        private Torderel.Inst.Contract.V1_0.AktionTyp _action;

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "WERT6_2", DeId = "639", Description = "Datenelement 639")]
        [Torderel.Framework.Dataelements.DataelementAttribute(639, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal MindestverdienstOst
        {
            get
            {
                return this.mindestverdienstOstField;
            }
            set
            {
                if ((value.Equals(this.MindestverdienstOst) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.mindestverdienstOstField = value;
                    this.NotifyPropertyChanged("MindestverdienstOst");
                }
                this.MindestverdienstOstSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MindestverdienstOstSpecified
        {
            get
            {
                return this.mindestverdienstOstFieldSpecified;
            }
            set
            {
                this.mindestverdienstOstFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "WERT6_2", DeId = "639", Description = "Datenelement 639")]
        [Torderel.Framework.Dataelements.DataelementAttribute(639, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal MindestverdienstWest
        {
            get
            {
                return this.mindestverdienstWestField;
            }
            set
            {
                if ((value.Equals(this.MindestverdienstWest) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.mindestverdienstWestField = value;
                    this.NotifyPropertyChanged("MindestverdienstWest");
                }
                this.MindestverdienstWestSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MindestverdienstWestSpecified
        {
            get
            {
                return this.mindestverdienstWestFieldSpecified;
            }
            set
            {
                this.mindestverdienstWestFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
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

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public override void NotifyPropertyChanged(string info)
        {
            base.NotifyPropertyChanged(info);
        }

        public override System.Collections.IList GetCollection(string key)
        {
            return Torderel.Inst.Contract.V1_0.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        public override void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        public override object Clone()
        {
            if ((this._clone == null))
            {
                return Torderel.Inst.Contract.V1_0.SddHelper.Clone(this);
            }
            else
            {
                return this._clone;
            }
        }

        public override void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((MindestverdienstSatz)(this.Clone()));
                this._action = Torderel.Inst.Contract.V1_0.SddHelper.GetAction(this);
                if ((this._action != null))
                {
                    this._action = ((Torderel.Inst.Contract.V1_0.AktionTyp)(this._action.Clone()));
                }
            }
        }

        public override void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }

        public override void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            Torderel.Inst.Contract.V1_0.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, true);
            if ((this._action != null))
            {
                if ((this._action.Typ == Torderel.Inst.Contract.V1_0.AktionArt.Aendern))
                {
                    ((Torderel.Inst.Contract.V1_0.AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }

        public override void ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt typ, bool undo)
        {
            Torderel.Inst.Contract.V1_0.SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete()
        {
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.MindestverdienstSatz");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}
