namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	/// <summary>
	/// Holds share name, path and type. Only Path can change after construction, through SetPath.
	/// Subclasses decide how the access control list is stored.
	/// </summary>
	internal abstract class NetShare : INetShare
	{
		#region Constructors (1) 

		protected NetShare(string sharename, string path, ShareType type)
		{
			Sharename = sharename;
			Path = path;
			Type = type;
		}

		#endregion Constructors 

		#region Properties (5) 

        public string Sharename { get; private set; }

        public string Path { get; private set; }

        public ShareType Type { get; private set; }


		public IAceContainer AccessControlList
		{
			get
			{
				return AccessControlListIntern;
			}
		}

		protected abstract IAceContainer AccessControlListIntern { get; set; }

		#endregion Properties 

		#region Methods (1) 

		public void SetPath(string path)
		{
			Path = path;
		}
       
		#endregion Methods 
	}
}
