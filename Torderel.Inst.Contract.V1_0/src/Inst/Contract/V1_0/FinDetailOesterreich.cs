namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// &lt;div&gt;&lt;p xmlns=&quot;http://www.w3.org/1999/xhtml&quot;&gt;Inhalt der steuerlichen Daten im Finanzamtsdirektor. Struktur und Format der Anzeigedaten des Finanzamtverzeichnisses.&lt;/p&gt;&lt;/div&gt;
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Torderel.Inst.Contract.V1_0.FinDetailOesterreich", Namespace="http://xml.torderel.de/inst/v01")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailOesterreich")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinDetailOesterreich : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private string bundeslandField;
        private string gueltigBisField;
        private FinDetailOesterreichHauptfinanzamt hauptfinanzamtField;
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 2101", ShortHandExpression="BDLAND_A", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="2101")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2101, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                if ((value != this.Bundesland)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 398", ShortHandExpression="MONJAHR", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="398")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        public FinDetailOesterreichHauptfinanzamt Hauptfinanzamt {
            get {
                return this.hauptfinanzamtField;
            }
            set {
                this.hauptfinanzamtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.Parent" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        #pragma warning disable 0067

        /// <summary>
        /// <see cref="System.ComponentModel.INotifyPropertyChanged.PropertyChanged" />
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 0067

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.NotifyPropertyChanged(String)" />
        /// </summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.GetCollection(System.String)" />
        /// </summary>
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.AddCollection(System.String, System.Collections.IList)" />
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Overwrites the <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" /> method for an special action mode.
        /// See <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" />.
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
