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
	/// Data access class for UVsaLog
	/// </summary>
	[DataAccessClass("u_vsa_Log", DisplayName="Log")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessLog : DataAccessBase, IDataAccessLog
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessLog
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessLog(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessLog
		/// </summary>
		/// <param name="context"></param>
		public DataAccessLog(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetLogList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaLog
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetLogList()
		{
		    return DataAdapter.GetList("Log", _myProvider.UVsaLogSelect);
		}
		#endregion GetLogList
		
		#region GetMappedLogList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaLog
		/// </summary>
		public IMappedDataObjectList<ILog> GetMappedLogList()
		{
		    return DataAdapter.GetMappedList<ILog>("Log", _myProvider.UVsaLogSelect);
		}
		#endregion GetMappedLogList
        
		#region GetLog

		/// <summary>
		///  Get one by Id binded to UVsaLog
		/// </summary>
		[DataAccessMethod]
		public ILog GetLog(Int32 IdLog)
		{
		    return DataAdapter.GetMappedObject<Log>("Log", _myProvider.UVsaLogSelect, 
								new object[]{IdLog});
		}

		/// <summary>
		///  Get one by Id binded to UVsaLog
		/// </summary>
		public DataSet DSGetLog(Int32 IdLog)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaLogSelect, 
								new object[]{IdLog});
		}
		#endregion GetLog

		#region SetLog

		/// <summary>
		///  Save Data to UVsaLog
		/// </summary>
		[DataAccessMethod]
		public void SetLog(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaLogInsert, 
                                             _myProvider.UVsaLogUpdate,
                                             _myProvider.UVsaLogDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaLog
		/// </summary>
		[DataAccessMethod]
		public void SetLog(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaLogInsert, 
                                             _myProvider.UVsaLogUpdate,
                                             _myProvider.UVsaLogDelete);
		}
		#endregion SetLog

		#endregion DataAccessMethods

	}
}
