using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.IdentityManagement
{
	/// <summary>
	/// Represents different states of Activity
	/// </summary>
	[Serializable()]
	[XmlType(Namespace= "http://xml.torderel.de/security/identitymanagement/types")]
	public enum ActivityState
	{
		/// <summary>
		/// The identity is unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// The identity is activated.
		/// </summary>
		Activated,
		/// <summary>
		/// The identity is deactivated.
		/// </summary>
		Deactivated,
		/// <summary>
		/// The identity is deleted.
		/// </summary>
		Deleted,
	}
}
