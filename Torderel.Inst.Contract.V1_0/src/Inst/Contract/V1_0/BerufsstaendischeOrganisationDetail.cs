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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BerufsstaendischeOrganisationDetail")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BerufsstaendischeOrganisationDetail")]
    public class BerufsstaendischeOrganisationDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private IDataObject _parent;

        private BerufsstaendischeOrganisationDetail _clone;

        private AktionTyp _action;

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
                this._clone = (BerufsstaendischeOrganisationDetail)this.Clone();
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
            var col = this.GetCollection(typeof(Torderel.Inst.Contract.V1_0.BerufsstaendischeOrganisationDetail).ToString());

            if (col != null)
                col.Remove(this);
        }
    }
}
