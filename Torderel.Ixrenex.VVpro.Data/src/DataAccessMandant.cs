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
	/// Data access class for UVsaMandant
	/// </summary>
	[DataAccessClass("u_vsa_Mandant", DisplayName="Mandant")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessMandant : DataAccessBase, IDataAccessMandant
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessMandant
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessMandant(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessMandant
		/// </summary>
		/// <param name="context"></param>
		public DataAccessMandant(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetMandantList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaMandant
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetMandantList()
		{
		    return DataAdapter.GetList("Mandant", _myProvider.UVsaMandantSelect);
		}
		#endregion GetMandantList
		
		#region GetMappedMandantList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaMandant
		/// </summary>
		public IMappedDataObjectList<IMandant> GetMappedMandantList()
		{
		    return DataAdapter.GetMappedList<IMandant>("Mandant", _myProvider.UVsaMandantSelect);
		}
		#endregion GetMappedMandantList
        
		#region GetMandant

		/// <summary>
		///  Get one by Id binded to UVsaMandant
		/// </summary>
		[DataAccessMethod]
		public IMandant GetMandant(Int32 IdMandant)
		{
		    return DataAdapter.GetMappedObject<Mandant>("Mandant", _myProvider.UVsaMandantSelect, 
		        new object[] { IdMandant});
		}

		/// <summary>
		///  Get one by Id binded to UVsaMandant
		/// </summary>
		public DataSet DSGetMandant(Int32 IdMandant)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaMandantSelect, 
								new object[]{IdMandant});
		}
		#endregion GetMandant

		#region SetMandant

		/// <summary>
		///  Save Data to UVsaMandant
		/// </summary>
		[DataAccessMethod]
		public void SetMandant(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaMandantInsert, 
                                             _myProvider.UVsaMandantUpdate,
                                             _myProvider.UVsaMandantDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaMandant
		/// </summary>
		[DataAccessMethod]
		public void SetMandant(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaMandantInsert, 
                                             _myProvider.UVsaMandantUpdate,
                                             _myProvider.UVsaMandantDelete);
		}
		#endregion SetMandant

		#endregion DataAccessMethods

	}
}
