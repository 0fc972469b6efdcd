/*
 * An access-allowed entry of a share's access list as the NetApi32 wrapper hands it out. It holds
 * a SID in string form and an access mask, both fixed at construction, and AceType is always
 * AccessAllowed.
 */
namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
	using System;
	using System.Security.AccessControl;
	using System.Text;

	using ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;
	using ExternalFunctions.NetApi32Wrapper.Interfaces;

	/// <summary>An access-allowed entry of a share's DACL (counterpart of DeniedAce).</summary>
	internal class AllowedAce : IAce
	{
		public AllowedAce(string sid, AccessMask accessMask)
		{
			Sid = sid;
			AccessMask = accessMask;
		}

		public string Sid { get; private set; }

		public AccessMask AccessMask { get; private set; }

		public AceType AceType
		{
			get { return AceType.AccessAllowed; }
		}

		public string FriendlyDescription
		{
			get
			{
				// Three lines, each ended by Environment.NewLine; the access mask and the type are
				// written through their ToString.
				StringBuilder sb = new StringBuilder();
				sb.Append("SID: ").Append(Sid).Append(Environment.NewLine);
				sb.Append("AccessMask: ").Append(AccessMask).Append(Environment.NewLine);
				sb.Append("AceType:").Append(AceType).Append(Environment.NewLine);
				return sb.ToString();
			}
		}
	}
}
