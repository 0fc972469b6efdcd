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

	[DbInfo(TableName = "u_vsa_VVBeleg", Alias = "VVBeleg")]
	[IDataObjectImplementation(typeof(IVVBeleg))]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class VVBeleg : DataObject, IVVBeleg
	{
		public VVBeleg(System.Data.DataRow row, IDataObjectsContext context) : 
				base(row, "VVBeleg", context)
		{
		}
		
		public VVBeleg() : 
				base()
		{
		}
		
		private VVBeleg(System.Data.DataRow row, string typeName, IDataObjectsContext context) : 
				base(row, typeName, context)
		{
		}
		
		[DataObjectCreator()]
		public static IVVBeleg Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
		{
			return new VVBeleg(dataContainer, typeName, context);
		}
		
		public static void RegisterCreators()
		{
			DataObjectFactory.RegisterCreator<IVVBeleg>(new SingleCreator<IDataObject>(Create));
			DataObjectFactory.RegisterCreator<VVBeleg>(new SingleCreator<IDataObject>(Create));
		}
		
		
		[CreateDataTableColumn(true)]
		public string CurrencyDocument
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
		public string CurrencyRefundCountry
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
		public System.Nullable<decimal> ExchangeRateDocumentToRefundCountry
		{
			get
			{
				return NullableGetter<decimal>(this[2]);
			}
			set
			{
				this[2] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ReferenceNumber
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
		public System.Nullable<System.DateTime> IssuingDate
		{
			get
			{
				return NullableGetter<System.DateTime>(this[4]);
			}
			set
			{
				this[4] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<decimal> TaxableAmount
		{
			get
			{
				return NullableGetter<decimal>(this[5]);
			}
			set
			{
				this[5] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<decimal> VatAmount
		{
			get
			{
				return NullableGetter<decimal>(this[6]);
			}
			set
			{
				this[6] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<decimal> ProRataRate
		{
			get
			{
				return NullableGetter<decimal>(this[7]);
			}
			set
			{
				this[7] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<decimal> DeductibleVatAmount
		{
			get
			{
				return NullableGetter<decimal>(this[8]);
			}
			set
			{
				this[8] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<decimal> IrwBruttobetrag
		{
			get
			{
				return NullableGetter<decimal>(this[9]);
			}
			set
			{
				this[9] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string Herkunft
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
		public string BelegArt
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
		public int IdVVBeleg
		{
			get
			{
				return Getter<int>(this[12]);
			}
			set
			{
				this[12] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<System.Guid> ReferenzIdIrwBuchung
		{
			get
			{
				return NullableGetter<System.Guid>(this[13]);
			}
			set
			{
				this[13] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<bool> DigitalenBelegMitsenden
		{
			get
			{
				return NullableGetter<bool>(this[14]);
			}
			set
			{
				this[14] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<int> SequenceNumber
		{
			get
			{
				return NullableGetter<int>(this[15]);
			}
			set
			{
				this[15] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<int> IdVatRefundApplication
		{
			get
			{
				return NullableGetter<int>(this[16]);
			}
			set
			{
				this[16] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<int> IdSupplier
		{
			get
			{
				return NullableGetter<int>(this[17]);
			}
			set
			{
				this[17] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string IdCountryIsoCode
		{
			get
			{
				return RefGetter<string>(this[18]);
			}
			set
			{
				this[18] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<System.DateTime> GueltigAB
		{
			get
			{
				return NullableGetter<System.DateTime>(this[19]);
			}
			set
			{
				this[19] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<int> BelegValidierungErfolgreichMitVersion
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
		public System.Nullable<System.DateTime> SentDateTime
		{
			get
			{
				return NullableGetter<System.DateTime>(this[21]);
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
		public System.Nullable<int> SentPosition
		{
			get
			{
				return NullableGetter<int>(this[23]);
			}
			set
			{
				this[23] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public System.Nullable<System.Guid> ReferenzIdIrwBuchungGeneralumkehr
		{
			get
			{
				return NullableGetter<System.Guid>(this[24]);
			}
			set
			{
				this[24] = value;
			}
		}
		
		[CreateDataTableColumn(true)]
		public string ZusatzInformation1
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
		public string ZusatzInformation2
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
		public string ZusatzInformation3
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
		public string ZusatzInformation4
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
		public string ZusatzInformation5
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
