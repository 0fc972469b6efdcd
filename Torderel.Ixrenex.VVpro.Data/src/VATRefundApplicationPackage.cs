using System;
using System.Data;
using Torderel.Framework.Data.DataObjects;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_VATRefundApplicationPackage", Alias = "VATRefundApplicationPackage")]
	[IDataObjectImplementation(typeof (IVATRefundApplicationPackage))]
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class VATRefundApplicationPackage : DataObject, IVATRefundApplicationPackage
	{
		#region constructors 

		public VATRefundApplicationPackage(DataRow row, IDataObjectsContext context)
			: base(row, "VATRefundApplicationPackage", context)
		{
		}
		
		#endregion

		#region c'tor without parameter

		public VATRefundApplicationPackage()
		{
		}

		#endregion

		#region private c'tor

		private VATRefundApplicationPackage(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		#endregion

		#region Creator

		[DataObjectCreator]
		public static IVATRefundApplicationPackage Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
		return new VATRefundApplicationPackage(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IVATRefundApplicationPackage>(Create);
			DataObjectFactory.RegisterCreator<VATRefundApplicationPackage>(Create);
		}

		#endregion		

		#region DataColumn Getters and Setters implementation

		static private T? NullableGetter<T>(object o) where T: struct
		{
			if ((null == o) || (DBNull.Value == o))
			{
				return new T?();
			}

			return (T)o;
		}

		static private T RefGetter<T>(object o)
		{			
			if ((null == o) || (DBNull.Value == o))
				return default(T); 
			
			return (T)o;
		}

		static private T Getter<T>(object o)
		{
			if ((null == o) || (DBNull.Value == o)) 
				throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
			return (T)o;
		}

		#endregion

		#region DataColumn -> DbField Mapping implementation

				
		[CreateDataTableColumn(true)]
		public DateTime? SentDateTime
		{			
			get
			{				
				return NullableGetter<DateTime>(this[0]);
			}
			set
			{
				this[0] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? Elma5Version
		{			
			get
			{				
				return NullableGetter<int>(this[1]);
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
		public string PaketName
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
		public int? BelegeValidierungErfolgreichMitVersion
		{			
			get
			{				
				return NullableGetter<int>(this[4]);
			}
			set
			{
				this[4] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? AntraegeValidierungErfolgreichMitVersion
		{			
			get
			{				
				return NullableGetter<int>(this[5]);
			}
			set
			{
				this[5] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? PaketValidierungErfolgreichMitVersion
		{			
			get
			{				
				return NullableGetter<int>(this[6]);
			}
			set
			{
				this[6] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int IdMandant
		{			
			get
			{				
				return Getter<int>(this[7]);
			}
			set
			{
				this[7] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string Notiz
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
		public int? IdRepresentative
		{			
			get
			{				
				return NullableGetter<int>(this[9]);
			}
			set
			{
				this[9] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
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
		public string ZusatzInformation2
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
		public string ZusatzInformation3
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

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{			
			get
			{				
				return RefGetter<string>(this[13]);
			}
			set
			{
				this[13] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{			
			get
			{				
				return RefGetter<string>(this[14]);
			}
			set
			{
				this[14] = value;
			} 
		}
		#endregion											

		#region Objectlists
		
		#endregion
							
		#region EDM Extender
		#endregion		
	}

}
