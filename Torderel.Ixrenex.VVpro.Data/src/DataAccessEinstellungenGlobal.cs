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
	/// Data access class for UVsaEinstellungenGlobal
	/// </summary>
	[DataAccessClass("u_vsa_EinstellungenGlobal", DisplayName="EinstellungenGlobal")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessEinstellungenGlobal : DataAccessBase, IDataAccessEinstellungenGlobal
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessEinstellungenGlobal
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessEinstellungenGlobal(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessEinstellungenGlobal
		/// </summary>
		/// <param name="context"></param>
		public DataAccessEinstellungenGlobal(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetEinstellungenGlobalList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaEinstellungenGlobal
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetEinstellungenGlobalList()
		{
		    return DataAdapter.GetList("EinstellungenGlobal", _myProvider.UVsaEinstellungenGlobalSelect);
		}
		#endregion GetEinstellungenGlobalList
		
		#region GetMappedEinstellungenGlobalList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaEinstellungenGlobal
		/// </summary>
		public IMappedDataObjectList<IEinstellungenGlobal> GetMappedEinstellungenGlobalList()
		{
		    return DataAdapter.GetMappedList<IEinstellungenGlobal>("EinstellungenGlobal", _myProvider.UVsaEinstellungenGlobalSelect);
		}
		#endregion GetMappedEinstellungenGlobalList
        
		#region GetEinstellungenGlobal

		/// <summary>
		///  Get one by Id binded to UVsaEinstellungenGlobal
		/// </summary>
		[DataAccessMethod]
		public IEinstellungenGlobal GetEinstellungenGlobal(Int32 IdEinstellungenGlobal)
		{
		    return DataAdapter.GetMappedObject<EinstellungenGlobal>("EinstellungenGlobal", _myProvider.UVsaEinstellungenGlobalSelect, 
								new object[]{IdEinstellungenGlobal});
		}

		/// <summary>
		///  Get one by Id binded to UVsaEinstellungenGlobal
		/// </summary>
		public DataSet DSGetEinstellungenGlobal(Int32 IdEinstellungenGlobal)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaEinstellungenGlobalSelect, 
								new object[]{IdEinstellungenGlobal});
		}
		#endregion GetEinstellungenGlobal

		#region SetEinstellungenGlobal

		/// <summary>
		///  Save Data to UVsaEinstellungenGlobal
		/// </summary>
		[DataAccessMethod]
		public void SetEinstellungenGlobal(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaEinstellungenGlobalInsert, 
                                             _myProvider.UVsaEinstellungenGlobalUpdate,
                                             _myProvider.UVsaEinstellungenGlobalDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaEinstellungenGlobal
		/// </summary>
		[DataAccessMethod]
		public void SetEinstellungenGlobal(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaEinstellungenGlobalInsert, 
                                             _myProvider.UVsaEinstellungenGlobalUpdate,
                                             _myProvider.UVsaEinstellungenGlobalDelete);
		}
		#endregion SetEinstellungenGlobal

		#endregion DataAccessMethods

	}
}
