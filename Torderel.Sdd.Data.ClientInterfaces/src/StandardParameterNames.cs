namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Collects standard parameter names used in the data server.
	/// </summary>
	public static class StandardParameterNames
	{
		/// <summary>
		/// Name of an element.
		/// </summary>
		public const string ElementName = "ElementName";

		/// <summary>
		/// Filter expression.
		/// </summary>
		public const string FilterExpression = "FilterExpression";

		/// <summary>
		/// Contract identifier of the target contract.
		/// </summary>
		public const string TargetContract = "TargetContract";

		/// <summary>
		/// Name of the target element.
		/// </summary>
		public const string TargetElementName = "TargetElementName";

		/// <summary>
		/// Contract identifier of the source contract.
		/// </summary>
		public const string SourceContract = "SourceContract";

		/// <summary>
		/// Explicit data environment connection key.
		/// </summary>
		public const string ConnectionKey = "ConnectionKey";

		///<summary>
		///Use case identifier
		///</summary>
		public const string CallContextUseCase = "CallContext.UseCase";

		/// <summary>
		/// Call context ID.
		/// </summary>
		public const string CallContextId = "CallContext.ID";

		/// <summary>
		/// Data context ID.
		/// </summary>
		public const string CallContextDataContext = "CallContext.DataContext";
	}
}
