namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Defines known keys for <see cref="TraceEventCache.AdditionalInfo"/> 
	/// <see cref="System.Collections.IDictionary"/>.
	/// </summary>
	public static class KnownAdditionalInfoKeys
	{
		/// <summary>
		/// Specifies the event task category.
		/// </summary>
		public const string EventTaskCategory = "CustomEventCategory";

		/// <summary>
		/// Specifies the event id.
		/// </summary>
		public const string EventId = "CustomEventId";
	}
}
