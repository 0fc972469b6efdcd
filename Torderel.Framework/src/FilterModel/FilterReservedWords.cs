using Torderel.Framework.Utility;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Provides the tokens for filter validation.
	/// </summary>
	public static class FilterReservedWords {
		/// <summary>
		/// Resolved token to represent a value entered by a user. This token is not case sensitive.
		/// </summary>
        public static readonly string UserInput = "(UserInput)";
		/// <summary>
		/// Resolved token to represent an empty input. This token is not case sensitive.
		/// </summary>
		public static readonly string NotEntered = "(Leer)";
	}
}
