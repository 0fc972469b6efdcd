namespace Torderel.Inst.Contract.V1_0
{

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.UmeSatzIntern")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.UmeSatzIntern")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UmeSatzIntern : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
    {
        private decimal erstattungssatzField;
        private bool erstattungssatzFieldSpecified;
        private byte bbgU1U2MutterField;
        private bool bbgU1U2MutterFieldSpecified;
        private decimal umlageBeitragSatzField;
        private bool umlageBeitragSatzFieldSpecified;
        private byte bbgU2BeschVerbotField;
        private bool bbgU2BeschVerbotFieldSpecified;
        private byte kennz_Tat_PauschField;
        private bool kennz_Tat_PauschFieldSpecified;
        private decimal erst_Tat_PauschField;
        private bool erst_Tat_PauschFieldSpecified;
        private string artField;
        private UmeSatzIntern _clone;
        private Torderel.Inst.Contract.V1_0.AktionTyp _action;

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erstattungssatz
        {
            get
            {
                return this.erstattungssatzField;
            }
            set
            {
                if ((value.Equals(this.Erstattungssatz) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.erstattungssatzField = value;
                    this.NotifyPropertyChanged("Erstattungssatz");
                }
                this.ErstattungssatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErstattungssatzSpecified
        {
            get
            {
                return this.erstattungssatzFieldSpecified;
            }
            set
            {
                this.erstattungssatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BbgU1U2Mutter
        {
            get
            {
                return this.bbgU1U2MutterField;
            }
            set
            {
                if ((value.Equals(this.BbgU1U2Mutter) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.bbgU1U2MutterField = value;
                    this.NotifyPropertyChanged("BbgU1U2Mutter");
                }
                this.BbgU1U2MutterSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BbgU1U2MutterSpecified
        {
            get
            {
                return this.bbgU1U2MutterFieldSpecified;
            }
            set
            {
                this.bbgU1U2MutterFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "PROZ2_2", DeId = "907", Description = "Datenelement 907")]
        [Torderel.Framework.Dataelements.DataelementAttribute(907, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal UmlageBeitragSatz
        {
            get
            {
                return this.umlageBeitragSatzField;
            }
            set
            {
                if ((value.Equals(this.UmlageBeitragSatz) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.umlageBeitragSatzField = value;
                    this.NotifyPropertyChanged("UmlageBeitragSatz");
                }
                this.UmlageBeitragSatzSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UmlageBeitragSatzSpecified
        {
            get
            {
                return this.umlageBeitragSatzFieldSpecified;
            }
            set
            {
                this.umlageBeitragSatzFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BbgU2BeschVerbot
        {
            get
            {
                return this.bbgU2BeschVerbotField;
            }
            set
            {
                if ((value.Equals(this.BbgU2BeschVerbot) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.bbgU2BeschVerbotField = value;
                    this.NotifyPropertyChanged("BbgU2BeschVerbot");
                }
                this.BbgU2BeschVerbotSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BbgU2BeschVerbotSpecified
        {
            get
            {
                return this.bbgU2BeschVerbotFieldSpecified;
            }
            set
            {
                this.bbgU2BeschVerbotFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "ERSTATTUNG_TP", DeId = "2727", Description = "Datenelement 2727")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2727, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Kennz_Tat_Pausch
        {
            get
            {
                return this.kennz_Tat_PauschField;
            }
            set
            {
                if ((value.Equals(this.Kennz_Tat_Pausch) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.kennz_Tat_PauschField = value;
                    this.NotifyPropertyChanged("Kennz_Tat_Pausch");
                }
                this.Kennz_Tat_PauschSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kennz_Tat_PauschSpecified
        {
            get
            {
                return this.kennz_Tat_PauschFieldSpecified;
            }
            set
            {
                this.kennz_Tat_PauschFieldSpecified = value;
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression = "PROZENTSATZ_IN_", DeId = "2722", Description = "Datenelement 2722")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2722, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erst_Tat_Pausch
        {
            get
            {
                return this.erst_Tat_PauschField;
            }
            set
            {
                if ((value.Equals(this.Erst_Tat_Pausch) != true))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.erst_Tat_PauschField = value;
                    this.NotifyPropertyChanged("Erst_Tat_Pausch");
                }
                this.Erst_Tat_PauschSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erst_Tat_PauschSpecified
        {
            get
            {
                return this.erst_Tat_PauschFieldSpecified;
            }
            set
            {
                this.erst_Tat_PauschFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Type, ShortHandExpression = "ART_UMLAGE", DeId = "2726", Description = "Datenelement 2726")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2726, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Art
        {
            get
            {
                return this.artField;
            }
            set
            {
                if ((value != this.Art))
                {
                    this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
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
                this._clone = ((UmeSatzIntern)(this.Clone()));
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
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.UmeSatzIntern");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}
