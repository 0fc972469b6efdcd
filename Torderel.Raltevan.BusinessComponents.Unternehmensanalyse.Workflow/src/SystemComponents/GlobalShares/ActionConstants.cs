namespace Torderel.Raltevan.SystemComponents.GlobalShares
{
    /// <summary>
    /// Alle IActionId-Strings für alle Untermodule,
    /// falls sie nicht schon in ParamBez stehen.
    /// </summary>
    internal static class ActionConstants
    {
        #region Mikroparts, Anse u.a.

        /// <summary>
        /// Shares its trailing name with the event topic
        /// EventConstants.AnseCockPitEndOfIstDateUpdate, but the two strings differ, so an action
        /// id never matches the event topic.
        /// </summary>
        internal const string AnseCockPitEndOfIstDateUpdate =
            "Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitEndOfIstDateUpdate";

        #endregion // Mikroparts, Anse u.a.
    }
}
