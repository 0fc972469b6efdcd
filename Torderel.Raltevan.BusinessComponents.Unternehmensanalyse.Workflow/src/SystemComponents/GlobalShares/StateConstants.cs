namespace Torderel.Raltevan.SystemComponents.GlobalShares
{
	/// <summary>
	/// Alle GUID-freien IState-Strings für alle Untermodule,
	/// falls es nicht schon GUID-freie ParamBez-Konstanten sind.
	/// </summary>
	internal static class StateConstants
	{
		#region Cockpit ANSE

		internal const string CockpitCallerWorkSpaceKeyStateConstant = "Torderel.Raltevan.SystemComponents.CockPit.CockpitCallerWorkSpaceKeyStateConstant";
		
		internal const string ProviderSchemeStateConstant = "Torderel.Raltevan.SystemComponents.CockPit.ProviderSchemeStateConstant";
		
		internal const string RefSysValuesStateConstant = "Torderel.Raltevan.SystemComponents.CockPit.RefSysValuesStateConstant";
		
		internal const string CockpitStartUpSettingStateConstant =
		    "Torderel.Raltevan.SystemComponents.CockPit.CockpitStartUpSettingStateConstant";
		
		/// <summary>
		/// Uses "Cockpit" with lower-case p in its path, while the other state keys use "CockPit";
		/// the strings are not interchangeable.
		/// </summary>
		internal  const string BranchenViewCalledAndValueSet = "Torderel.Raltevan.SystemComponents.Cockpit.BranchenViewCalledAndValueSet";
		

		#endregion //Cockpit
	}
}
