namespace Torderel.Ixrenex.VVpro.Data
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Resources;
	using System.Runtime.Versioning;
	using Torderel.Framework.Data;
	using Torderel.Framework.Data.DataObjects;
	using Torderel.Framework.Extenders;
	using Torderel.Framework.Threading;
	using Torderel.Ixrenex.VVpro.Data;

	[DbInfo(TableName = "u_vsa_VonIRWReferenzierteArchivierteBelege", Alias = "VonIRWReferenzierteArchivierteBelege")]
	[IDataObjectImplementation(typeof(IVonIRWReferenzierteArchivierteBelege))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class VonIRWReferenzierteArchivierteBelege : DataObject, IVonIRWReferenzierteArchivierteBelege
	{
		public VonIRWReferenzierteArchivierteBelege(System.Data.DataRow row, IDataObjectsContext context) : 
				base(row, "VonIRWReferenzierteArchivierteBelege", context)
		{
		}
		
		public VonIRWReferenzierteArchivierteBelege() : 
				base()
		{
		}
		
		private VonIRWReferenzierteArchivierteBelege(System.Data.DataRow row, string typeName, IDataObjectsContext context) : 
				base(row, typeName, context)
		{
		}
		
		[DataObjectCreator()]
		public static IVonIRWReferenzierteArchivierteBelege Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new VonIRWReferenzierteArchivierteBelege(dataContainer, typeName, context);
		}
		
		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IVonIRWReferenzierteArchivierteBelege>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<VonIRWReferenzierteArchivierteBelege>(new SingleCreator<IDataObject>(Create));
		}
		
		
		[CreateDataTableColumn(true)]
		public int Id
		{
			get
			{
				return Getter<int>(this[0]);
			}
			set
			{
				this[0] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Guid ReferenzIdIrwBuchung
		{
			get
			{
				return Getter<System.Guid>(this[1]);
			}
			set
			{
				this[1] = value;
			}
		}
		
		private static System.Nullable<T> NullableGetter<T>(object o)
		    where T: struct
		{
		    if ((o == null || (o == System.DBNull.Value)))
		    {
		        return null;
		    }
		    return new System.Nullable<T>((T)(o));
		}
		
		private static T RefGetter<T>(object o)
		    where T: class
		{
		    if ((o != null && (o != System.DBNull.Value)))
		    {
		        return ((T)(o));
		    }
		    return null;
		}
		
		private static T Getter<T>(object o)
		    where T: struct
		{
		    if ((o == null || (o == System.DBNull.Value)))
		    {
		        throw new System.ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
		    }
		    return ((T)(o));
		}
	}
}
