namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KontaktTyp")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.KontaktTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KontaktTyp : BasisAdressatTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string bezeichnungField;

        private KontaktTypZusatzdaten zusatzdatenField;

        private KontaktTyp _clone;


        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Required, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        [Torderel.Framework.Dataelements.Dataelement(2750, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public new string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnungField = value;
                    NotifyPropertyChanged("Bezeichnung");
                }
            }
        }

        public new KontaktTypZusatzdaten Zusatzdaten {
            get {
                return this.zusatzdatenField;
            }
            set {
                this.zusatzdatenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }

        public override object Clone() {
            return SddHelper.Clone(this);
        }

        public override void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((KontaktTyp)(this.Clone()));
            }
        }

        public override void EndEdit() {
            this._clone = null;
        }

        public override void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete() {
            System.Collections.IList collection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KontaktTyp");
            if ((collection != null)) {
                collection.Remove(this);
            }
        }
    }
}
