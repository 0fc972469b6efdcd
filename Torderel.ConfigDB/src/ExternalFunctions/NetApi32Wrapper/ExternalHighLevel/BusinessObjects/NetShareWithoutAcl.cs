namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	internal class NetShareWithoutAcl : NetShare
	{
        #region Constructors (1) 

		/// <summary>
		/// Always gets a new AceContainer, so AccessControlList is never null for a share created
		/// this way.
		/// </summary>
		public NetShareWithoutAcl(string sharename, string path, ShareType type) : base(sharename, path, type)
		{
            ////If container not set -> uninitialised -> save mode, because uninitialised is often missinterpreted as null container. That's why uninitialised is a incorrect value, respectivly vs16 default.
            AccessControlListIntern = new AceContainer();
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
