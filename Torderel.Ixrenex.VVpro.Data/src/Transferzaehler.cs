using System;
using System.Data;
using Torderel.Framework.Data.DataObjects;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_Transferzaehler", Alias = "Transferzaehler")]
	[IDataObjectImplementation(typeof (ITransferzaehler))]
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Transferzaehler : DataObject, ITransferzaehler
	{
		#region constructors 

		public Transferzaehler(DataRow row, IDataObjectsContext context)
			: base(row, "Transferzaehler", context)
		{
		}
		
		#endregion

		#region c'tor without parameter

		public Transferzaehler()
		{
		}

		#endregion

		#region private c'tor

		private Transferzaehler(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		#endregion

		#region Creator

		[DataObjectCreator]
		public static ITransferzaehler Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
		return new Transferzaehler(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<ITransferzaehler>(Create);
			DataObjectFactory.RegisterCreator<Transferzaehler>(Create);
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
		public string BZStAccountId
		{			
			get
			{				
				return RefGetter<string>(this[0]);
			}
			set
			{
				this[0] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public DateTime Datum
		{			
			get
			{				
				return Getter<DateTime>(this[1]);
			}
			set
			{
				this[1] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int Zaehler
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
		public string ZusatzInformation1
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
		public string ZusatzInformation2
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
		public string ZusatzInformation3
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
		public string ZusatzInformation4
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
		public string ZusatzInformation5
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
		#endregion											

		#region Objectlists
		
		#endregion
							
		#region EDM Extender
		#endregion		
	}

}
