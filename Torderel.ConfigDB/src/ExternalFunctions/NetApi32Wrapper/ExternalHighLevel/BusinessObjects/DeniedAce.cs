namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using System;
	using System.Security.AccessControl;
	using System.Text;

	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	/// <summary>
	/// Access control entry of type AccessDenied. Sid and AccessMask are set only in the
	/// constructor and cannot be changed afterwards.
	/// </summary>
	internal class DeniedAce : IAce
	{
		#region Constructors (1) 

		public DeniedAce(string sid, AccessMask accessMask)
		{
			Sid = sid;
			AccessMask = accessMask;
		}

		#endregion Constructors 

		#region Properties (3) 

	    public string Sid { get; private set; }

	    public AccessMask AccessMask { get; private set; }

		public AceType AceType
		{
			get
			{
				return AceType.AccessDenied;
			}
		}

		#endregion Properties 

        #region Implementation of IFriendlyDescription

		/// <summary>
		/// Builds three "label: value" lines, each ended by Environment.NewLine. The AceType label
		/// has no space after its colon.
		/// </summary>
		public string FriendlyDescription
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("SID: ").Append(Sid).Append(Environment.NewLine);
				sb.Append("AccessMask: ").Append(AccessMask).Append(Environment.NewLine);
				sb.Append("AceType:").Append(AceType).Append(Environment.NewLine);
				return sb.ToString();
			}
		}

        #endregion
    }
}
