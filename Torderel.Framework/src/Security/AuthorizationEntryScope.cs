using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
	/// <summary>
	/// Defines the scope of the authorization entry
	/// </summary>
	[Flags]
	public enum AuthorizationEntryScope
	{
		/// <summary>
		/// No scope at all 
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Globalscope
		/// </summary>
		Global = 0x01,
		/// <summary>
		/// ApplicationScope
		/// </summary>
		Application = 0x02,

		/// <summary>
		/// Indicates to ignore the case comparing string values of PolicyAttributes.
		/// </summary>
		IgnoreCase = 4096,

		/// <summary>
		/// Scope for consultant clients
		/// </summary>
		ConsultantClient = 32768,

		/// <summary>
		/// Only the resources at the top level will be loaded
		/// </summary>
		TopLevel = 1 << 16,

		/// <summary>
		/// Add FTabEntriesForConsultantClient
		/// </summary>
		AddConsultantClientFtabEntries = 1 << 17,

		/// <summary>
		/// Complete scope 
		/// </summary>
		All = Global | Application,

		Organizational = 1 << 18,

		AnyConsultant = 1 << 19,

		LockedByMandantAndDatabase = 1 << 20,
	}
}
