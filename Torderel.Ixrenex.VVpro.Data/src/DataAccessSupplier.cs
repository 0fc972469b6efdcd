using System;
using System.Data;
using System.CodeDom.Compiler;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.Data.DataObjects;
using Torderel.Framework.Diagnostics;

namespace Torderel.Ixrenex.VVpro.Data
{
	/// <summary>
	/// Generated from 'SOLVERIA Cockpit V2.2'
	/// Data access class for UVsaSupplier
	/// </summary>
	[DataAccessClass("u_vsa_Supplier", DisplayName="Supplier")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessSupplier : DataAccessBase, IDataAccessSupplier
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessSupplier
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessSupplier(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessSupplier
		/// </summary>
		/// <param name="context"></param>
		public DataAccessSupplier(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetSupplierList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaSupplier
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetSupplierList()
		{
		    return DataAdapter.GetList("Supplier", _myProvider.UVsaSupplierSelect);
		}
		#endregion GetSupplierList
		
		#region GetMappedSupplierList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaSupplier
		/// </summary>
		public IMappedDataObjectList<ISupplier> GetMappedSupplierList()
		{
		    return DataAdapter.GetMappedList<ISupplier>("Supplier", _myProvider.UVsaSupplierSelect);
		}
		#endregion GetMappedSupplierList
        
		#region GetSupplier

		/// <summary>
		///  Get one by Id binded to UVsaSupplier
		/// </summary>
		[DataAccessMethod]
		public ISupplier GetSupplier(Int32 IdSupplier)
		{
		    return DataAdapter.GetMappedObject<Supplier>("Supplier", _myProvider.UVsaSupplierSelect, 
								new object[]{IdSupplier});
		}

		/// <summary>
		///  Get one by Id binded to UVsaSupplier
		/// </summary>
		public DataSet DSGetSupplier(Int32 IdSupplier)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaSupplierSelect, 
								new object[]{IdSupplier});
		}
		#endregion GetSupplier

		#region SetSupplier

		/// <summary>
		///  Save Data to UVsaSupplier
		/// </summary>
		[DataAccessMethod]
		public void SetSupplier(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaSupplierInsert, 
                                             _myProvider.UVsaSupplierUpdate,
                                             _myProvider.UVsaSupplierDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaSupplier
		/// </summary>
		[DataAccessMethod]
		public void SetSupplier(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaSupplierInsert, 
                                             _myProvider.UVsaSupplierUpdate,
                                             _myProvider.UVsaSupplierDelete);
		}
		#endregion SetSupplier

		#region GeLieferantByOB
		
		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaSupplier
		/// </summary>
		public IMappedDataObjectList<ISupplier> GeLieferantByOB(Int32 mandantId)
		{
		    return DataAdapter.GetMappedList<ISupplier>("Supplier", _myProvider.GetLieferantListByOB,
                new object[] { mandantId });
		}
		#endregion GeLieferantByOB

		#endregion DataAccessMethods

	}
}
