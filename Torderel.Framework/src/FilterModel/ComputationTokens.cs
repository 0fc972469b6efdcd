using Torderel.Framework.Utility;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Provides the display tokens for computation values.
	/// </summary>
	public sealed class ComputationTokens
	{
		/// <summary> Displaytoken for years </summary>
		public const string Years = "Jahr(e)";
		/// <summary> Displaytoken for Months </summary>
		public const string Months = "Monat(e)";
		/// <summary> Displaytoken for Days </summary>
		public const string Days = "Tag(e)";
		/// <summary> Displaytoken for Weeks </summary>
		public const string Weeks = "Woche(n)";
		/// <summary> Displaytoken for Hours </summary>
		public const string Hours = "Stunde(n)";
		/// <summary> Displaytoken for Minutes </summary>
		public const string Minutes = "Minute(n)";
		/// <summary> Displaytoken for Seconds </summary>
		public const string Seconds = "Sekunde(n)";

		/// <summary>
		/// A private constructor blocks instances; the class only holds constants.
		/// </summary>
		private ComputationTokens()
		{} 
	}
}
