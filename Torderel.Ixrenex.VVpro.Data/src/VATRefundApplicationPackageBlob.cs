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

	[DbInfo(TableName = "u_vsa_VATRefundApplicationPackageBlob", Alias = "VATRefundApplicationPackageBlob")]
	[IDataObjectImplementation(typeof(IVATRefundApplicationPackageBlob))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class VATRefundApplicationPackageBlob : DataObject, IVATRefundApplicationPackageBlob
	{
		public VATRefundApplicationPackageBlob(System.Data.DataRow row, IDataObjectsContext context) : 
				base(row, "VATRefundApplicationPackageBlob", context)
		{
		}
		
		public VATRefundApplicationPackageBlob() : 
				base()
		{
		}
		
		private VATRefundApplicationPackageBlob(System.Data.DataRow row, string typeName, IDataObjectsContext context) : 
				base(row, typeName, context)
		{
		}
		
		[DataObjectCreator()]
		public static IVATRefundApplicationPackageBlob Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new VATRefundApplicationPackageBlob(dataContainer, typeName, context);
		}
		
		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IVATRefundApplicationPackageBlob>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<VATRefundApplicationPackageBlob>(new SingleCreator<IDataObject>(Create));
		}
		
		
		[CreateDataTableColumn(true)]
		public int IdVatRefundApplicationPackageBlob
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
		public object FileBinary
		{
			get
			{
				return RefGetter<object>(this[1]);
			}
			set
			{
				this[1] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public int IdVatRefundApplicationPackage
		{
			get
			{
				return Getter<int>(this[2]);
			}
			set
			{
				this[2] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string FileName
		{
			get
			{
				return RefGetter<string>(this[3]);
			}
			set
			{
				this[3] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string FileTyp
		{
			get
			{
				return RefGetter<string>(this[4]);
			}
			set
			{
				this[4] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{
			get
			{
				return RefGetter<string>(this[5]);
			}
			set
			{
				this[5] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{
			get
			{
				return RefGetter<string>(this[6]);
			}
			set
			{
				this[6] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(this[7]);
			}
			set
			{
				this[7] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(this[8]);
			}
			set
			{
				this[8] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(this[9]);
			}
			set
			{
				this[9] = value;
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
