using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.VisualStudio.Quality.CSharp.Design", "AvoidFunctionsWithTooManyParameters_L2", Justification="This is a generated file.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("FxCopPerformance.FxCop.Performance", "FxCop.Performance.AssemblyHasTooManyClasses:Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ContractLevelTypesAnonymousTypes.cs", Justification="Type of generated files.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type of generated files.")]
    [System.Serializable()]
    [XmlType(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AnschriftTyp")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator","1.1.0.1")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.AnschriftTyp")]
    [XmlSerializerAssembly()]
    public class AnschriftTyp : IDataObject, System.ComponentModel.INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private System.Nullable<DateTime> datumVonField;
        
        private bool datumVonFieldSpecified;
        private System.Nullable<DateTime> datumBisField;
        
        private bool datumBisFieldSpecified;
        private string adresszusatzField;
        
        private string versandzusatzField;
        
        private string notizField;
        
        private AnschriftTypAbweichende abweichendeField;
        
        private AnschriftTypAufbereitung aufbereitungField;
        
        private AnschriftTypBeziehungsVerwendungCollection beziehungsVerwendungenField;
        
        private AnschriftTypVerwendungszweckCollection verwendungszweckeField;
        
        private System.Guid idField;
        
        private uint reihenfolgeField;
        
        private System.Guid adresseIDField;
        
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        
        private IDataObject _parent;
        private AnschriftTyp _clone;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<DateTime> DatumVon
        {
            get
            {
                return this.datumVonField;
            }
            set
            {
                System.Nullable<DateTime> value2 = this.DatumVon;
                if (!((value.HasValue == value2.HasValue) 
                            && ((!value.HasValue 
                                || (value.GetValueOrDefault() == value2.GetValueOrDefault())))))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumVonField = value;
                    this.NotifyPropertyChanged("DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool DatumVonSpecified
        {
            get
            {
                return this.datumVonFieldSpecified;
            }
            set
            {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<DateTime> DatumBis
        {
            get
            {
                return this.datumBisField;
            }
            set
            {
                System.Nullable<DateTime> value2 = this.DatumBis;
                if (!((value.HasValue == value2.HasValue) 
                            && ((!value.HasValue 
                                || (value.GetValueOrDefault() == value2.GetValueOrDefault())))))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumBisField = value;
                    this.NotifyPropertyChanged("DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool DatumBisSpecified
        {
            get
            {
                return this.datumBisFieldSpecified;
            }
            set
            {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="ADRZUS", DeId="2079", Description="Datenelement 2079")]
        [Torderel.Framework.Dataelements.Dataelement(2079,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Adresszusatz
        {
            get
            {
                return this.adresszusatzField;
            }
            set
            {
                if ((value != this.Adresszusatz))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.adresszusatzField = value;
                    this.NotifyPropertyChanged("Adresszusatz");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="VERSZUS", DeId="2076", Description="Datenelement 2076")]
        [Torderel.Framework.Dataelements.Dataelement(2076,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Versandzusatz
        {
            get
            {
                return this.versandzusatzField;
            }
            set
            {
                if ((value != this.Versandzusatz))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.versandzusatzField = value;
                    this.NotifyPropertyChanged("Versandzusatz");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="BEM40", DeId="476", Description="Datenelement 476")]
        [Torderel.Framework.Dataelements.Dataelement(476,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Notiz
        {
            get
            {
                return this.notizField;
            }
            set
            {
                if ((value != this.Notiz))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.notizField = value;
                    this.NotifyPropertyChanged("Notiz");
                }
            }
        }
        
        public AnschriftTypAbweichende Abweichende
        {
            get
            {
                return this.abweichendeField;
            }
            set
            {
                this.abweichendeField = value;
                if ((value != null))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public AnschriftTypAufbereitung Aufbereitung
        {
            get
            {
                return this.aufbereitungField;
            }
            set
            {
                this.aufbereitungField = value;
                if ((value != null))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BeziehungsVerwendung", IsNullable=false)]
        public AnschriftTypBeziehungsVerwendungCollection BeziehungsVerwendungen
        {
            get
            {
                return this.beziehungsVerwendungenField;
            }
            set
            {
                this.beziehungsVerwendungenField = value;
                if ((value != null))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Verwendungszweck", IsNullable=false)]
        public AnschriftTypVerwendungszweckCollection Verwendungszwecke
        {
            get
            {
                return this.verwendungszweckeField;
            }
            set
            {
                this.verwendungszweckeField = value;
                if ((value != null))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool IDSpecified
        {
            get
            {
                return this.ID != Guid.Empty;
            }
            set
            {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Guid, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.Dataelement(2358,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((value != this.ID))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
				this.IDSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Guid, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.Dataelement(243,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Reihenfolge
        {
            get
            {
                return this.reihenfolgeField;
            }
            set
            {
                if ((value != this.Reihenfolge))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool AdresseIDSpecified
        {
            get
            {
                return this.AdresseID != Guid.Empty;
            }
            set
            {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Guid, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
		[Torderel.Framework.Dataelements.Dataelement(2358,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid AdresseID
        {
            get
            {
                return this.adresseIDField;
            }
            set
            {
                if ((value != this.AdresseID))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.adresseIDField = value;
                    this.NotifyPropertyChanged("AdresseID");
                }
				this.AdresseIDSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IsAdresseDefined
        {
            get
            {
                return this.AdresseID != Guid.Empty;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.Dataelement(692,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp
        {
            get
            {
                return this.aenderungsTimestampField;
            }
            set
            {
                if ((value != this.AenderungsTimestamp))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool AenderungsTimestampSpecified
        {
            get
            {
                return this.aenderungsTimestampFieldSpecified;
            }
            set
            {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public virtual IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public AdresseTyp GetAdresseByAdresseID()
        {
            if ((this.AdresseID == Guid.Empty))
            {
                return null;
            }
            if ((this.Parent == null))
            {
                return null;
            }
            return ((AdresseTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdresseTyp"))).GetByID(this.AdresseID);
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone()
        {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((AnschriftTyp)(this.Clone()));
            }
        }
        
        public virtual void EndEdit()
        {
            this._clone = null;
        }
        
        public virtual void CancelEdit()
        {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete()
        {
			IList ownerCollection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AnschriftTyp");
            if (ownerCollection != null)
            {
                ownerCollection.Remove(this);
            }
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.VisualStudio.Quality.CSharp.Design", "AvoidFunctionsWithTooManyParameters_L2", Justification="This is a generated file.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("FxCopPerformance.FxCop.Performance", "FxCop.Performance.AssemblyHasTooManyClasses:Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ContractLevelTypesAnonymousTypes.cs", Justification="Type of generated files.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type of generated files.")]
    [System.Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AnschriftTypAbweichende")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator","1.1.0.1")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.AnschriftTypAbweichende")]
    [XmlSerializerAssembly()]
    public class AnschriftTypAbweichende : IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private string anredeField;
        
        private string zustellBezeichnung1Field;
        
        private string zustellBezeichnung2Field;
        
        private IDataObject _parent;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="ANREDEC", DeId="1759", Description="Datenelement 1759")]
        [Torderel.Framework.Dataelements.Dataelement(1759,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Anrede
        {
            get
            {
                return this.anredeField;
            }
            set
            {
                if ((value != this.Anrede))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.anredeField = value;
                    this.NotifyPropertyChanged("Anrede");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="ADRZEILE", DeId="1879", Description="Datenelement 1879")]
        [Torderel.Framework.Dataelements.Dataelement(1879,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string ZustellBezeichnung1
        {
            get
            {
                return this.zustellBezeichnung1Field;
            }
            set
            {
                if ((value != this.ZustellBezeichnung1))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.zustellBezeichnung1Field = value;
                    this.NotifyPropertyChanged("ZustellBezeichnung1");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="ADRZEILE", DeId="1879", Description="Datenelement 1879")]
        [Torderel.Framework.Dataelements.Dataelement(1879,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string ZustellBezeichnung2
        {
            get
            {
                return this.zustellBezeichnung2Field;
            }
            set
            {
                if ((value != this.ZustellBezeichnung2))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.zustellBezeichnung2Field = value;
                    this.NotifyPropertyChanged("ZustellBezeichnung2");
                }
            }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.VisualStudio.Quality.CSharp.Design", "AvoidFunctionsWithTooManyParameters_L2", Justification="This is a generated file.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("FxCopPerformance.FxCop.Performance", "FxCop.Performance.AssemblyHasTooManyClasses:Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ContractLevelTypesAnonymousTypes.cs", Justification="Type of generated files.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type of generated files.")]
    [System.Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AnschriftTypAufbereitung")]
    [DesignerCategory("code")]
    [GeneratedCode("XsdGenerator","1.1.0.1")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.AnschriftTypAufbereitung")]
    [XmlSerializerAssembly()]
    public class AnschriftTypAufbereitung : IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private string anschriftField;
        
        private byte geaendertField;
        
        private IDataObject _parent;
        
        public AnschriftTypAufbereitung()
        {
            this.geaendertField = ((byte)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.Default, ShortHandExpression="ANSCHRIFT", DeId="2751", Description="Datenelement 2751")]
        [Torderel.Framework.Dataelements.Dataelement(2751,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Anschrift
        {
            get
            {
                return this.anschriftField;
            }
            set
            {
                if ((value != this.Anschrift))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.anschriftField = value;
                    this.NotifyPropertyChanged("Anschrift");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Guid, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.Dataelement(2328,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Geaendert
        {
            get
            {
                return this.geaendertField;
            }
            set
            {
                if ((value != this.Geaendert))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.geaendertField = value;
                    this.NotifyPropertyChanged("Geaendert");
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}
