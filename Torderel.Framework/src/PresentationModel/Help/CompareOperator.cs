namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Defines the arithmetic compare operators.
	/// </summary>
	public enum CompareOperator
	{
		/// <summary>
		/// The '=' operator.
		/// </summary>
		Equals,

		/// <summary>
		/// The '>=' operator.
		/// </summary>
		GreaterEquals,

		/// <summary>
		/// The '>' operator.
		/// </summary>
		Greater,

		/// <summary>
		/// The '<=' operator.
		/// </summary>
		LessEquals,

		/// <summary>
		/// The '<' operator.
		/// </summary>
		Less,

		/// <summary>
		/// The '<>' operator.
		/// </summary>
		NotEquals
	}
}
