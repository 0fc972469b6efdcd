namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypBetrieblicheDaten")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypBetrieblicheDaten")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UnternehmenTypBetrieblicheDaten : ZusatzdatenTyp, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Nullable<System.DateTime> gruendungsdatumField;
        
        private bool gruendungsdatumFieldSpecified;
        
        private System.Nullable<System.DateTime> aufloesungdatumField;
        
        private bool aufloesungdatumFieldSpecified;
        
        private string bundeslandField;
        
        private System.Nullable<byte> bundeslandMADField;
        
        private bool bundeslandMADFieldSpecified;
        
        private string wirtschaftsjahrField;
        
        private UnternehmenTypBetrieblicheDatenFirmensitz firmensitzField;
        
        private UnternehmenTypBetrieblicheDatenBranchen branchenField;
        
        private UnternehmenTypBetrieblicheDatenBranchen2008 branchen2008Field;
        
        private UnternehmenTypBetrieblicheDatenRegister registerField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date_8Chars, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> Gruendungsdatum
        {
            get
            {
                return this.gruendungsdatumField;
            }
            set
            {
                if ((value != this.Gruendungsdatum))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gruendungsdatumField = value;
                    this.NotifyPropertyChanged("Gruendungsdatum");
                }
                this.GruendungsdatumSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GruendungsdatumSpecified
        {
            get
            {
                return this.gruendungsdatumFieldSpecified;
            }
            set
            {
                this.gruendungsdatumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date_8Chars, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> Aufloesungdatum
        {
            get
            {
                return this.aufloesungdatumField;
            }
            set
            {
                if ((value != this.Aufloesungdatum))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.aufloesungdatumField = value;
                    this.NotifyPropertyChanged("Aufloesungdatum");
                }
                this.AufloesungdatumSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AufloesungdatumSpecified
        {
            get
            {
                return this.aufloesungdatumFieldSpecified;
            }
            set
            {
                this.aufloesungdatumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="BDLND_IN", DeId="2336", Description="Datenelement 2336")]
        [Torderel.Framework.Dataelements.Dataelement(2336, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland
        {
            get
            {
                return this.bundeslandField;
            }
            set
            {
                if (value != this.Bundesland)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="BDLANDNA", DeId="1783", Description="Datenelement 1783")]
        [Torderel.Framework.Dataelements.Dataelement(1783, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<byte> BundeslandMAD
        {
            get
            {
                return this.bundeslandMADField;
            }
            set
            {
                if ((value != this.BundeslandMAD))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandMADField = value;
                    this.NotifyPropertyChanged("BundeslandMAD");
                }
                this.BundeslandMADSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BundeslandMADSpecified
        {
            get
            {
                return this.bundeslandMADFieldSpecified;
            }
            set
            {
                this.bundeslandMADFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Compact, ShortHandExpression="WIJAHR", DeId="369", Description="Datenelement 369")]
        [Torderel.Framework.Dataelements.Dataelement(369, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Wirtschaftsjahr
        {
            get
            {
                return this.wirtschaftsjahrField;
            }
            set
            {
                if (value != this.Wirtschaftsjahr)
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wirtschaftsjahrField = value;
                    this.NotifyPropertyChanged("Wirtschaftsjahr");
                }
            }
        }

        public UnternehmenTypBetrieblicheDatenFirmensitz Firmensitz
        {
            get
            {
                return this.firmensitzField;
            }
            set
            {
                this.firmensitzField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        public UnternehmenTypBetrieblicheDatenBranchen Branchen
        {
            get
            {
                return this.branchenField;
            }
            set
            {
                this.branchenField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        public UnternehmenTypBetrieblicheDatenBranchen2008 Branchen2008
        {
            get
            {
                return this.branchen2008Field;
            }
            set
            {
                this.branchen2008Field = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        public UnternehmenTypBetrieblicheDatenRegister Register
        {
            get
            {
                return this.registerField;
            }
            set
            {
                this.registerField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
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
        
        public override System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public override void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public override void NotifyPropertyChanged(string info)
        {
            base.NotifyPropertyChanged(info);
        }

        public override void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
