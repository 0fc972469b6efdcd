using Torderel.Framework.Dataelements;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Torderel.Inst.Contract.V1_0 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BgnDetail")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BgnDetail")]
    public class BgnDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private System.DateTime gueltigAbField;
        
        private bool gueltigAbFieldSpecified;
        
        private System.DateTime gueltigBisField;
        
        private bool gueltigBisFieldSpecified;
        
        private uint nachfolgeInstitutionField;
        
        private bool nachfolgeInstitutionFieldSpecified;
        
        private BgnDetailHauptniederlassung hauptniederlassungField;
        
        private IDataObject _parent;
        
        private BgnDetail _clone;
        
        private AktionTyp _action;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime GueltigAb {
            get {
                return this.gueltigAbField;
            }
            set {
                if ((value != this.GueltigAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigAbField = value;
                    this.NotifyPropertyChanged("GueltigAb");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.GueltigAbSpecified = false;
                }
                else {
                    this.GueltigAbSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigAbSpecified {
            get {
                return this.gueltigAbFieldSpecified;
            }
            set {
                this.gueltigAbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.GueltigBisSpecified = false;
                }
                else {
                    this.GueltigBisSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified {
            get {
                return this.gueltigBisFieldSpecified;
            }
            set {
                this.gueltigBisFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint NachfolgeInstitution {
            get {
                return this.nachfolgeInstitutionField;
            }
            set {
                if ((value != this.NachfolgeInstitution)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nachfolgeInstitutionField = value;
                    this.NotifyPropertyChanged("NachfolgeInstitution");
                }
                this.NachfolgeInstitutionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NachfolgeInstitutionSpecified {
            get {
                return this.nachfolgeInstitutionFieldSpecified;
            }
            set {
                this.nachfolgeInstitutionFieldSpecified = value;
            }
        }
        
        public BgnDetailHauptniederlassung Hauptniederlassung {
            get {
                return this.hauptniederlassungField;
            }
            set {
                this.hauptniederlassungField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    ((IDataObject)(value)).Parent = this;
                }
            }
        }
        
        ///<summary>
        ///Wurzelknoten des Objektes
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        /// <summary>
        /// Event welches wärend der Ausführung der Methode 'NotifyPropertyChanged' eintritt
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// Dictionary der ObjektCollections
        /// </summary>
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        /// <summary>
        /// Gibt die Collection mit dem übergebenen Key zurück
        /// </summary>
        /// <param name="key">Key der zurückzugebenden Collection</param>
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Methode zum Hinzufügen von Collections
        /// </summary>
        /// <param name="key">Key unter dem die Collection dem Dictionary hinzugefügt werden soll</param>
        /// <param name="collection">Die hinzufügende Collection</param>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) != true)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual object Clone()
        {
            return (this._clone == null) ? SddHelper.Clone(this) : this._clone; 
        }

        public virtual void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (BgnDetail)this.Clone();
                this._action = SddHelper.GetAction(this);

                if (this._action != null)
                    this._action = (AktionTyp) this._action.Clone();
            }
        }

         public virtual void EndEdit()
         {
             this._clone = null;
             this._action = null;
         }
 
         public virtual void CancelEdit()
         {
             if (this._clone == null)
             {
                 return;
             }
             SddHelper.Copy(this._clone, this);
             this._clone = null;
             ManageObjectState(AktionArt.Aendern, true);
             if (this._action != null)
             {
                 if (this._action.Typ == AktionArt.Aendern)
                     ((AktionTypCollection)this.GetCollection(typeof (AktionTyp).ToString())).Add(this._action);

                 this._action = null;
             }
         }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete()
        {
            var col = this.GetCollection(typeof(Torderel.Inst.Contract.V1_0.BgnDetail).ToString());

            if (col != null)
                col.Remove(this);
        }
    }
}
