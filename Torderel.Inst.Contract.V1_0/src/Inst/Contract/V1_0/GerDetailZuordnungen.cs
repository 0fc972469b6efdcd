namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// &lt;div&gt;&lt;p xmlns=&quot;http://www.w3.org/1999/xhtml&quot;&gt;Zuordnung der Gerichte (Stufe bezogen).&lt;/p&gt;&lt;/div&gt;
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Torderel.Inst.Contract.V1_0.GerDetailZuordnungen", Namespace="http://xml.torderel.de/inst/v01")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GerDetailZuordnungen")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class GerDetailZuordnungen : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        /// <summary>
        /// Each of the five court assignments is optional and held by this object. Assigning a
        /// non-null one sets its Parent to this.
        /// </summary>
        private GerDetailZuordnungenKfH kfHField;
        private GerDetailZuordnungenMahngericht mahngerichtField;
        private GerDetailZuordnungenFamiliengericht familiengerichtField;
        private GerDetailZuordnungenLandgericht landgerichtField;
        private GerDetailZuordnungenOberlandesgericht oberlandesgerichtField;
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public GerDetailZuordnungenKfH KfH {
            get {
                return this.kfHField;
            }
            set {
                // The field is written before the null check, so assigning null removes the
                // assignment without marking a change. A non-null value marks a change even when
                // it is the instance already held, and no PropertyChanged is raised. The four
                // setters below follow the same rule.
                this.kfHField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    // The child now reports this object as its parent, even if it was previously
                    // held by another GerDetailZuordnungen.
                    value.Parent = this;
                }
            }
        }
        
        public GerDetailZuordnungenMahngericht Mahngericht {
            get {
                return this.mahngerichtField;
            }
            set {
                this.mahngerichtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GerDetailZuordnungenFamiliengericht Familiengericht {
            get {
                return this.familiengerichtField;
            }
            set {
                this.familiengerichtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GerDetailZuordnungenLandgericht Landgericht {
            get {
                return this.landgerichtField;
            }
            set {
                this.landgerichtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public GerDetailZuordnungenOberlandesgericht Oberlandesgericht {
            get {
                return this.oberlandesgerichtField;
            }
            set {
                this.oberlandesgerichtField = value;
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
                // The owning GerDetail sets this when it receives the object through its
                // Zuordnungen setter. The property is excluded from XML, so the back reference is
                // never written.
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
            // A duplicate key is ignored without an error; the list registered first stays in use.
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Overwrites the <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" /> method for an special action mode.
        /// See <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" />.
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            // All five child setters mark their change through this call.
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
