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
	/// Data access class for UVsaEinstellungenMandant
	/// </summary>
	[DataAccessClass("u_vsa_EinstellungenMandant", DisplayName="EinstellungenMandant")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessEinstellungenMandant : DataAccessBase, IDataAccessEinstellungenMandant
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessEinstellungenMandant
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessEinstellungenMandant(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessEinstellungenMandant
		/// </summary>
		/// <param name="context"></param>
		public DataAccessEinstellungenMandant(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetEinstellungenMandantList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaEinstellungenMandant
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetEinstellungenMandantList()
		{
		    return DataAdapter.GetList("EinstellungenMandant", _myProvider.UVsaEinstellungenMandantSelect);
		}
		#endregion GetEinstellungenMandantList
		
		#region GetMappedEinstellungenMandantList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaEinstellungenMandant
		/// </summary>
		public IMappedDataObjectList<IEinstellungenMandant> GetMappedEinstellungenMandantList()
		{
		    return DataAdapter.GetMappedList<IEinstellungenMandant>("EinstellungenMandant", _myProvider.UVsaEinstellungenMandantSelect);
		}
		#endregion GetMappedEinstellungenMandantList
        
		#region GetEinstellungenMandant

		/// <summary>
		///  Get one by Id binded to UVsaEinstellungenMandant
		/// </summary>
		[DataAccessMethod]
		public IEinstellungenMandant GetEinstellungenMandant(Int32 IdEinstellungenMandant)
		{
		    return DataAdapter.GetMappedObject<EinstellungenMandant>("EinstellungenMandant", _myProvider.UVsaEinstellungenMandantSelect, 
								new object[]{IdEinstellungenMandant});
		}

		/// <summary>
		///  Get one by Id binded to UVsaEinstellungenMandant
		/// </summary>
		public DataSet DSGetEinstellungenMandant(Int32 IdEinstellungenMandant)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaEinstellungenMandantSelect, 
								new object[]{IdEinstellungenMandant});
		}
		#endregion GetEinstellungenMandant

		#region SetEinstellungenMandant

		/// <summary>
		///  Save Data to UVsaEinstellungenMandant
		/// </summary>
		[DataAccessMethod]
		public void SetEinstellungenMandant(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaEinstellungenMandantInsert, 
                                             _myProvider.UVsaEinstellungenMandantUpdate,
                                             _myProvider.UVsaEinstellungenMandantDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaEinstellungenMandant
		/// </summary>
		[DataAccessMethod]
		public void SetEinstellungenMandant(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaEinstellungenMandantInsert, 
                                             _myProvider.UVsaEinstellungenMandantUpdate,
                                             _myProvider.UVsaEinstellungenMandantDelete);
		}
		#endregion SetEinstellungenMandant

		#endregion DataAccessMethods

	}
}
