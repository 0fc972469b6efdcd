namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieGesellschafter")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieGesellschafter")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HistorieGesellschafter : HistorieTyp, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private HistorieGesellschafterBeteiligungArtCollection beteiligungArtField;
        
        private HistorieGesellschafterBeteiligungProzentCollection beteiligungProzentField;
        
        private HistorieGesellschafterBeteiligungBetragCollection beteiligungBetragField;
        
        private HistorieGesellschafterEingezahltesKapitalCollection eingezahltesKapitalField;
        
        private HistorieGesellschafterProVertLiquidationserloesCollection proVertLiquidationserloesField;
        
        private HistorieGesellschafter _clone;
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlElementAttribute("BeteiligungArt")]
        public HistorieGesellschafterBeteiligungArtCollection BeteiligungArt {
            get {
                return this.beteiligungArtField;
            }
            set {
                this.beteiligungArtField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BeteiligungProzent")]
        public HistorieGesellschafterBeteiligungProzentCollection BeteiligungProzent {
            get {
                return this.beteiligungProzentField;
            }
            set {
                this.beteiligungProzentField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BeteiligungBetrag")]
        public HistorieGesellschafterBeteiligungBetragCollection BeteiligungBetrag {
            get {
                return this.beteiligungBetragField;
            }
            set {
                this.beteiligungBetragField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EingezahltesKapital")]
        public HistorieGesellschafterEingezahltesKapitalCollection EingezahltesKapital {
            get {
                return this.eingezahltesKapitalField;
            }
            set {
                this.eingezahltesKapitalField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProVertLiquidationserloes")]
        public HistorieGesellschafterProVertLiquidationserloesCollection ProVertLiquidationserloes {
            get {
                return this.proVertLiquidationserloesField;
            }
            set {
                this.proVertLiquidationserloesField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }
        
        public override global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public override void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        public override object Clone() {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
        }
        
        public override void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieGesellschafter)(this.Clone()));
            }
        }
        
        public override void EndEdit() {
            this._clone = null;
        }
        
        public override void CancelEdit() {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public override void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public override void Delete() {
            global::System.Collections.IList list = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieGesellschafter");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
}
