namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	internal class NetShareAcl : NetShare
	{
        #region Constructors (1) 

		/// <summary>
		/// Keeps the passed list as it is, so a null argument leaves AccessControlList null, unlike
		/// NetShareWithoutAcl.
		/// </summary>
		public NetShareAcl(string netname, string path, ShareType type, IAceContainer accessControlList) : base(netname, path, type)
		{

			AccessControlListIntern = accessControlList;
		}

		#endregion Constructors 

		#region Properties 

		protected sealed override IAceContainer AccessControlListIntern 
		{ 
		    get; 
		    set; 
		}

		#endregion
    }
}
