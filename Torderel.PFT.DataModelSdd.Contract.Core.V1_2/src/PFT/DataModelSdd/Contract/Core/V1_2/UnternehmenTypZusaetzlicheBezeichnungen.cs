namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypZusaetzlicheBezeichnungen")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypZusaetzlicheBezeichnungen")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UnternehmenTypZusaetzlicheBezeichnungen : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private string name2zeilig1Field;
        
        private string name2zeilig2Field;
        
        private string name3zeilig1Field;
        
        private string name3zeilig2Field;
        
        private string name3zeilig3Field;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="NAMEBTR2", DeId="2766", Description="Datenelement 2766")]
        [Torderel.Framework.Dataelements.Dataelement(2766, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name2zeilig1
        {
            get
            {
                return this.name2zeilig1Field;
            }
            set
            {
                if (value != this.Name2zeilig1)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.name2zeilig1Field = value;
                    this.NotifyPropertyChanged("Name2zeilig1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="NAMEBTR2", DeId="2766", Description="Datenelement 2766")]
        [Torderel.Framework.Dataelements.Dataelement(2766, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name2zeilig2
        {
            get
            {
                return this.name2zeilig2Field;
            }
            set
            {
                if (value != this.Name2zeilig2)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.name2zeilig2Field = value;
                    this.NotifyPropertyChanged("Name2zeilig2");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="NAMEBTR3", DeId="2765", Description="Datenelement 2765")]
        [Torderel.Framework.Dataelements.Dataelement(2765, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name3zeilig1
        {
            get
            {
                return this.name3zeilig1Field;
            }
            set
            {
                if (value != this.Name3zeilig1)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.name3zeilig1Field = value;
                    this.NotifyPropertyChanged("Name3zeilig1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="NAMEBTR3", DeId="2765", Description="Datenelement 2765")]
        [Torderel.Framework.Dataelements.Dataelement(2765, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name3zeilig2
        {
            get
            {
                return this.name3zeilig2Field;
            }
            set
            {
                if (value != this.Name3zeilig2)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.name3zeilig2Field = value;
                    this.NotifyPropertyChanged("Name3zeilig2");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="NAMEBTR3", DeId="2765", Description="Datenelement 2765")]
        [Torderel.Framework.Dataelements.Dataelement(2765, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name3zeilig3
        {
            get
            {
                return this.name3zeilig3Field;
            }
            set
            {
                if (value != this.Name3zeilig3)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.name3zeilig3Field = value;
                    this.NotifyPropertyChanged("Name3zeilig3");
                }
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
