namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Defines when a process step is executed.
	/// </summary>
	public enum StepExecutionMode
	{
		/// <summary>
		/// The step is executed only if the previous steps succeeded.
		/// </summary>
		OnSuccessOnly,

		/// <summary>
		/// The step is always executed.
		/// </summary>
		Always
	}
}
