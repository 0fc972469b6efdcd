namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// &lt;div&gt;&lt;p xmlns=&quot;http://www.w3.org/1999/xhtml&quot;&gt;Daten des Finanzamtes im Finanzamtsverzeichnis: Daten des Hauptfinanzamtes.&lt;/p&gt;&lt;/div&gt;
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Torderel.Inst.Contract.V1_0.FinDetailOesterreichHauptfinanzamt", Namespace="http://xml.torderel.de/inst/v01")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FinDetailOesterreichHauptfinanzamt")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinDetailOesterreichHauptfinanzamt : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private ulong nummerField;
        /// <summary>
        /// XmlSerializer writes Nummer only while this flag is true, and sets it when the element
        /// is read. A ulong cannot be null, so this flag is the only way to tell "absent" from 0.
        /// </summary>
        private bool nummerFieldSpecified;
        private string landField;
        private string instIDField;
        private string kennzeichenLoeschungField;
        private bool istGeloeschtField;
        private bool istGeloeschtFieldSpecified;
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 1826", ShortHandExpression="ID10", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="1826")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                // Only a real change marks the object as changed and notifies listeners. The state
                // is recorded before the field takes the new value.
                if ((value != this.Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
                // This runs even when the value is unchanged, so assigning the default still marks
                // the element as present. On a new object, Nummer = 0 raises no change and no
                // notification, yet NummerSpecified becomes true and the element is written as 0.
                this.NummerSpecified = true;
            }
        }
        
        /// <summary>
        /// <see cref="Torderel.Inst.Contract.V1_0.FinDetailOesterreichHauptfinanzamt.Nummer" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 2119", ShortHandExpression="NATISO", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="2119")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                // String != compares by value, so assigning an equal string, or null over null,
                // changes nothing. Strings need no Specified flag; a null value is simply not
                // written.
                if ((value != this.Land)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 2082", ShortHandExpression="INSTNR", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="2082")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 1433", ShortHandExpression="LOESCHKZ", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="1433")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value != this.KennzeichenLoeschung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    this.NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                if ((value != this.IstGeloescht)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    this.NotifyPropertyChanged("IstGeloescht");
                }
                // Same rule as Nummer: assigning false to a new object still makes
                // IstGeloeschtSpecified true, so the element is written as false instead of being
                // left out.
                this.IstGeloeschtSpecified = true;
            }
        }
        
        /// <summary>
        /// <see cref="Torderel.Inst.Contract.V1_0.FinDetailOesterreichHauptfinanzamt.IstGeloescht" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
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
            // This is a plain assignment, so changing the parent neither marks a change nor
            // notifies. The property is excluded from XML, so the back reference to the owner is
            // never written and cannot loop.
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
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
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
            // The first list registered under a key wins. A later call with the same key is
            // ignored instead of throwing, and the new list is not stored.
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// Overwrites the <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" /> method for an special action mode.
        /// See <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" />.
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            // Every field setter funnels through here, so overriding this changes how each edit is
            // recorded.
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
