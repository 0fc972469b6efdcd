using System;
using System.Data;
using Torderel.Framework.Data.DataObjects;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Data
{
	[DbInfo(TableName = "u_vsa_VATRefundApplication", Alias = "VATRefundApplication")]
	[IDataObjectImplementation(typeof (IVATRefundApplication))]
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class VATRefundApplication : DataObject, IVATRefundApplication
	{
		#region constructors 

		public VATRefundApplication(DataRow row, IDataObjectsContext context)
			: base(row, "VATRefundApplication", context)
		{
		}
		
		#endregion

		#region c'tor without parameter

		public VATRefundApplication()
		{
		}

		#endregion

		#region private c'tor

		private VATRefundApplication(DataRow row, string typeName, IDataObjectsContext context)
			: base(row, typeName, context)
		{
		}

		#endregion

		#region Creator

		[DataObjectCreator]
		public static IVATRefundApplication Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
		return new VATRefundApplication(dataContainer, typeName, context);
		}

		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IVATRefundApplication>(Create);
			DataObjectFactory.RegisterCreator<VATRefundApplication>(Create);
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
		public string ReferenceNumber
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
		public DateTime? Eingangsdatum
		{			
			get
			{				
				return NullableGetter<DateTime>(this[1]);
			}
			set
			{
				this[1] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public DateTime? RefundPeriodStart
		{			
			get
			{				
				return NullableGetter<DateTime>(this[2]);
			}
			set
			{
				this[2] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public DateTime? RefundPeriodEnd
		{			
			get
			{				
				return NullableGetter<DateTime>(this[3]);
			}
			set
			{
				this[3] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int IdVatRefundApplication
		{			
			get
			{				
				return Getter<int>(this[4]);
			}
			set
			{
				this[4] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string TaxReferenceNumber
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
		public bool? ErklaerungKeineLeistungen
		{			
			get
			{				
				return NullableGetter<bool>(this[6]);
			}
			set
			{
				this[6] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public bool? ErklaerungBestLeistungen1
		{			
			get
			{				
				return NullableGetter<bool>(this[7]);
			}
			set
			{
				this[7] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public bool? ErklaerungBestLeistungen2
		{			
			get
			{				
				return NullableGetter<bool>(this[8]);
			}
			set
			{
				this[8] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string BusinessDescriptionList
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
		public bool? ErklaerungNurUmsaetze
		{			
			get
			{				
				return NullableGetter<bool>(this[10]);
			}
			set
			{
				this[10] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? IdVatRefundApplicationParent
		{			
			get
			{				
				return NullableGetter<int>(this[11]);
			}
			set
			{
				this[11] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? IdDetailedBankAccount
		{			
			get
			{				
				return NullableGetter<int>(this[12]);
			}
			set
			{
				this[12] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int IdRepresentative
		{			
			get
			{				
				return Getter<int>(this[13]);
			}
			set
			{
				this[13] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string IdCountryIsoCode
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

						
		[CreateDataTableColumn(true)]
		public DateTime GueltigAB
		{			
			get
			{				
				return Getter<DateTime>(this[15]);
			}
			set
			{
				this[15] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int IdApplicant
		{			
			get
			{				
				return Getter<int>(this[16]);
			}
			set
			{
				this[16] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string Notiz
		{			
			get
			{				
				return RefGetter<string>(this[17]);
			}
			set
			{
				this[17] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? IdVatRefundApplicationPackage
		{			
			get
			{				
				return NullableGetter<int>(this[18]);
			}
			set
			{
				this[18] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? AntragValidierungErfolgreichMitVersion
		{			
			get
			{				
				return NullableGetter<int>(this[19]);
			}
			set
			{
				this[19] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? BelegeValidierungErfolgreichMitVersion
		{			
			get
			{				
				return NullableGetter<int>(this[20]);
			}
			set
			{
				this[20] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public DateTime? SentDateTime
		{			
			get
			{				
				return NullableGetter<DateTime>(this[21]);
			}
			set
			{
				this[21] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int IdMandant
		{			
			get
			{				
				return Getter<int>(this[22]);
			}
			set
			{
				this[22] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string Typ
		{			
			get
			{				
				return RefGetter<string>(this[23]);
			}
			set
			{
				this[23] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public int? SentPosition
		{			
			get
			{				
				return NullableGetter<int>(this[24]);
			}
			set
			{
				this[24] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string UserState
		{			
			get
			{				
				return RefGetter<string>(this[25]);
			}
			set
			{
				this[25] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
		{			
			get
			{				
				return RefGetter<string>(this[26]);
			}
			set
			{
				this[26] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation2
		{			
			get
			{				
				return RefGetter<string>(this[27]);
			}
			set
			{
				this[27] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation3
		{			
			get
			{				
				return RefGetter<string>(this[28]);
			}
			set
			{
				this[28] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation4
		{			
			get
			{				
				return RefGetter<string>(this[29]);
			}
			set
			{
				this[29] = value;
			} 
		}

						
		[CreateDataTableColumn(true)]
		public string ZusatzInformation5
		{			
			get
			{				
				return RefGetter<string>(this[30]);
			}
			set
			{
				this[30] = value;
			} 
		}
		#endregion											

		#region Objectlists
		
		#endregion
							
		#region EDM Extender
		#endregion		
	}

}
