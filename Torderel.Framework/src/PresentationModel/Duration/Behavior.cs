namespace Torderel.Framework.PresentationModel.Duration
{
	/// <summary>
	/// Defines the different behaviors for duration services.
	/// </summary>
	public enum Behavior
	{
		/// <summary>
		/// This behavior defines a temporary wait cursor.
		/// </summary>
		AppStarting,

		/// <summary>
		/// This behavior defines a general wait cursor set. Call the sameBehavior method with WaitCursorDisabled to reset this behavior.
		/// </summary>
		WaitCursorEnabled,

		/// <summary>
		/// This behavior defines the reset of general wait cursor set. This behavior resets the wait cursor behavior to it's initial state.
		/// </summary>
		WaitCursorDisabled,

		/// <summary>
		/// This behavior defines the status bar duration representation, which is shown in the status bar.
		/// </summary>
		StatusBar,

		/// <summary>
		/// This behavior defines the duration which is shown on the smart part and blocks the entire smart part view.
		/// </summary>
		Graphic,

		/// <summary>
		/// This behavior defines a modal dialog for duration representation.
		/// </summary>
		ModalDialog
	}
}
