using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_Supplier", Alias = "Supplier")]
	[IDataObjectImplementation(typeof(ISupplier))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Supplier : DataObject, ISupplier, IDataObject, Torderel.Framework.Extenders.IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable, IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject, ISupportInitialize, IValidateable
	{
		private static Nullable<T> NullableGetter<T>(object o)
			where T : struct
		{
			if ((o == null) || (o == DBNull.Value))
			{
				return null;
			}
			return new Nullable<T>((T)o);
		}

		private static T RefGetter<T>(object o)
			where T : class
		{
			if ((o != null) && (o != DBNull.Value))
			{
				return (T)o;
			}
			return null;
		}

		private static T Getter<T>(object o)
		{
			if ((o == null) || (o == DBNull.Value))
			{
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}

		[CreateDataTableColumn(true)]
		public string NameFree
		{
			get
			{
				return RefGetter<string>(base[0]);
			}

			set
			{
				base[0] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string VatIdentificationNumber
		{
			get
			{
				return RefGetter<string>(base[1]);
			}

			set
			{
				base[1] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int IdSupplier
		{
			get
			{
				return Getter<int>(base[2]);
			}

			set
			{
				base[2] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string CountryCode
		{
			get
			{
				return RefGetter<string>(base[3]);
			}

			set
			{
				base[3] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Street
		{
			get
			{
				return RefGetter<string>(base[4]);
			}

			set
			{
				base[4] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string BuildingIdentifier
		{
			get
			{
				return RefGetter<string>(base[5]);
			}

			set
			{
				base[5] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string PostCode
		{
			get
			{
				return RefGetter<string>(base[6]);
			}

			set
			{
				base[6] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string City
		{
			get
			{
				return RefGetter<string>(base[7]);
			}

			set
			{
				base[7] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public bool IsFavorite
		{
			get
			{
				return Getter<bool>(base[8]);
			}

			set
			{
				base[8] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int IdMandant
		{
			get
			{
				return Getter<int>(base[9]);
			}

			set
			{
				base[9] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public bool IsActive
		{
			get
			{
				return Getter<bool>(base[10]);
			}

			set
			{
				base[10] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ArchivConstraintGuId
		{
			get
			{
				return RefGetter<string>(base[11]);
			}

			set
			{
				base[11] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get
			{
				return RefGetter<string>(base[12]);
			}

			set
			{
				base[12] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(base[13]);
			}

			set
			{
				base[13] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(base[14]);
			}

			set
			{
				base[14] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(base[15]);
			}

			set
			{
				base[15] = value;
			}
		}

		public Supplier(DataRow row, IDataObjectsContext context)
			: base(row, "Supplier", context)
		{
		}

		public Supplier()
		{
		}

		private Supplier(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		[DataObjectCreator]
		public static ISupplier Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new Supplier(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<ISupplier>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<Supplier>(new SingleCreator<IDataObject>(Create));
		}
	}

	[DbInfo(TableName = "u_vsa_Representative", Alias = "Representative")]
	[IDataObjectImplementation(typeof(IRepresentative))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Representative : DataObject, IRepresentative, IDataObject, Torderel.Framework.Extenders.IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable, IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject, ISupportInitialize, IValidateable
	{
		private static Nullable<T> NullableGetter<T>(object o)
			where T : struct
		{
			if ((o == null) || (o == DBNull.Value))
			{
				return null;
			}
			return new Nullable<T>((T)o);
		}

		private static T RefGetter<T>(object o)
			where T : class
		{
			if ((o != null) && (o != DBNull.Value))
			{
				return (T)o;
			}
			return null;
		}

		private static T Getter<T>(object o)
		{
			if ((o == null) || (o == DBNull.Value))
			{
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}

		[CreateDataTableColumn(true)]
		public int IdRepresentative
		{
			get
			{
				return Getter<int>(base[0]);
			}

			set
			{
				base[0] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Firstname
		{
			get
			{
				return RefGetter<string>(base[1]);
			}

			set
			{
				base[1] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Lastname
		{
			get
			{
				return RefGetter<string>(base[2]);
			}

			set
			{
				base[2] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string NameFree
		{
			get
			{
				return RefGetter<string>(base[3]);
			}

			set
			{
				base[3] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string TelephoneNumber
		{
			get
			{
				return RefGetter<string>(base[4]);
			}

			set
			{
				base[4] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string EmailAddress
		{
			get
			{
				return RefGetter<string>(base[5]);
			}

			set
			{
				base[5] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string CountryCode
		{
			get
			{
				return RefGetter<string>(base[6]);
			}

			set
			{
				base[6] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Street
		{
			get
			{
				return RefGetter<string>(base[7]);
			}

			set
			{
				base[7] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string BuildingIdentifier
		{
			get
			{
				return RefGetter<string>(base[8]);
			}

			set
			{
				base[8] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string PostCode
		{
			get
			{
				return RefGetter<string>(base[9]);
			}

			set
			{
				base[9] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string City
		{
			get
			{
				return RefGetter<string>(base[10]);
			}

			set
			{
				base[10] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string EUTraderIdType
		{
			get
			{
				return RefGetter<string>(base[11]);
			}

			set
			{
				base[11] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string VatIdentificationNumber
		{
			get
			{
				return RefGetter<string>(base[12]);
			}

			set
			{
				base[12] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string TaxReferenceNumber
		{
			get
			{
				return RefGetter<string>(base[13]);
			}

			set
			{
				base[13] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int? IdZertifikatBlob
		{
			get
			{
				return NullableGetter<int>(base[14]);
			}

			set
			{
				base[14] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string BZStNr
		{
			get
			{
				return RefGetter<string>(base[15]);
			}

			set
			{
				base[15] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string BZStAccountId
		{
			get
			{
				return RefGetter<string>(base[16]);
			}

			set
			{
				base[16] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public DateTime? SddTimestamp
		{
			get
			{
				return NullableGetter<DateTime>(base[17]);
			}

			set
			{
				base[17] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string SddGuId
		{
			get
			{
				return RefGetter<string>(base[18]);
			}

			set
			{
				base[18] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int? ValidierungErfolgreichMitVersion
		{
			get
			{
				return NullableGetter<int>(base[19]);
			}

			set
			{
				base[19] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public bool IsActive
		{
			get
			{
				return Getter<bool>(base[20]);
			}

			set
			{
				base[20] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ArchivConstraintGuId
		{
			get
			{
				return RefGetter<string>(base[21]);
			}

			set
			{
				base[21] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int? AnzahlVorhandenerArchivierungen
		{
			get
			{
				return NullableGetter<int>(base[22]);
			}

			set
			{
				base[22] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(base[23]);
			}

			set
			{
				base[23] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(base[24]);
			}

			set
			{
				base[24] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(base[25]);
			}

			set
			{
				base[25] = value;
			}
		}

		public Representative(DataRow row, IDataObjectsContext context)
			: base(row, "Representative", context)
		{
		}

		public Representative()
		{
		}

		private Representative(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		[DataObjectCreator]
		public static IRepresentative Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new Representative(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IRepresentative>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<Representative>(new SingleCreator<IDataObject>(Create));
		}
	}

	[DbInfo(TableName = "u_vsa_Mandant", Alias = "Mandant")]
	[IDataObjectImplementation(typeof(IMandant))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Mandant : DataObject, IMandant, IDataObject, Torderel.Framework.Extenders.IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable, IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject, ISupportInitialize, IValidateable
	{
		private static Nullable<T> NullableGetter<T>(object o)
			where T : struct
		{
			if ((o == null) || (o == DBNull.Value))
			{
				return null;
			}
			return new Nullable<T>((T)o);
		}

		private static T RefGetter<T>(object o)
			where T : class
		{
			if ((o != null) && (o != DBNull.Value))
			{
				return (T)o;
			}
			return null;
		}

		private static T Getter<T>(object o)
		{
			if ((o == null) || (o == DBNull.Value))
			{
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}

		[CreateDataTableColumn(true)]
		public int IdMandant
		{
			get
			{
				return Getter<int>(base[0]);
			}

			set
			{
				base[0] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string SddMandantGuId
		{
			get
			{
				return RefGetter<string>(base[1]);
			}

			set
			{
				base[1] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Veranlagungsjahr
		{
			get
			{
				return RefGetter<string>(base[2]);
			}

			set
			{
				base[2] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int? Beraternummer
		{
			get
			{
				return NullableGetter<int>(base[3]);
			}

			set
			{
				base[3] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int? Mandantennummer
		{
			get
			{
				return NullableGetter<int>(base[4]);
			}

			set
			{
				base[4] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public long? MandantZentral
		{
			get
			{
				return NullableGetter<long>(base[5]);
			}

			set
			{
				base[5] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ArchivConstraintGuId
		{
			get
			{
				return RefGetter<string>(base[6]);
			}

			set
			{
				base[6] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ArchivDatenbankRelativPfad
		{
			get
			{
				return RefGetter<string>(base[7]);
			}

			set
			{
				base[7] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(base[8]);
			}

			set
			{
				base[8] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(base[9]);
			}

			set
			{
				base[9] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(base[10]);
			}

			set
			{
				base[10] = value;
			}
		}

		public Mandant(DataRow row, IDataObjectsContext context)
			: base(row, "Mandant", context)
		{
		}

		public Mandant()
		{
		}

		private Mandant(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		[DataObjectCreator]
		public static IMandant Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new Mandant(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IMandant>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<Mandant>(new SingleCreator<IDataObject>(Create));
		}
	}

	[DbInfo(TableName = "u_vsa_Log", Alias = "Log")]
	[IDataObjectImplementation(typeof(ILog))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Log : DataObject, ILog, IDataObject, Torderel.Framework.Extenders.IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable, IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject, ISupportInitialize, IValidateable
	{
		private static Nullable<T> NullableGetter<T>(object o)
			where T : struct
		{
			if ((o == null) || (o == DBNull.Value))
			{
				return null;
			}
			return new Nullable<T>((T)o);
		}

		private static T RefGetter<T>(object o)
			where T : class
		{
			if ((o != null) && (o != DBNull.Value))
			{
				return (T)o;
			}
			return null;
		}

		private static T Getter<T>(object o)
		{
			if ((o == null) || (o == DBNull.Value))
			{
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}

		[CreateDataTableColumn(true)]
		public int IdLog
		{
			get
			{
				return Getter<int>(base[0]);
			}

			set
			{
				base[0] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public int TransaktionNr
		{
			get
			{
				return Getter<int>(base[1]);
			}

			set
			{
				base[1] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public DateTime Timestamp
		{
			get
			{
				return Getter<DateTime>(base[2]);
			}

			set
			{
				base[2] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string User
		{
			get
			{
				return RefGetter<string>(base[3]);
			}

			set
			{
				base[3] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Workstation
		{
			get
			{
				return RefGetter<string>(base[4]);
			}

			set
			{
				base[4] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string SddMandantGuId
		{
			get
			{
				return RefGetter<string>(base[5]);
			}

			set
			{
				base[5] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public DateTime SddTimestamp
		{
			get
			{
				return Getter<DateTime>(base[6]);
			}

			set
			{
				base[6] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Ordnungsbegriff1
		{
			get
			{
				return RefGetter<string>(base[7]);
			}

			set
			{
				base[7] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Beschreibung
		{
			get
			{
				return RefGetter<string>(base[8]);
			}

			set
			{
				base[8] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get
			{
				return RefGetter<string>(base[9]);
			}

			set
			{
				base[9] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get
			{
				return RefGetter<string>(base[10]);
			}

			set
			{
				base[10] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(base[11]);
			}

			set
			{
				base[11] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(base[12]);
			}

			set
			{
				base[12] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(base[13]);
			}

			set
			{
				base[13] = value;
			}
		}

		public Log(DataRow row, IDataObjectsContext context)
			: base(row, "Log", context)
		{
		}

		public Log()
		{
		}

		private Log(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		[DataObjectCreator]
		public static ILog Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new Log(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<ILog>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<Log>(new SingleCreator<IDataObject>(Create));
		}
	}

	[DbInfo(TableName = "u_vsa_GoodsDescriptionCodes", Alias = "GoodsDescriptionCodes")]
	[IDataObjectImplementation(typeof(IGoodsDescriptionCodes))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class GoodsDescriptionCodes : DataObject, IGoodsDescriptionCodes, IDataObject, Torderel.Framework.Extenders.IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable, IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject, ISupportInitialize, IValidateable
	{
		private static Nullable<T> NullableGetter<T>(object o)
			where T : struct
		{
			if ((o == null) || (o == DBNull.Value))
			{
				return null;
			}
			return new Nullable<T>((T)o);
		}

		private static T RefGetter<T>(object o)
			where T : class
		{
			if ((o != null) && (o != DBNull.Value))
			{
				return (T)o;
			}
			return null;
		}

		private static T Getter<T>(object o)
		{
			if ((o == null) || (o == DBNull.Value))
			{
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}

		[CreateDataTableColumn(true)]
		public string Code
		{
			get
			{
				return RefGetter<string>(base[0]);
			}

			set
			{
				base[0] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string Beschreibung
		{
			get
			{
				return RefGetter<string>(base[1]);
			}

			set
			{
				base[1] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string HintText
		{
			get
			{
				return RefGetter<string>(base[2]);
			}

			set
			{
				base[2] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get
			{
				return RefGetter<string>(base[3]);
			}

			set
			{
				base[3] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get
			{
				return RefGetter<string>(base[4]);
			}

			set
			{
				base[4] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(base[5]);
			}

			set
			{
				base[5] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(base[6]);
			}

			set
			{
				base[6] = value;
			}
		}

		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(base[7]);
			}

			set
			{
				base[7] = value;
			}
		}

		public GoodsDescriptionCodes(DataRow row, IDataObjectsContext context)
			: base(row, "GoodsDescriptionCodes", context)
		{
		}

		public GoodsDescriptionCodes()
		{
		}

		private GoodsDescriptionCodes(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		[DataObjectCreator]
		public static IGoodsDescriptionCodes Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new GoodsDescriptionCodes(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IGoodsDescriptionCodes>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<GoodsDescriptionCodes>(new SingleCreator<IDataObject>(Create));
		}
	}
}
