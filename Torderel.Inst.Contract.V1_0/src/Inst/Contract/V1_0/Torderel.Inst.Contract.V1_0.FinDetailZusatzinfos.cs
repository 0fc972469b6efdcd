#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FinDetailZusatzinfos")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailZusatzinfos")]
    public class FinDetailZusatzinfos : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private byte bundeslandMADField;
        
        private bool bundeslandMADFieldSpecified;
        
        private string bundeslandField;
        
        private string weitereInformationField;
        
        private byte kennzeichenPilotanwenderDueField;
        
        private bool kennzeichenPilotanwenderDueFieldSpecified;
        
        private string pruefzifferField;
        
        private string pruefzifferEStField;

        #region IDataObject interaction

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        
        [Torderel.Framework.Dataelements.DataelementAttribute(1783, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="Bdlandna", DeId="1783", Description="Datenelement 1783")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BundeslandMAD {
            get {
                return this.bundeslandMADField;
            }
            set {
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
        public bool BundeslandMADSpecified {
            get {
                return this.bundeslandMADFieldSpecified;
            }
            set {
                this.bundeslandMADFieldSpecified = value;
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2645, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="BUNDESLAND_INTE", DeId="2645", Description="Datenelement 2645")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                if ((value != this.Bundesland))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(627, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="BEM30", DeId="627", Description="Datenelement 627")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string WeitereInformation {
            get {
                return this.weitereInformationField;
            }
            set {
                if ((value != this.WeitereInformation))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.weitereInformationField = value;
                    this.NotifyPropertyChanged("WeitereInformation");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(1438, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="TEIDFUEP", DeId="1438", Description="Datenelement 1438")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenPilotanwenderDue {
            get {
                return this.kennzeichenPilotanwenderDueField;
            }
            set {
                if ((value != this.KennzeichenPilotanwenderDue))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPilotanwenderDueField = value;
                    this.NotifyPropertyChanged("KennzeichenPilotanwenderDue");
                }
                this.KennzeichenPilotanwenderDueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenPilotanwenderDueSpecified {
            get {
                return this.kennzeichenPilotanwenderDueFieldSpecified;
            }
            set {
                this.kennzeichenPilotanwenderDueFieldSpecified = value;
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(841, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="BEZ_2", DeId="841", Description="Datenelement 841")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Pruefziffer {
            get {
                return this.pruefzifferField;
            }
            set {
                if ((value != this.Pruefziffer))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.pruefzifferField = value;
                    this.NotifyPropertyChanged("Pruefziffer");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(841, "Torderel.Inst.Contract.V1_0")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NotSpecified, ShortHandExpression="BEZ_2", DeId="841", Description="Datenelement 841")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string PruefzifferESt {
            get {
                return this.pruefzifferEStField;
            }
            set {
                if ((value != this.PruefzifferESt))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.pruefzifferEStField = value;
                    this.NotifyPropertyChanged("PruefzifferESt");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region INotifyPropertyChanged Members

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        #region IDataObject Members

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        /// <summary>
        /// For automatic list update externally
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if (!collectionDictionary.ContainsKey(key)) {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
    }
}
