namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Shows the notice when a process instance has completed; checklist and window are passed
	/// untyped so this contract needs no UI references.
	/// </summary>
	public interface IMessageShowManager
	{
		/// <summary>
		/// The business controller is passed so the notice can take the open dialog count and the
		/// message manager into account.
		/// </summary>
		void ShowInstanceCompleted(object checklist, object window, IBusinessController businessController);
	}
}
