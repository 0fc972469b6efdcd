namespace Torderel.Framework.Security
{
	/// <summary>
	/// Describes the states of returned access inside a authorization check
	/// </summary>
	public enum AuthorizationState
	{
		/// <summary>
		/// Unknown state
		/// </summary>
		Unknown = -1,
		/// <summary>
		/// Access is denied
		/// </summary>
		Denied = 0,
		/// <summary>
		/// Access is allowed 
		/// </summary>
		Allowed = 1
	}
}
