using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
	/// <summary>
	/// Defines the type of the authorization entry
	/// </summary>
	public enum AuthorizationEntryType
	{
		/// <summary>
		/// No type at all 
		/// </summary>
		None = 0x00,
		/// <summary>
		/// ApplicationTyp
		/// </summary>
		Application = 0x01,
		/// <summary>
		/// Functiontyp
		/// </summary>
		Function = 0x02,
		/// <summary>
		/// Datatyp
		/// </summary>
		Data = 0x03,
        /// <summary>
        /// Resource type.
        /// </summary>
        Resource = 0x04,
	}
}
