    #pragma warning disable 1591

    namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
        using System;
        using System.Xml.Serialization;
        using System.Collections;
        using System.Xml.Schema;
        using System.ComponentModel;
        using System.CodeDom.Compiler;
        using Torderel.Framework.Dataelements;
        using Torderel.Framework.Validation;
        using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
        using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
        
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieGesellschafterEingezahltesKapital")]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieGesellschafterEingezahltesKapital")]
        [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
        [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
        public class HistorieGesellschafterEingezahltesKapital : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject {
            
            private System.Nullable<System.DateTime> gueltigVonField;
            
            private System.Nullable<System.DateTime> gueltigBisField;
            
            private System.Nullable<decimal> wertField;

            [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
            [SddFieldInfo(Style=SddFieldStyleEnum.AddressedDate, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
            [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
            [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
            public System.Nullable<System.DateTime> GueltigVon {
                get {
                    return this.gueltigVonField;
                }
                set {
                    System.Nullable<System.DateTime> refValue_GueltigVon = value;
                    if ((refValue_GueltigVon.HasValue != GueltigVon.HasValue || (refValue_GueltigVon.HasValue == true && refValue_GueltigVon.GetValueOrDefault() != GueltigVon.GetValueOrDefault()))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.gueltigVonField = value;
                        this.NotifyPropertyChanged("GueltigVon");
                    }
                }
            }
            
            [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
            [SddFieldInfo(Style=SddFieldStyleEnum.AddressedDate, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
            [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
            [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
            public System.Nullable<System.DateTime> GueltigBis {
                get {
                    return this.gueltigBisField;
                }
                set {
                    System.Nullable<System.DateTime> refValue_GueltigBis = value;
                    if ((refValue_GueltigBis.HasValue != GueltigBis.HasValue || (refValue_GueltigBis.HasValue == true && refValue_GueltigBis.GetValueOrDefault() != GueltigBis.GetValueOrDefault()))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.gueltigBisField = value;
                        this.NotifyPropertyChanged("GueltigBis");
                    }
                }
            }
            
            [Dataelement(856, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
            [SddFieldInfo(Style=SddFieldStyleEnum.AddressedDate, ShortHandExpression="WERT10_2", DeId="856", Description="Datenelement 856")]
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            [System.ComponentModel.TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
            public System.Nullable<decimal> Wert {
                get {
                    return this.wertField;
                }
                set {
                    System.Nullable<decimal> refValue_Wert = value;
                    if (((refValue_Wert.GetValueOrDefault() != Wert.GetValueOrDefault()) 
                                || (refValue_Wert.HasValue != Wert.HasValue))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.wertField = value;
                        this.NotifyPropertyChanged("Wert");
                    }
                }
            }
            
            private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

            [System.Xml.Serialization.XmlIgnore()]
            [Browsable(false)]
            public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
                get {
                    return this._parent;
                }
                set {
                    this._parent = value;
                }
            }

            private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary =
                        new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public virtual System.Collections.IList GetCollection(string key) {
                return SddHelper.GetCollection(this, collectionDictionary, key);
            }
            
            public virtual void AddCollection(string key, System.Collections.IList collection)
            {
                if (collectionDictionary.ContainsKey(key) == false) {
                    collectionDictionary.Add(key, collection);
                }
            }
            

            public virtual void NotifyPropertyChanged(string info) {
                if ((this.PropertyChanged != null)) {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
                }
            }

            private HistorieGesellschafterEingezahltesKapital _clone;
            
            public virtual object Clone() {
                return SddHelper.Clone(this);
            }
            
            public virtual void BeginEdit() {
                if ((this._clone == null)) {
                    this._clone = ((HistorieGesellschafterEingezahltesKapital)(this.Clone()));
                }
            }
            
            public virtual void EndEdit() {
                this._clone = null;
            }
            
            public virtual void CancelEdit() {
                SddHelper.Copy(_clone, this);
                _clone = null;
                ManageObjectState(AktionArt.Aendern, true);
            }
            
            public virtual void ManageObjectState(AktionArt typ, bool undo) {
                SddHelper.SetAction(typ, undo, this);
            }
            
            public virtual void Delete() {
                IList collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieGesellschafterEingezahltesKapital");
                if (collection != null) {
                    collection.Remove(this);
                }
            }
        }
    }
    #pragma warning restore 1591
