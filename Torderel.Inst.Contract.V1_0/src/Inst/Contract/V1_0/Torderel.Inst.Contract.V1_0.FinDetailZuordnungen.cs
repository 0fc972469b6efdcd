namespace Torderel.Inst.Contract.V1_0
{
    using System.Xml.Serialization;
    using System;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.contracts.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailZuordnungen")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailZuordnungen")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinDetailZuordnungen : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private FinDetailZuordnungenAnnehmendeStelle annehmendeStelleField;
        
        private FinDetailZuordnungenKassenfinanzamt kassenfinanzamtField;
        
        private FinDetailZuordnungenFinanzamtFuerErbschaftsteuer finanzamtFuerErbschaftsteuerField;
        
        private FinDetailZuordnungenFinanzamtFuerUSTVoranmeldung finanzamtFuerUSTVoranmeldungField;
        
        private FinDetailZuordnungenOberfinanzdirektion oberfinanzdirektionField;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public FinDetailZuordnungenAnnehmendeStelle AnnehmendeStelle {
            get {
                return this.annehmendeStelleField;
            }
            set {
                this.annehmendeStelleField = value;
                if (value != null)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                };
            }
        }
        
        public FinDetailZuordnungenKassenfinanzamt Kassenfinanzamt {
            get {
                return this.kassenfinanzamtField;
            }
            set {
                this.kassenfinanzamtField = value;
                if (value != null)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                };
            }
        }
        
        public FinDetailZuordnungenFinanzamtFuerErbschaftsteuer FinanzamtFuerErbschaftsteuer {
            get {
                return this.finanzamtFuerErbschaftsteuerField;
            }
            set {
                this.finanzamtFuerErbschaftsteuerField = value;
                if (value != null)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                };
            }
        }
        
        public FinDetailZuordnungenFinanzamtFuerUSTVoranmeldung FinanzamtFuerUSTVoranmeldung {
            get {
                return this.finanzamtFuerUSTVoranmeldungField;
            }
            set {
                this.finanzamtFuerUSTVoranmeldungField = value;
                if (value != null)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                };
            }
        }
        
        public FinDetailZuordnungenOberfinanzdirektion Oberfinanzdirektion {
            get {
                return this.oberfinanzdirektionField;
            }
            set {
                this.oberfinanzdirektionField = value;
                if (value != null)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                };
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);        
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if((collectionDictionary.ContainsKey(key) == false))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}
