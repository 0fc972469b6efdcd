namespace Torderel.Raltevan.ApplicationComponents.Anse.GlobalShares
{
	/// <summary>
	/// Sammlung von globalen Event-Konstanten
	/// </summary>
	internal static class EventConstants
	{
		#region Fields
		/// <summary>
		/// Events share the Anse key prefix with the action constants, so a new key must not reuse
		/// any value from ActionConstants.
		/// </summary>
		internal const string CloseErfolgZeitvergleichViews = "Torderel.Raltevan.ApplicationComponents.Anse.CloseErfolgZeitvergleichViews";
		internal const string CloseAnalyseCockpitViews = "Torderel.Raltevan.ApplicationComponents.Anse.CloseAnalyseCockpitViews";
		/// <summary>
		/// Activate and Close keys differ only in the verb; mixing them up closes views instead of
		/// bringing them forward.
		/// </summary>
		internal const string ActivateAnalyseCockpitViews = "Torderel.Raltevan.ApplicationComponents.Anse.ActivateAnalyseCockpitViews";
		#endregion
	}
}
