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
	/// Data access class for UVsaGoodsDescriptionCodes
	/// </summary>
	[DataAccessClass("u_vsa_GoodsDescriptionCodes", DisplayName="GoodsDescriptionCodes")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessGoodsDescriptionCodes : DataAccessBase, IDataAccessGoodsDescriptionCodes
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessGoodsDescriptionCodes
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessGoodsDescriptionCodes(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessGoodsDescriptionCodes
		/// </summary>
		/// <param name="context"></param>
		public DataAccessGoodsDescriptionCodes(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetGoodsDescriptionCodesList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaGoodsDescriptionCodes
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetGoodsDescriptionCodesList()
		{
		    return DataAdapter.GetList("GoodsDescriptionCodes", _myProvider.UVsaGoodsDescriptionCodesSelect);
		}
		#endregion GetGoodsDescriptionCodesList
		
		#region GetMappedGoodsDescriptionCodesList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaGoodsDescriptionCodes
		/// </summary>
		public IMappedDataObjectList<IGoodsDescriptionCodes> GetMappedGoodsDescriptionCodesList()
		{
		    return DataAdapter.GetMappedList<IGoodsDescriptionCodes>("GoodsDescriptionCodes", _myProvider.UVsaGoodsDescriptionCodesSelect);
		}
		#endregion GetMappedGoodsDescriptionCodesList
        
		#region GetGoodsDescriptionCodes

		/// <summary>
		///  Get one by Id binded to UVsaGoodsDescriptionCodes
		/// </summary>
		[DataAccessMethod]
		public IGoodsDescriptionCodes GetGoodsDescriptionCodes(String Code)
		{
		    return DataAdapter.GetMappedObject<GoodsDescriptionCodes>("GoodsDescriptionCodes", _myProvider.UVsaGoodsDescriptionCodesSelect, 
								new object[]{Code});
		}

		/// <summary>
		///  Get one by Id binded to UVsaGoodsDescriptionCodes
		/// </summary>
		public DataSet DSGetGoodsDescriptionCodes(String Code)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaGoodsDescriptionCodesSelect, 
								new object[]{Code});
		}
		#endregion GetGoodsDescriptionCodes

		#region SetGoodsDescriptionCodes

		/// <summary>
		///  Save Data to UVsaGoodsDescriptionCodes
		/// </summary>
		[DataAccessMethod]
		public void SetGoodsDescriptionCodes(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaGoodsDescriptionCodesInsert, 
                                             _myProvider.UVsaGoodsDescriptionCodesUpdate,
                                             _myProvider.UVsaGoodsDescriptionCodesDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaGoodsDescriptionCodes
		/// </summary>
		[DataAccessMethod]
		public void SetGoodsDescriptionCodes(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaGoodsDescriptionCodesInsert, 
                                             _myProvider.UVsaGoodsDescriptionCodesUpdate,
                                             _myProvider.UVsaGoodsDescriptionCodesDelete);
		}
		#endregion SetGoodsDescriptionCodes

		#endregion DataAccessMethods

	}
}
