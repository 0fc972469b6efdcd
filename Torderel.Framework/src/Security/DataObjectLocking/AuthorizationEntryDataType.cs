using System;
using Torderel.Framework.ObjekthierarchieModel;
using Torderel.Framework.Security.IdentityManagement;
using Torderel.Library.DataObjectResource.Base;

namespace Torderel.Framework.Security.DataObjectLocking
{
	/// <summary>
	/// enumerates all possible authorization entry data element types.
	/// </summary>
	public enum AuthorizationEntryDataType
	{
		/// <summary>
		/// Type None
		/// </summary>
		None = 0,
		/// <summary>
		/// Type Consultant. 
		/// AuthorizationDataElementValue: The consultant number.
		/// ReferenceValue: Optional, ReferenceValue.ToString() = nk.
		/// <example>IsAccessAllowed(IdentityName.UserNameToIdentityName("Consultant"), new ResourceInfo(new Uri(@"uri:outfitproject/authorizationsync/types/AuthorizationTestApplication/Module1/file01"), ResourceType.Module, "tester", AuthorizationEntryDataType.Consultant, new AuthorizationDataElement(null, "10005")));</example>
		/// </summary>
		Consultant = 1,
    /// <summary>
    /// Type GlobalClient
    /// </summary>
    GlobalClient = 2,
    /// <summary>
    /// Type ConsultantClient
    /// </summary>
    ConsultantClient = 3,
    /// <summary>
    /// Type ConsultantClientEmployee 
    /// </summary>
    ConsultantClientEmployee = 4,
    /// <summary>
    /// Type ConsultantClientYear
    /// </summary>
    ConsultantClientYear = 5,
    /// <summary>
    /// Type ConsultantClientApplication
    /// </summary>
    ConsultantClientApplication = 6,
    /// <summary>
    /// Type ConsultantClientBase
    /// </summary>
    ConsultantClientBase = 7,
    /// <summary>
    /// Type Company
    /// </summary>
    Company = 8,
    /// <summary>
    ///  Type Application
    /// </summary>
    Application = 9,
    /// <summary>
    /// Type Number as general NKaller. 
    /// <example>IsAccessAllowed(IdentityName.UserNameToIdentityName("Consultant"), new ResourceInfo(new Uri(@"uri:outfitproject/authorizationsync/types/AuthorizationTestApplication/Module1/file01"), ResourceType.Module, "tester", AuthorizationEntryDataType.Number, new AuthorizationDataElement(new Container<NkWithClientNumber>(new NkWithClientNumber(10005)))));</example>
    /// </summary>
    Number = 10,
		/// <summary>
		/// Type String
		/// </summary>
		String = 0xFE,
		/// <summary>
		/// Custom type
		/// </summary>
		Custom = 0xFF 
	}
}
