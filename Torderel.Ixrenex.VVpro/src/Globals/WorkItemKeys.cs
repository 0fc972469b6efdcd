namespace Torderel.Ixrenex.VVpro.Globals
{
    /// <summary>
    /// Schlüssel für Workitems und Funktionen, die in Torderel.Framework per UIWorkItem verwendet werden
    /// </summary>
    public static class WorkItemKeys
    {
        /// <summary>
        /// Fixed keys without a placeholder refer to a single shared work item.
        /// </summary>
        public const string DirectStart = "Torderel.Ixrenex.VVpro.Workflow.DirectStartWorkItem";
        /// <summary>
        /// Format templates: string.Format with the entity id yields a per-record key, e.g. id 42
        /// gives "...IdVATRefundApplication=42", so each record gets its own work item.
        /// </summary>
        public const string AntragWorkItemTemplate = "Torderel.Ixrenex.VVpro.WorkItemKeys.Antrag.IdVATRefundApplication={0}";
        public const string AntragpaketWorkItemTemplate = "Torderel.Ixrenex.VVpro.WorkItemKeys.AntragPaket.IdVATRefundApplicationPackage={0}";
        public const string BelegeWorkItemTemplate = "Torderel.Ixrenex.VVpro.WorkItemKeys.Beleg.IdVVBeleg={0}";
        public const string AuswahlBankverbindung = "Torderel.Ixrenex.VVpro.Workflow.AuswahlBankverbindung";
        public const string BzstProtocolViewWorkItem = "Torderel.Ixrenex.VVpro.WorkItemKeys.BzstProtocolViewWorkItem";
        public const string Nutzungshinweis = "Torderel.Ixrenex.VVpro.Workflow.Nutzungshinweis";
    }
}
