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
	/// Data access class for UVsaRepresentative
	/// </summary>
	[DataAccessClass("u_vsa_Representative", DisplayName="Representative")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessRepresentative : DataAccessBase, IDataAccessRepresentative
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessRepresentative
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessRepresentative(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessRepresentative
		/// </summary>
		/// <param name="context"></param>
		public DataAccessRepresentative(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetRepresentativeList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaRepresentative
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetRepresentativeList()
		{
		    return DataAdapter.GetList("Representative", _myProvider.UVsaRepresentativeSelect);
		}
		#endregion GetRepresentativeList
		
		#region GetMappedRepresentativeList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaRepresentative
		/// </summary>
		public IMappedDataObjectList<IRepresentative> GetMappedRepresentativeList()
		{
		    return DataAdapter.GetMappedList<IRepresentative>("Representative", _myProvider.UVsaRepresentativeSelect);
		}
		#endregion GetMappedRepresentativeList
        
		#region GetRepresentative

		/// <summary>
		///  Get one by Id binded to UVsaRepresentative
		/// </summary>
		[DataAccessMethod]
		public IRepresentative GetRepresentative(Int32 IdRepresentative)
		{
		    return DataAdapter.GetMappedObject<Representative>("Representative", _myProvider.UVsaRepresentativeSelect, 
		        new object[] { IdRepresentative});
		}

		/// <summary>
		///  Get one by Id binded to UVsaRepresentative
		/// </summary>
		public DataSet DSGetRepresentative(Int32 IdRepresentative)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaRepresentativeSelect, 
								new object[]{IdRepresentative});
		}
		#endregion GetRepresentative

		#region SetRepresentative

		/// <summary>
		///  Save Data to UVsaRepresentative
		/// </summary>
		[DataAccessMethod]
		public void SetRepresentative(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaRepresentativeInsert, 
                                             _myProvider.UVsaRepresentativeUpdate,
                                             _myProvider.UVsaRepresentativeDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaRepresentative
		/// </summary>
		[DataAccessMethod]
		public void SetRepresentative(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaRepresentativeInsert, 
                                             _myProvider.UVsaRepresentativeUpdate,
                                             _myProvider.UVsaRepresentativeDelete);
		}
		#endregion SetRepresentative

		#endregion DataAccessMethods

	}
}
