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
	/// Data access class for UVsaGoodsDescription
	/// </summary>
	[DataAccessClass("u_vsa_GoodsDescription", DisplayName="GoodsDescription")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessGoodsDescription : DataAccessBase, IDataAccessGoodsDescription
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessGoodsDescription
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessGoodsDescription(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessGoodsDescription
		/// </summary>
		/// <param name="context"></param>
		public DataAccessGoodsDescription(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetGoodsDescriptionList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaGoodsDescription
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetGoodsDescriptionList()
		{
		    return DataAdapter.GetList("GoodsDescription", _myProvider.UVsaGoodsDescriptionSelect);
		}
		#endregion GetGoodsDescriptionList
		
		#region GetMappedGoodsDescriptionList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaGoodsDescription
		/// </summary>
		public IMappedDataObjectList<IGoodsDescription> GetMappedGoodsDescriptionList()
		{
		    return DataAdapter.GetMappedList<IGoodsDescription>("GoodsDescription", _myProvider.UVsaGoodsDescriptionSelect);
		}
		#endregion GetMappedGoodsDescriptionList
        
		#region GetGoodsDescription

		/// <summary>
		///  Get one by Id binded to UVsaGoodsDescription
		/// </summary>
		[DataAccessMethod]
		public IGoodsDescription GetGoodsDescription(Int32 IdGoodsDescription)
		{
		    return DataAdapter.GetMappedObject<GoodsDescription>("GoodsDescription", _myProvider.UVsaGoodsDescriptionSelect, 
								new object[]{IdGoodsDescription});
		}

		/// <summary>
		///  Get one by Id binded to UVsaGoodsDescription
		/// </summary>
		public DataSet DSGetGoodsDescription(Int32 IdGoodsDescription)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaGoodsDescriptionSelect, 
								new object[]{IdGoodsDescription});
		}
		#endregion GetGoodsDescription

		#region SetGoodsDescription

		/// <summary>
		///  Save Data to UVsaGoodsDescription
		/// </summary>
		[DataAccessMethod]
		public void SetGoodsDescription(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaGoodsDescriptionInsert, 
                                             _myProvider.UVsaGoodsDescriptionUpdate,
                                             _myProvider.UVsaGoodsDescriptionDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaGoodsDescription
		/// </summary>
		[DataAccessMethod]
		public void SetGoodsDescription(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaGoodsDescriptionInsert, 
                                             _myProvider.UVsaGoodsDescriptionUpdate,
                                             _myProvider.UVsaGoodsDescriptionDelete);
		}
		#endregion SetGoodsDescription

		#region GetGoodsDescriptionByBelegId
		
		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaGoodsDescription
		/// </summary>
		public IMappedDataObjectList<IGoodsDescription> GetGoodsDescriptionByBelegId(Int32 belegId)
		{
		    return DataAdapter.GetMappedList<IGoodsDescription>("GoodsDescription", _myProvider.GetGoodsDescriptionListByBelegId,
                new object[] { belegId });
		}
		#endregion GetGoodsDescriptionByBelegId

		#endregion DataAccessMethods

	}
}
