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
	/// Data access class for UVsaFixedRepresentativeForMandant
	/// </summary>
	[DataAccessClass("u_vsa_FixedRepresentativeForMandant", DisplayName="FixedRepresentativeForMandant")]
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public class DataAccessFixedRepresentativeForMandant : DataAccessBase, IDataAccessFixedRepresentativeForMandant
	{
		#region CTor
		/// <summary>
		///  Generates an instance of DataAccessFixedRepresentativeForMandant
		/// </summary>
		/// <param name="item"></param>
		/// <param name="contextKey"></param>
		public DataAccessFixedRepresentativeForMandant(Torderel.Framework.WorkItemModel.WorkItem item, string contextKey) : base(item, contextKey)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		/// <summary>
		///  Generates an instance of DataAccessFixedRepresentativeForMandant
		/// </summary>
		/// <param name="context"></param>
		public DataAccessFixedRepresentativeForMandant(IDataObjectsContext context) : base(context)
		{
			_myProvider = SPInfoProvider.Provider;
		}
		#endregion CTor

		#region DataAccessMethods

		#region GetFixedRepresentativeForMandantList

		/// <summary>
		///  Get All in IDataObjectList binded to UVsaFixedRepresentativeForMandant
		/// </summary>
		[DataAccessMethod]
		public IDataObjectList GetFixedRepresentativeForMandantList()
		{
		    return DataAdapter.GetList("FixedRepresentativeForMandant", _myProvider.UVsaFixedRepresentativeForMandantSelect);
		}
		#endregion GetFixedRepresentativeForMandantList
		
		#region GetMappedFixedRepresentativeForMandantList

		/// <summary>
		///  Get All in MappedIDataObjectList binded to UVsaFixedRepresentativeForMandant
		/// </summary>
		public IMappedDataObjectList<IFixedRepresentativeForMandant> GetMappedFixedRepresentativeForMandantList()
		{
		    return DataAdapter.GetMappedList<IFixedRepresentativeForMandant>("FixedRepresentativeForMandant", _myProvider.UVsaFixedRepresentativeForMandantSelect);
		}
		#endregion GetMappedFixedRepresentativeForMandantList
        
		#region GetFixedRepresentativeForMandant

		/// <summary>
		///  Get one by Id binded to UVsaFixedRepresentativeForMandant
		/// </summary>
		[DataAccessMethod]
		public IFixedRepresentativeForMandant GetFixedRepresentativeForMandant(Int32 IdFixedRepresentativeForMandant)
		{
		    return DataAdapter.GetMappedObject<FixedRepresentativeForMandant>("FixedRepresentativeForMandant", _myProvider.UVsaFixedRepresentativeForMandantSelect, 
								new object[]{IdFixedRepresentativeForMandant});
		}

		/// <summary>
		///  Get one by Id binded to UVsaFixedRepresentativeForMandant
		/// </summary>
		public DataSet DSGetFixedRepresentativeForMandant(Int32 IdFixedRepresentativeForMandant)
		{
		    return DataAdapter.GetDataSet(_myProvider.UVsaFixedRepresentativeForMandantSelect, 
								new object[]{IdFixedRepresentativeForMandant});
		}
		#endregion GetFixedRepresentativeForMandant

		#region SetFixedRepresentativeForMandant

		/// <summary>
		///  Save Data to UVsaFixedRepresentativeForMandant
		/// </summary>
		[DataAccessMethod]
		public void SetFixedRepresentativeForMandant(Boolean fNachlesen, IDataObject data)
		{
			DataAdapter.Update(data, _myProvider.UVsaFixedRepresentativeForMandantInsert, 
                                             _myProvider.UVsaFixedRepresentativeForMandantUpdate,
                                             _myProvider.UVsaFixedRepresentativeForMandantDelete);
		}
		/// <summary>
		///  Save Datalist to UVsaFixedRepresentativeForMandant
		/// </summary>
		[DataAccessMethod]
		public void SetFixedRepresentativeForMandant(Boolean fNachlesen, IDataObjectList data)
		{
			DataAdapter.Update(data, _myProvider.UVsaFixedRepresentativeForMandantInsert, 
                                             _myProvider.UVsaFixedRepresentativeForMandantUpdate,
                                             _myProvider.UVsaFixedRepresentativeForMandantDelete);
		}
		#endregion SetFixedRepresentativeForMandant

		#endregion DataAccessMethods

	}
}
