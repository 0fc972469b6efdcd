namespace Torderel.Inst.Contract.V1_0
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.PruefungenAnlage19Satz")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.PruefungenAnlage19Satz")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PruefungenAnlage19Satz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
    {
        private byte pruefungenAnlage19Field;
        private PruefungenAnlage19Satz _clone;
        private Torderel.Inst.Contract.V1_0.AktionTyp _action;

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Type, ShortHandExpression = "ANLAGE_19", DeId = "2747", Description = "Datenelement 2747")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2747, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte PruefungenAnlage19
        {
            get
            {
                return this.pruefungenAnlage19Field;
            }
            set
            {
                if ((value.Equals(this.PruefungenAnlage19) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.pruefungenAnlage19Field = value;
                    this.NotifyPropertyChanged("PruefungenAnlage19");
                }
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
                this._clone = ((PruefungenAnlage19Satz)(this.Clone()));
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
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.PruefungenAnlage19Satz");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}
