using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torderel.Framework.Dataelements;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

namespace Torderel.Inst.Contract.V1_0
{
	/// <remarks/>
	[GeneratedCode("XsdGenerator", "1.1.0.2")]
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.BerufsstaendischeOrganisation")]
	[XmlSerializerAssembly()]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey(@"Torderel.Inst.Contract.BerufsstaendischeOrganisation")]
	public class BerufsstaendischeOrganisation : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
	{

		private string titelField;

		private string bezeichnung1Field;

		private string bezeichnung2Field;

		private string bezeichnung3Field;

		private string bezeichnung4Field;

		private BerufsstaendischeOrganisationDetail detailsField;

		private ulong nummerField;

		private string landField;

		private BerufsstaendischeOrganisation _clone;

		private AktionTyp _action;

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"INSTTIT", DeId = @"1401", Description = @"Datenelement 1401")]
		[Dataelement(1401, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Titel)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.titelField = value;
					this.NotifyPropertyChanged(@"Titel");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung1
		{
			get
			{
				return this.bezeichnung1Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung1)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung1Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung1");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung2
		{
			get
			{
				return this.bezeichnung2Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung2)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung2Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung2");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung3
		{
			get
			{
				return this.bezeichnung3Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung3)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung3Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung3");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung4
		{
			get
			{
				return this.bezeichnung4Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung4)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung4Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung4");
				}
			}
		}

		/// <remarks/>
		public BerufsstaendischeOrganisationDetail Details
		{
			get
			{
				return this.detailsField;
			}
			set
			{
				this.detailsField = value;

				//Wenn es ein Objekt ist, dann registriere dich als Parent.
				//Schliesslich will man Events von Kindern mitbekommen.
				if (value != null)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"BST_NR_INT", DeId = @"2693", Description = @"Datenelement 2693")]
		[Dataelement(2693, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public ulong Nummer
		{
			get
			{
				return this.nummerField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Nummer)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.nummerField = value;
					this.NotifyPropertyChanged(@"Nummer");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"NATISO", DeId = @"2119", Description = @"Datenelement 2119")]
		[Dataelement(2119, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Land
		{
			get
			{
				return this.landField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Land)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.landField = value;
					this.NotifyPropertyChanged(@"Land");
				}
			}
		}

		/// <summary>
		/// Überschreibt die Parent-Eigenschaft mit dem entsprechenden Datenfeld als Parent.
		/// </summary>
		[XmlIgnore()]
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

		 /// <summary>
		 /// Meldet an alle angemeldeten Clients (binden sich via DataBinding), dass beim aktuellen Objekt Änderungen vorgenommen wurden.
		 /// </summary>
		 /// <param name="info">Name des geänderten Feldes</param>
		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}
		/// <summary>
		/// Liefert die gewünschte Collection.
		/// </summary>
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <returns>Gewünschte Collection</returns>
		public override IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		/// <summary>
		/// Fügt der internen Datenstruktur, die childCollections redundant hält,
		/// die gewünschte Collection hinzu.
		/// </summary> 
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <param name="collection">Hinzuzufuegende Collection</param>
		public override void AddCollection(string key, IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		/// <summary>
		/// Erstellt eine deep-copy des Objektes
		/// </summary>
		/// <returns>Den Clone des Objektes</returns>
		public override object Clone()
		{
			if (_clone == null)
				return SddHelper.Clone(this);
			else
				return _clone;
		}

		/// <summary>
		/// Beginnt mit der Editierung des Objektes
		/// </summary>
		public override void BeginEdit()
		{
			if (_clone == null)
			{
				_clone = this.Clone() as BerufsstaendischeOrganisation; //übergebe als Clone
				_action = SddHelper.GetAction(this); //den Status vom Objekt holen
				if (_action != null)
					_action = _action.Clone() as AktionTyp; //und den Status ebenso klonen
			}
		}

		/// <summary> 
		/// Konkludiert die Objektbearbeitung
		/// </summary>
		public override void EndEdit()
		{
			_clone = null;
			_action = null; //aufräumen
		}

		/// <summary> 
		/// Bricht die Objektbearbeitung ab und bewirkt einen Rollback der vorgenommenen
		/// Änderungen
		/// </summary>
		public override void CancelEdit()
		{
			if (_clone == null)
			{
				return;
			}
			SddHelper.Copy(_clone, this);
			_clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
			if (_action != null)
			{
				if (_action.Typ == AktionArt.Aendern)
					(this.GetCollection(typeof(AktionTyp).ToString()) as AktionTypCollection).Add(_action);
				_action = null;
			}
		}

		/// <summary>
		/// Setzt den Typ (Neu, Geändert oder Gelöscht) des aktuellen Objektes.
		/// </summary>
		/// <param name="typ">Neuer Typ</param>
		/// <param name="undo">Schalter, ob bei Gleichheit alter und neuer Typ der alte gesetzt wird</param>
		public override void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}


		/// <summary>
		/// Entfernt das Objekt aus seiner Collection.
		/// </summary>
		public override void Delete()
		{
			IList igc = this.GetCollection("Torderel.Inst.Contract.V1_0.BerufsstaendischeOrganisation");
			if (igc != null)
				igc.Remove(this);
		}
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
	}

	/// <remarks/>
	[GeneratedCode("XsdGenerator", "1.1.0.2")]
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.BerufsgenossenschaftNiederlassung")]
	[XmlSerializerAssembly()]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey(@"Torderel.Inst.Contract.BerufsgenossenschaftNiederlassung")]
	public class BerufsgenossenschaftNiederlassung : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
	{

		private string titelField;

		private string bezeichnung1Field;

		private string bezeichnung2Field;

		private string bezeichnung3Field;

		private string bezeichnung4Field;

		private BgnDetail detailsField;

		private uint nummerField;

		private string landField;

		private BerufsgenossenschaftNiederlassung _clone;

		private AktionTyp _action;

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"INSTTIT", DeId = @"1401", Description = @"Datenelement 1401")]
		[Dataelement(1401, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Titel)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.titelField = value;
					this.NotifyPropertyChanged(@"Titel");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung1
		{
			get
			{
				return this.bezeichnung1Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung1)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung1Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung1");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung2
		{
			get
			{
				return this.bezeichnung2Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung2)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung2Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung2");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung3
		{
			get
			{
				return this.bezeichnung3Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung3)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung3Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung3");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung4
		{
			get
			{
				return this.bezeichnung4Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung4)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung4Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung4");
				}
			}
		}

		/// <remarks/>
		public BgnDetail Details
		{
			get
			{
				return this.detailsField;
			}
			set
			{
				this.detailsField = value;

				//Wenn es ein Objekt ist, dann registriere dich als Parent.
				//Schliesslich will man Events von Kindern mitbekommen.
				if (value != null)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"IDNR", DeId = @"243", Description = @"Datenelement 243")]
		[Dataelement(243, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public uint Nummer
		{
			get
			{
				return this.nummerField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Nummer)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.nummerField = value;
					this.NotifyPropertyChanged(@"Nummer");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"NATISO", DeId = @"2119", Description = @"Datenelement 2119")]
		[Dataelement(2119, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Land
		{
			get
			{
				return this.landField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Land)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.landField = value;
					this.NotifyPropertyChanged(@"Land");
				}
			}
		}

		/// <summary>
		/// Überschreibt die Parent-Eigenschaft mit dem entsprechenden Datenfeld als Parent.
		/// </summary>
		[XmlIgnore()]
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

		 /// <summary>
		 /// Meldet an alle angemeldeten Clients (binden sich via DataBinding), dass beim aktuellen Objekt Änderungen vorgenommen wurden.
		 /// </summary>
		 /// <param name="info">Name des geänderten Feldes</param>
		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}
		/// <summary>
		/// Liefert die gewünschte Collection.
		/// </summary>
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <returns>Gewünschte Collection</returns>
		public override IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		/// <summary>
		/// Fügt der internen Datenstruktur, die childCollections redundant hält,
		/// die gewünschte Collection hinzu.
		/// </summary> 
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <param name="collection">Hinzuzufuegende Collection</param>
		public override void AddCollection(string key, IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		/// <summary>
		/// Erstellt eine deep-copy des Objektes
		/// </summary>
		/// <returns>Den Clone des Objektes</returns>
		public override object Clone()
		{
			if (_clone == null)
				return SddHelper.Clone(this);
			else
				return _clone;
		}

		/// <summary>
		/// Beginnt mit der Editierung des Objektes
		/// </summary>
		public override void BeginEdit()
		{
			if (_clone == null)
			{
				_clone = this.Clone() as BerufsgenossenschaftNiederlassung; //übergebe als Clone
				_action = SddHelper.GetAction(this); //den Status vom Objekt holen
				if (_action != null)
					_action = _action.Clone() as AktionTyp; //und den Status ebenso klonen
			}
		}

		/// <summary> 
		/// Konkludiert die Objektbearbeitung
		/// </summary>
		public override void EndEdit()
		{
			_clone = null;
			_action = null; //aufräumen
		}

		/// <summary> 
		/// Bricht die Objektbearbeitung ab und bewirkt einen Rollback der vorgenommenen
		/// Änderungen
		/// </summary>
		public override void CancelEdit()
		{
			if (_clone == null)
			{
				return;
			}
			SddHelper.Copy(_clone, this);
			_clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
			if (_action != null)
			{
				if (_action.Typ == AktionArt.Aendern)
					(this.GetCollection(typeof(AktionTyp).ToString()) as AktionTypCollection).Add(_action);
				_action = null;
			}
		}

		/// <summary>
		/// Setzt den Typ (Neu, Geändert oder Gelöscht) des aktuellen Objektes.
		/// </summary>
		/// <param name="typ">Neuer Typ</param>
		/// <param name="undo">Schalter, ob bei Gleichheit alter und neuer Typ der alte gesetzt wird</param>
		public override void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}


		/// <summary>
		/// Entfernt das Objekt aus seiner Collection.
		/// </summary>
		public override void Delete()
		{
			IList igc = this.GetCollection("Torderel.Inst.Contract.V1_0.BerufsgenossenschaftNiederlassung");
			if (igc != null)
				igc.Remove(this);
		}
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
	}

	/// <remarks/>
	[GeneratedCode("XsdGenerator", "1.1.0.2")]
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://xml.torderel.de/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Berufsgenossenschaft")]
	[XmlSerializerAssembly()]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey(@"Torderel.Inst.Contract.Berufsgenossenschaft")]
	public class Berufsgenossenschaft : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
	{

		private string titelField;

		private string bezeichnung1Field;

		private string bezeichnung2Field;

		private string bezeichnung3Field;

		private string bezeichnung4Field;

		private BerufsgenossenschaftDetail detailsField;

		private ulong nummerField;

		private string landField;

		private Berufsgenossenschaft _clone;

		private AktionTyp _action;

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"INSTTIT", DeId = @"1401", Description = @"Datenelement 1401")]
		[Dataelement(1401, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Titel)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.titelField = value;
					this.NotifyPropertyChanged(@"Titel");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung1
		{
			get
			{
				return this.bezeichnung1Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung1)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung1Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung1");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung2
		{
			get
			{
				return this.bezeichnung2Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung2)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung2Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung2");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung3
		{
			get
			{
				return this.bezeichnung3Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung3)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung3Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung3");
				}
			}
		}

		/// <remarks/>
		[SddFieldInfo(Style = SddFieldStyleEnum.Normal, ShortHandExpression = @"BEZ30", DeId = @"459", Description = @"Datenelement 459")]
		[Dataelement(459, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung4
		{
			get
			{
				return this.bezeichnung4Field;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Bezeichnung4)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bezeichnung4Field = value;
					this.NotifyPropertyChanged(@"Bezeichnung4");
				}
			}
		}

		/// <remarks/>
		public BerufsgenossenschaftDetail Details
		{
			get
			{
				return this.detailsField;
			}
			set
			{
				this.detailsField = value;

				//Wenn es ein Objekt ist, dann registriere dich als Parent.
				//Schliesslich will man Events von Kindern mitbekommen.
				if (value != null)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"ID10", DeId = @"1826", Description = @"Datenelement 1826")]
		[Dataelement(1826, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public ulong Nummer
		{
			get
			{
				return this.nummerField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Nummer)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.nummerField = value;
					this.NotifyPropertyChanged(@"Nummer");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.Key, ShortHandExpression = @"NATISO", DeId = @"2119", Description = @"Datenelement 2119")]
		[Dataelement(2119, @"Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Land
		{
			get
			{
				return this.landField;
			}
			set
			{
				//Wenn die neuen Werte ungleich den alten sind, dann setze den Status auf geaendert.
				if (value != this.Land)
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.landField = value;
					this.NotifyPropertyChanged(@"Land");
				}
			}
		}

		/// <summary>
		/// Überschreibt die Parent-Eigenschaft mit dem entsprechenden Datenfeld als Parent.
		/// </summary>
		[XmlIgnore()]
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

		 /// <summary>
		 /// Meldet an alle angemeldeten Clients (binden sich via DataBinding), dass beim aktuellen Objekt Änderungen vorgenommen wurden.
		 /// </summary>
		 /// <param name="info">Name des geänderten Feldes</param>
		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}
		/// <summary>
		/// Liefert die gewünschte Collection.
		/// </summary>
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <returns>Gewünschte Collection</returns>
		public override IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		/// <summary>
		/// Fügt der internen Datenstruktur, die childCollections redundant hält,
		/// die gewünschte Collection hinzu.
		/// </summary> 
		/// <param name="key">Name der Collection nach der Afo-Notation</param>
		/// <param name="collection">Hinzuzufuegende Collection</param>
		public override void AddCollection(string key, IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		/// <summary>
		/// Erstellt eine deep-copy des Objektes
		/// </summary>
		/// <returns>Den Clone des Objektes</returns>
		public override object Clone()
		{
			if (_clone == null)
				return SddHelper.Clone(this);
			else
				return _clone;
		}

		/// <summary>
		/// Beginnt mit der Editierung des Objektes
		/// </summary>
		public override void BeginEdit()
		{
			if (_clone == null)
			{
				_clone = this.Clone() as Berufsgenossenschaft; //übergebe als Clone
				_action = SddHelper.GetAction(this); //den Status vom Objekt holen
				if (_action != null)
					_action = _action.Clone() as AktionTyp; //und den Status ebenso klonen
			}
		}

		/// <summary> 
		/// Konkludiert die Objektbearbeitung
		/// </summary>
		public override void EndEdit()
		{
			_clone = null;
			_action = null; //aufräumen
		}

		/// <summary> 
		/// Bricht die Objektbearbeitung ab und bewirkt einen Rollback der vorgenommenen
		/// Änderungen
		/// </summary>
		public override void CancelEdit()
		{
			if (_clone == null)
			{
				return;
			}
			SddHelper.Copy(_clone, this);
			_clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
			if (_action != null)
			{
				if (_action.Typ == AktionArt.Aendern)
					(this.GetCollection(typeof(AktionTyp).ToString()) as AktionTypCollection).Add(_action);
				_action = null;
			}
		}

		/// <summary>
		/// Setzt den Typ (Neu, Geändert oder Gelöscht) des aktuellen Objektes.
		/// </summary>
		/// <param name="typ">Neuer Typ</param>
		/// <param name="undo">Schalter, ob bei Gleichheit alter und neuer Typ der alte gesetzt wird</param>
		public override void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}


		/// <summary>
		/// Entfernt das Objekt aus seiner Collection.
		/// </summary>
		public override void Delete()
		{
			IList igc = this.GetCollection("Torderel.Inst.Contract.V1_0.Berufsgenossenschaft");
			if (igc != null)
				igc.Remove(this);
		}
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
	}
}
#pragma warning restore
