using System;
using System.Data;
using Torderel.Framework.Data.DataObjects;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_Uebersetzung", Alias = "Uebersetzung")]
	[IDataObjectImplementation(typeof (IUebersetzung))]
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class Uebersetzung : DataObject, IUebersetzung
	{
		#region constructors 

		public Uebersetzung(DataRow row, IDataObjectsContext context)
			: base(row, "Uebersetzung", context)
		{
		}
		
		#endregion

		#region c'tor without parameter

		public Uebersetzung()
		{
		}

		#endregion

		#region private c'tor

		private Uebersetzung(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		#endregion

		#region Creator

		[DataObjectCreator]
		public static IUebersetzung Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
		return new Uebersetzung(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IUebersetzung>(Create);
			DataObjectFactory.RegisterCreator<Uebersetzung>(Create);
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
		public string IdCountryIsoCode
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
		public string Text
		{			
			get
			{				
				return RefGetter<string>(this[2]);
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
