namespace Torderel.Raltevan.SystemComponents.GlobalShares
{
    /// <summary>
    /// Alle IWorkItemId-Strings für alle Untermodule,
    /// falls sie nicht schon in ParamBez stehen.
    /// </summary>
    internal static class WorkItemConstants
    {
        #region Mikroparts, Anse u.a.

        internal const string AnseCockPitWorkItem =
            "Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitWorkItem";

        #endregion // Mikroparts, Anse u.a.
    }
}
