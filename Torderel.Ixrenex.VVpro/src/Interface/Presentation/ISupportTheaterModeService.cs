namespace Torderel.Ixrenex.VVpro.Interface.Presentation
{
	public interface ISupportTheaterModeService
	{
		/// <summary>
		/// Returns a bool reporting the resulting mode after the switch.
		/// </summary>
		bool SwitchTheaterMode();

		void RestoreToolWindowsIfTheaterModeWasUsed();
	}
}
