namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// A provider for parameters that are passed to <see cref="IAction"/>s.
	/// </summary>
	public interface IActionParameterProvider
	{
		#region Interface IActionParameterProvider

		/// <summary>
		/// Gets the value of the <see cref="ActionParameter"/> hosted by the parameter provider.
		/// </summary>
		object ParameterValue { get; }
		#endregion Interface IActionParameterProvider
	}
}
