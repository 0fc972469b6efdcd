using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.IdentityManagement
{
	/// <summary>
	/// Represents different state of role
	/// </summary>
	[XmlType(Namespace= "http://xml.torderel.de/security/identitymanagement/types")]
	[Flags]
	public enum IamRole
	{
		/// <summary>
		/// The identity in question is an IAM unmanaged user.
		/// </summary>
		IamUnmanagedUser = 0x1,
		/// <summary>
		/// The identity in question is an IAM user.
		/// </summary>
		IamUser = 0x2,
		/// <summary>
		/// The identity in questiion is an IAM trusted user.
		/// </summary>
		IamTrustedUser = 0x4,
		/// <summary>
		/// The identity in question is an IAM offline user.
		/// </summary>
		IamOfflineUser = 0x8,
		/// <summary>
		/// The identity in question is an IAM administrator.
		/// </summary>
		IamAdministrator = 0x10,
		/// <summary>
		/// The identity in question is an IDM administrator.
		/// </summary>
		IdmAdministrator = 0x20,
		/// <summary>
		/// The identity in question is an POM administrator.
		/// </summary>
		PomAdministrator = 0x40,
    /// <summary>
    /// The identity in question is an policy confirmer.
    /// </summary>
    PolicyConfirmer = 0x80,
    /// <summary>
    /// The identity in question is an identity confirmer.
    /// </summary>
    IdentityConfirmer = 0x100,
	}
}
