using System;
using System.CodeDom.Compiler;
using System.Data;
using Torderel.Framework.Data.DataObjects;
namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_GoodsDescription", Alias = "GoodsDescription")]
	[IDataObjectImplementation(typeof(IGoodsDescription))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class GoodsDescription : DataObject, IGoodsDescription
	{
		public GoodsDescription(DataRow row, IDataObjectsContext context): base(row, "GoodsDescription", context) { }
		public GoodsDescription(): base() { }

		private GoodsDescription(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IGoodsDescription Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new GoodsDescription(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IGoodsDescription>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<GoodsDescription>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		    
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public string Language
		{
			get { return RefGetter<string>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public string AdditionalText
		{
			get { return RefGetter<string>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdGoodsDescription
		{
			get { return Getter<int>(this[2]); }
			set { this[2] = value; }
		}
		[CreateDataTableColumn(true)]
		public short? SortPosition
		{
			get { return NullableGetter<short>(this[3]); }
			set { this[3] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdVVBeleg
		{
			get { return Getter<int>(this[4]); }
			set { this[4] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Code
		{
			get { return RefGetter<string>(this[5]); }
			set { this[5] = value; }
		}
		[CreateDataTableColumn(true)]
		public string HintText
		{
			get { return RefGetter<string>(this[6]); }
			set { this[6] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get { return RefGetter<string>(this[7]); }
			set { this[7] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get { return RefGetter<string>(this[8]); }
			set { this[8] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get { return RefGetter<string>(this[9]); }
			set { this[9] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get { return RefGetter<string>(this[10]); }
			set { this[10] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get { return RefGetter<string>(this[11]); }
			set { this[11] = value; }
		}
	}
	[DbInfo(TableName = "u_vsa_FixedRepresentativeForMandant", Alias = "FixedRepresentativeForMandant")]
	[IDataObjectImplementation(typeof(IFixedRepresentativeForMandant))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class FixedRepresentativeForMandant : DataObject, IFixedRepresentativeForMandant
	{
		public FixedRepresentativeForMandant(DataRow row, IDataObjectsContext context): base(row, "FixedRepresentativeForMandant", context) { }
		public FixedRepresentativeForMandant(): base() { }

		private FixedRepresentativeForMandant(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IFixedRepresentativeForMandant Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new FixedRepresentativeForMandant(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IFixedRepresentativeForMandant>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<FixedRepresentativeForMandant>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		        
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public int IdFixedRepresentativeForMandant
		{
			get { return Getter<int>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdMandant
		{
			get { return Getter<int>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdRepresentative
		{
			get { return Getter<int>(this[2]); }
			set { this[2] = value; }
		}
	}
	[DbInfo(TableName = "u_vsa_EinstellungenMandant", Alias = "EinstellungenMandant")]
	[IDataObjectImplementation(typeof(IEinstellungenMandant))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class EinstellungenMandant : DataObject, IEinstellungenMandant
	{
		public EinstellungenMandant(DataRow row, IDataObjectsContext context): base(row, "EinstellungenMandant", context) { }
		public EinstellungenMandant(): base() { }

		private EinstellungenMandant(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IEinstellungenMandant Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new EinstellungenMandant(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IEinstellungenMandant>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<EinstellungenMandant>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		        
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public string Art
		{
			get { return RefGetter<string>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Wert
		{
			get { return RefGetter<string>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdEinstellungenMandant
		{
			get { return Getter<int>(this[2]); }
			set { this[2] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdMandant
		{
			get { return Getter<int>(this[3]); }
			set { this[3] = value; }
		}
	}
	[DbInfo(TableName = "u_vsa_EinstellungenGlobal", Alias = "EinstellungenGlobal")]
	[IDataObjectImplementation(typeof(IEinstellungenGlobal))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class EinstellungenGlobal : DataObject, IEinstellungenGlobal
	{
		public EinstellungenGlobal(DataRow row, IDataObjectsContext context): base(row, "EinstellungenGlobal", context) { }
		public EinstellungenGlobal(): base() { }

		private EinstellungenGlobal(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IEinstellungenGlobal Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new EinstellungenGlobal(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IEinstellungenGlobal>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<EinstellungenGlobal>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		        
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public int IdEinstellungenGlobal
		{
			get { return Getter<int>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Art
		{
			get { return RefGetter<string>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Wert
		{
			get { return RefGetter<string>(this[2]); }
			set { this[2] = value; }
		}
	}
	[DbInfo(TableName = "u_vsa_DigitalerBelegBlob", Alias = "DigitalerBelegBlob")]
	[IDataObjectImplementation(typeof(IDigitalerBelegBlob))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DigitalerBelegBlob : DataObject, IDigitalerBelegBlob
	{
		public DigitalerBelegBlob(DataRow row, IDataObjectsContext context): base(row, "DigitalerBelegBlob", context) { }
		public DigitalerBelegBlob(): base() { }

		private DigitalerBelegBlob(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IDigitalerBelegBlob Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new DigitalerBelegBlob(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IDigitalerBelegBlob>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<DigitalerBelegBlob>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		        
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public int IdDigitalerBelegBlob
		{
			get { return Getter<int>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public object FileBinary
		{
			get { return RefGetter<object>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get { return RefGetter<string>(this[2]); }
			set { this[2] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get { return RefGetter<string>(this[3]); }
			set { this[3] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get { return RefGetter<string>(this[4]); }
			set { this[4] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get { return RefGetter<string>(this[5]); }
			set { this[5] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get { return RefGetter<string>(this[6]); }
			set { this[6] = value; }
		}
	}
	[DbInfo(TableName = "u_vsa_DigitalerBeleg", Alias = "DigitalerBeleg")]
	[IDataObjectImplementation(typeof(IDigitalerBeleg))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DigitalerBeleg : DataObject, IDigitalerBeleg
	{
		public DigitalerBeleg(DataRow row, IDataObjectsContext context): base(row, "DigitalerBeleg", context) { }
		public DigitalerBeleg(): base() { }

		private DigitalerBeleg(DataRow row, string typeName, IDataObjectsContext context): base(row, typeName, context) { }

		[DataObjectCreator()]
		public static IDigitalerBeleg Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new DigitalerBeleg(dataContainer, typeName, context);
		}
		
		public new static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IDigitalerBeleg>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<DigitalerBeleg>(new SingleCreator<IDataObject>(Create));
		}
		private static T? NullableGetter<T>(object o) where T : struct
		{
			if (o == null || o == System.DBNull.Value)
			{
				return null;
			}
			return (T) o;
		}
		
		private static T RefGetter<T>(object o) where T : class
		{
			if (o != null && o != System.DBNull.Value)
				return (T)o;
			return null;
		        
		}
		private static T Getter<T>(object o)
		{
			if (o == null || o == System.DBNull.Value)
			{
				throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			}
			return (T)o;
		}
		
		
		[CreateDataTableColumn(true)]
		public string Quelle
		{
			get { return RefGetter<string>(this[0]); }
			set { this[0] = value; }
		}
		[CreateDataTableColumn(true)]
		public int? GroesseBlob
		{
			get { return NullableGetter<int>(this[1]); }
			set { this[1] = value; }
		}
		[CreateDataTableColumn(true)]
		public string QuelleReferenzId
		{
			get { return RefGetter<string>(this[2]); }
			set { this[2] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdDigitalerBeleg
		{
			get { return Getter<int>(this[3]); }
			set { this[3] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Dateityp
		{
			get { return RefGetter<string>(this[4]); }
			set { this[4] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdVVBeleg
		{
			get { return Getter<int>(this[5]); }
			set { this[5] = value; }
		}
		[CreateDataTableColumn(true)]
		public string Dateiname
		{
			get { return RefGetter<string>(this[6]); }
			set { this[6] = value; }
		}
		[CreateDataTableColumn(true)]
		public int IdDigitalerBelegBlob
		{
			get { return Getter<int>(this[7]); }
			set { this[7] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get { return RefGetter<string>(this[8]); }
			set { this[8] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get { return RefGetter<string>(this[9]); }
			set { this[9] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get { return RefGetter<string>(this[10]); }
			set { this[10] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get { return RefGetter<string>(this[11]); }
			set { this[11] = value; }
		}
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get { return RefGetter<string>(this[12]); }
			set { this[12] = value; }
		}
	}
}
