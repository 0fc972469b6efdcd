using System;
using System.Security.Principal;

namespace Torderel.Framework.Security.IdentityManagement
{
	/// <summary>
	/// Provides constants for the Iam world.
	/// </summary>
	public static class GlobalConstants
	{
		/// <summary>
		/// Gets the XML namespace for Iam messages
		/// </summary>
		public const String IdmXmlNamespace = "http://xml.torderel.de/security/identitymanagement/types";

		/// <summary>
		/// Gets the namespace for the messages of the Identity Management domain
		/// </summary>
		public const String IdmMessagesNamespace = "http://xml.torderel.de/security/identityManagement/messages";
	}
}
