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
	/// Data access class for UVsaUebersetzung
	/// </summary>
	[DataAccessClass("u_vsa_Uebersetzung", DisplayName="Uebersetzung")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessUebersetzung : DataAccessBase, IDataAccessUebersetzung
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessUebersetzung
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessUebersetzung(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessUebersetzung
		/// </summary>
		/// <param name="context"></param>
		public DataAccessUebersetzung(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetUebersetzungList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaUebersetzung
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetUebersetzungList()
		{
		    return DataAdapter.GetList("Uebersetzung", _myProvider.UVsaUebersetzungSelect);
		}
		#endregion GetUebersetzungList
		
		#region GetMappedUebersetzungList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaUebersetzung
		/// </summary>
		public IMappedDataObjectList<IUebersetzung> GetMappedUebersetzungList()
		{
		    return DataAdapter.GetMappedList<IUebersetzung>("Uebersetzung", _myProvider.UVsaUebersetzungSelect);
		}
		#endregion GetMappedUebersetzungList
        
		#region GetUebersetzung

		/// <summary>
		///  Get one by Id binded to UVsaUebersetzung
		/// </summary>
		[DataAccessMethod]
		public IUebersetzung GetUebersetzung(int Id, string IdCountryISOCode)
		{
		    return DataAdapter.GetMappedObject<Uebersetzung>("Uebersetzung", _myProvider.UVsaUebersetzungSelect, 
								new object[]{Id,IdCountryISOCode});
		}

		/// <summary>
		///  Get one by Id binded to UVsaUebersetzung
		/// </summary>
		public DataSet DSGetUebersetzung(int Id, string IdCountryISOCode)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaUebersetzungSelect, 
								new object[]{Id,IdCountryISOCode});
		}
		#endregion GetUebersetzung

		#region SetUebersetzung

		/// <summary>
		///  Save Data to UVsaUebersetzung
		/// </summary>
		[DataAccessMethod]
		public void SetUebersetzung(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaUebersetzungInsert, 
                                             _myProvider.UVsaUebersetzungUpdate,
                                             _myProvider.UVsaUebersetzungDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaUebersetzung
		/// </summary>
		[DataAccessMethod]
		public void SetUebersetzung(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaUebersetzungInsert, 
                                             _myProvider.UVsaUebersetzungUpdate,
                                             _myProvider.UVsaUebersetzungDelete);
		}
		#endregion SetUebersetzung

		#endregion DataAccessMethods

	}
}
