namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KontaktTypZusatzdaten")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.KontaktTypZusatzdaten")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KontaktTypZusatzdaten : ZusatzdatenTyp, System.ComponentModel.INotifyPropertyChanged {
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

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
