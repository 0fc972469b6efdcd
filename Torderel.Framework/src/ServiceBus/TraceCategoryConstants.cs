namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Defines the trace categories of the ServiceBus.
	/// </summary>
	public static class TraceCategoryConstants
	{
		/// <summary>
		/// The root trace category.
		/// </summary>
		public const string RootCategory = "ServiceBus";

		/// <summary>
		/// The trace category for messages.
		/// </summary>
		public const string MessageCategory = "ServiceBus.Message";

		/// <summary>
		/// The trace category for threading.
		/// </summary>
		public const string ThreadingCategory = "ServiceBus.Threading";

		/// <summary>
		/// The trace category for processes.
		/// </summary>
		public const string ProcessCategory = "ServiceBus.Process";

		/// <summary>
		/// The trace category for resources.
		/// </summary>
		public const string ResourceCategory = "ServiceBus.Resource";

		/// <summary>
		/// The trace category for sessions.
		/// </summary>
		public const string SessionCategory = "ServiceBus.Session";
	}
}
