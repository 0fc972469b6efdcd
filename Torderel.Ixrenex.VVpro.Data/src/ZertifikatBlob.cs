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

	[DbInfo(TableName = "u_vsa_ZertifikatBlob", Alias = "ZertifikatBlob")]
	[IDataObjectImplementation(typeof(IZertifikatBlob))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class ZertifikatBlob : DataObject, IZertifikatBlob
	{
		public ZertifikatBlob(System.Data.DataRow row, IDataObjectsContext context) : 
				base(row, "ZertifikatBlob", context)
		{
		}
		
		public ZertifikatBlob() : 
				base()
		{
		}
		
		private ZertifikatBlob(System.Data.DataRow row, string typeName, IDataObjectsContext context) : 
				base(row, typeName, context)
		{
		}
		
		[DataObjectCreator()]
		public static IZertifikatBlob Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new ZertifikatBlob(dataContainer, typeName, context);
		}
		
		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IZertifikatBlob>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<ZertifikatBlob>(new SingleCreator<IDataObject>(Create));
		}
		
		
		[CreateDataTableColumn(true)]
		public int IdZertifikatBlob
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
		public string PpkZertifikatName
		{
			get
			{
				return RefGetter<string>(this[1]);
			}
			set
			{
				this[1] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public object PpkFileBinary
		{
			get
			{
				return RefGetter<object>(this[2]);
			}
			set
			{
				this[2] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string PemZertifikatName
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
		public object PemFileBinary
		{
			get
			{
				return RefGetter<object>(this[4]);
			}
			set
			{
				this[4] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZertifikatNameFree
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
		public string PpkZertifikatPasswort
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
		public string PemZertifikatPasswort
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
		public string ArchivConstraintGuId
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
		public string ZusatzInformation2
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
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{
			get
			{
				return RefGetter<string>(this[10]);
			}
			set
			{
				this[10] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{
			get
			{
				return RefGetter<string>(this[11]);
			}
			set
			{
				this[11] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{
			get
			{
				return RefGetter<string>(this[12]);
			}
			set
			{
				this[12] = value;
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
