namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework.WorkItemModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reads and changes values in the integration context.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IVVproIntegrationContextManager
    {
        /// <summary>
        /// Setzt die Schlüssel und die Daten die das UI benötigt für die Kontakterstellung im Context der WorkItem-Struktur für die Erstellung eines Anliegens.
        /// </summary>
        void SetServiceContactData(WorkItem rootWorkItem, string topic);

        /// <summary>
        /// Entfernt die Daten aus dem Kontext
        /// </summary>
        void ResetServiceContactData(WorkItem rootWorkItem);

        /// <summary>
        /// Returns false when the values could not be changed.
        /// </summary>
        bool TryChangeContextValues(IDictionary<string, Object> values);
        /// <summary>
        /// Returns an object, so the caller must cast it.
        /// </summary>
        Object GetContextValue(string key);
    }
}
