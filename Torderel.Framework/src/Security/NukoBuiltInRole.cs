using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
	/// <summary>
	/// Determines the built-in role of a nuko user.
	/// </summary>
	public enum NukoBuiltInRole
	{
		/// <summary>
		/// User role
		/// </summary>
		User,
		/// <summary>
		/// Super administrator role. Has every right to access everything.
		/// </summary>
		SuperAdministrator,
		/// <summary>
		/// Default/previous administrator role.
		/// </summary>
		Administrator,
		/// <summary>
		/// Subadministrator role. Cas access a specified group/department.
		/// </summary>
		SubAdministrator,

		/// <summary>
		/// Unknown user role. Can be default or non defined role.
		/// </summary>
		Unknown,
	}
}
