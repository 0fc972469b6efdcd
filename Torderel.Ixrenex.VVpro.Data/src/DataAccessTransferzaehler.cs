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
	/// Data access class for UVsaTransferzaehler
	/// </summary>
	[DataAccessClass("u_vsa_Transferzaehler", DisplayName="Transferzaehler")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessTransferzaehler : DataAccessBase, IDataAccessTransferzaehler
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessTransferzaehler
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessTransferzaehler(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessTransferzaehler
		/// </summary>
		/// <param name="context"></param>
		public DataAccessTransferzaehler(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetTransferzaehlerList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaTransferzaehler
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetTransferzaehlerList()
		{
		    return DataAdapter.GetList("Transferzaehler", _myProvider.UVsaTransferzaehlerSelect);
		}
		#endregion GetTransferzaehlerList
		
		#region GetMappedTransferzaehlerList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaTransferzaehler
		/// </summary>
		public IMappedDataObjectList<ITransferzaehler> GetMappedTransferzaehlerList()
		{
		    return DataAdapter.GetMappedList<ITransferzaehler>("Transferzaehler", _myProvider.UVsaTransferzaehlerSelect);
		}
		#endregion GetMappedTransferzaehlerList
        
		#region GetTransferzaehler

		/// <summary>
		///  Get one by Id binded to UVsaTransferzaehler
		/// </summary>
		[DataAccessMethod]
		public ITransferzaehler GetTransferzaehler(String BZStAccountId)
		{
		    return DataAdapter.GetMappedObject<Transferzaehler>("Transferzaehler", _myProvider.UVsaTransferzaehlerSelect, 
								new object[]{BZStAccountId});
		}

		/// <summary>
		///  Get one by Id binded to UVsaTransferzaehler
		/// </summary>
		public DataSet DSGetTransferzaehler(String BZStAccountId)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaTransferzaehlerSelect, 
								new object[]{BZStAccountId});
		}
		#endregion GetTransferzaehler

		#region SetTransferzaehler

		/// <summary>
		///  Save Data to UVsaTransferzaehler
		/// </summary>
		[DataAccessMethod]
		public void SetTransferzaehler(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaTransferzaehlerInsert, 
                                             _myProvider.UVsaTransferzaehlerUpdate,
                                             _myProvider.UVsaTransferzaehlerDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaTransferzaehler
		/// </summary>
		[DataAccessMethod]
		public void SetTransferzaehler(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaTransferzaehlerInsert, 
                                             _myProvider.UVsaTransferzaehlerUpdate,
                                             _myProvider.UVsaTransferzaehlerDelete);
		}
		#endregion SetTransferzaehler

		#endregion DataAccessMethods

	}
}
