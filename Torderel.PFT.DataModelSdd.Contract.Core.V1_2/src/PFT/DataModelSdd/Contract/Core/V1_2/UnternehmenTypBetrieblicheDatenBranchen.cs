namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypBetrieblicheDatenBranchen")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypBetrieblicheDatenBranchen")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UnternehmenTypBetrieblicheDatenBranchen : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private string bezeichnungField;
        
        private string branchenschluesselField;
        
        private string branchenschluesselMADField;
        
        private System.Nullable<uint> branchenschluesselAltTORDERELField;
        
        private bool branchenschluesselAltTORDERELFieldSpecified;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="BRANCHENBEZ", DeId="2720", Description="Datenelement 2720")]
        [Torderel.Framework.Dataelements.Dataelement(2720, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                if (value != this.Bezeichnung)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="BRANCHENSCHL", DeId="2721", Description="Datenelement 2721")]
        [Torderel.Framework.Dataelements.Dataelement(2721, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Branchenschluessel
        {
            get
            {
                return this.branchenschluesselField;
            }
            set
            {
                if (value != this.Branchenschluessel)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.branchenschluesselField = value;
                    this.NotifyPropertyChanged("Branchenschluessel");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="BRANCHENSCHLMAD", DeId="2653", Description="Datenelement 2653")]
        [Torderel.Framework.Dataelements.Dataelement(2653, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string BranchenschluesselMAD
        {
            get
            {
                return this.branchenschluesselMADField;
            }
            set
            {
                if (value != this.BranchenschluesselMAD)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.branchenschluesselMADField = value;
                    this.NotifyPropertyChanged("BranchenschluesselMAD");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date_8Chars, ShortHandExpression="BRANCHE", DeId="230", Description="Datenelement 230")]
        [Torderel.Framework.Dataelements.Dataelement(230, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<uint> BranchenschluesselAltTORDEREL
        {
            get
            {
                return this.branchenschluesselAltTORDERELField;
            }
            set
            {
                if ((value != this.BranchenschluesselAltTORDEREL))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.branchenschluesselAltTORDERELField = value;
                    this.NotifyPropertyChanged("BranchenschluesselAltTORDEREL");
                }
                this.BranchenschluesselAltTORDERELSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BranchenschluesselAltTORDERELSpecified
        {
            get
            {
                return this.branchenschluesselAltTORDERELFieldSpecified;
            }
            set
            {
                this.branchenschluesselAltTORDERELFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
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

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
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
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
