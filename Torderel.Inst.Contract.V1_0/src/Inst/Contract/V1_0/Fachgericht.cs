using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

namespace Torderel.Inst.Contract.V1_0
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Fachgericht")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.Fachgericht")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Fachgericht : Institution, INotifyPropertyChanged, System.ICloneable, IEditableObject, IDeleteableObject
    {
        
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private FagDetail detailsField;
        
        private ulong nummerField;
        
        private string landField;
        
        private Fachgericht _clone;
        
        private AktionTyp _action;
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public  Fachgericht () {
        }

		[SddFieldInfo(ShortHandExpression="INSTTIT", DeId = "1401", Description = "Datenelement 1401", Style=SddFieldStyleEnum.AsAttribute)]
		[Torderel.Framework.Dataelements.Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Titel
        {
            get
            {
                return this.titelField;
            }
            set
            {
                if (value != Titel) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }
        
		[SddFieldInfo(ShortHandExpression="BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.AsAttribute)]
		[Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung1
        {
            get
            {
                return this.bezeichnung1Field;
            }
            set
            {
                if (value != Bezeichnung1) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
		[SddFieldInfoAttribute(ShortHandExpression="BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.AsAttribute)]
		[Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung2
        {
            get
            {
                return this.bezeichnung2Field;
            }
            set
            {
                if (value != Bezeichnung2) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
		[SddFieldInfoAttribute(ShortHandExpression="BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.AsAttribute)]
		[Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung3
        {
            get
            {
                return this.bezeichnung3Field;
            }
            set
            {
                if (value != Bezeichnung3) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
		[SddFieldInfo(ShortHandExpression="BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.AsAttribute)]
		[Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung4
        {
            get
            {
                return this.bezeichnung4Field;
            }
            set
            {
                if (value != Bezeichnung4) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }
        
        public FagDetail Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
				this.detailsField = value;
                if (value != null) {
                    this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
		[SddFieldInfo(ShortHandExpression="ID10", DeId = "1826", Description = "Datenelement 1826", Style=SddFieldStyleEnum.AsElement)]
		[Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if (value != Nummer) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
		[SddFieldInfo(ShortHandExpression="NATISO", DeId = "2119", Description = "Datenelement 2119", Style=SddFieldStyleEnum.AsElement)]
		[Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if (value != Land) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[Browsable(false)]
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
		
		public override void NotifyPropertyChanged(String info) {
			base.NotifyPropertyChanged(info);
		}
		
		public override IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		
		public override void AddCollection(String key, IList collection) {
			if (!(this.collectionDictionary.ContainsKey(key))) {
				this.collectionDictionary.Add(key, collection);
			}
		}
		
		public override System.Object Clone() {
			if (_clone == null) {
				return SddHelper.Clone(this);
			}
			else {
				return _clone;
			}
		}
		
		public override void BeginEdit() {
			if (this._clone == null) {
				this._clone = (Fachgericht) this.Clone();
				this._action = SddHelper.GetAction(this);
				if ((this._action != null)) {
					this._action = (AktionTyp) this._action.Clone();
				}
			}
		}
		
		public override void EndEdit() {
			this._clone = null;
			this._action = null;
		}
		
		public override void CancelEdit() {
			if (this._clone == null) {
				return;
			}
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
			if ((this._action != null)) {
				if ((this._action.Typ == AktionArt.Aendern)) {
					((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
				}
				this._action = null;
			}
		}
		
		public override void ManageObjectState(AktionArt typ, bool undo) {
			SddHelper.SetAction(typ, undo, this);
		}
		
		public override void Delete() {
			IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.Fachgericht");
			if ((collection != null)) {
				collection.Remove(this);
			}
		}
    }
}
