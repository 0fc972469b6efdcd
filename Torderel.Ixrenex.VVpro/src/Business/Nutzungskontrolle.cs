/*
 * Answers the licence checks of one client context and shows the matching refusal messages. Every
 * check runs the same private test: it finds the run-licence provider, builds a feature key from a
 * component id and the assessment year, allocates a licence and frees it again at once. A check
 * therefore only proves that a licence is available and holds nothing afterwards. The messages
 * object is separate and only forwards a fixed message id per use to the message service.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using Torderel.Framework.Licensing;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Creates the usage control of a client (adviser, client number, year): every use (start,
    /// transmission, deleting sent data, archiving, certificates) needs the run licence of the
    /// program's component, allocated from the licence provider of the root work item; without a
    /// provider, or when the provider refuses, every use is refused. The refusal messages are the
    /// program's messages.
    /// </summary>
    [Service(typeof(INutzungskontrolleCreator))]
    public class NutzungskontrolleCreator : INutzungskontrolleCreator
    {
        /// <summary>
        /// The work item whose services supply the licence provider, the component manager and the
        /// message service; each created object is handed the same work item.
        /// </summary>
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public NutzungskontrolleCreator([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Creates a new object on each call and stores the given context in it, so the client and
        /// year checked are the ones passed at creation, not any later ones.
        /// </summary>
        public INutzungskontrolle CreateNutzungskontrolle(NuzungskontrolleKontext kontext) => new Nutzungskontrolle(this.workItem, kontext);

        public INutzungskontrolleMeldungen CreateNutzungskontrolleMeldungen(NuzungskontrolleKontext kontext) => new NutzungskontrolleMeldungen(this.workItem);

        private sealed class Nutzungskontrolle : INutzungskontrolle
        {
            private readonly WorkItem workItem;
            private readonly NuzungskontrolleKontext kontext;

            public Nutzungskontrolle(WorkItem workItem, NuzungskontrolleKontext kontext)
            {
                this.workItem = workItem;
                this.kontext = kontext;
            }

            /// <summary>
            /// All five uses share one licence test, so a client is allowed either all of them or
            /// none.
            /// </summary>
            public bool ProgrammstartErlaubt() => this.LicenceAllocated();

            public bool UebermittlungErlaubt() => this.LicenceAllocated();

            public bool LoeschenVonLeistungenMitDatenErlaubt() => this.LicenceAllocated();

            public bool ArchivierenUndEinspielenErlaubt() => this.LicenceAllocated();

            public bool ZertifikatHinzufuegenUndAendernErlaubt() => this.LicenceAllocated();

            private bool LicenceAllocated()
            {
                // The root work item's provider is preferred; the work item's own provider is used
                // when there is no root work item or the root has no provider registered.
                var provider = this.workItem.RootWorkItem?.Services.Get<IRunLicenseProvider>() ?? this.workItem.Services.Get<IRunLicenseProvider>();
                // Because && binds tighter than ||, the context is refused only when both the
                // client number and the adviser number are 0; one of them being set is enough to
                // go on to the allocation.
                if (provider == null || this.kontext.MandantNummer == 0 && this.kontext.BeraterNummer == 0)
                {
                    return false;
                }

                // Falls back to a fixed component id when no manager is registered or the manager
                // returns null.
                var component = this.workItem.Services.Get<IEuvvLfUManager>()?.HoleGueltigeProgrammKomponentenId() ?? "WV001500";
                // The year goes into the key as invariant-culture digits, so the key is the same
                // whatever culture the user runs.
                var licence = provider.Allocate(new FeatureKey(component, this.kontext.VeranlagungsJahr.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                // A null licence, a null operation state or a state not marked as succeeded all
                // count as a refusal, and nothing is freed in that case.
                if (licence?.OperationState?.Succeeded != true)
                {
                    return false;
                }

                provider.Free(licence);
                return true;
            }
        }

        private sealed class NutzungskontrolleMeldungen : INutzungskontrolleMeldungen
        {
            private readonly WorkItem workItem;

            public NutzungskontrolleMeldungen(WorkItem workItem)
            {
                this.workItem = workItem;
            }

            public void ZeigeLoeschenUbermittelterDatenVerbotenMeldung(bool irwPlugInModeEnabled) => this.Show(irwPlugInModeEnabled, "EVV00200");

            public void ZeigeZertifikatHinzufuegenUndAendernVerbotenMeldung(bool irwPlugInModeEnabled) => this.Show(irwPlugInModeEnabled, "EVV00201");

            public void ZeigeUebermittlungVerbotenMeldung(bool irwPlugInModeEnabled) => this.Show(irwPlugInModeEnabled, "EVV00202");

            public void ZeigeProgrammstartVerbotenMeldung(bool irwPlugInModeEnabled) => this.Show(irwPlugInModeEnabled, "EVV00203");

            public void ZeigeArchivierenUndEinspielenVerbotenMeldung(bool irwPlugInModeEnabled) => this.Show(irwPlugInModeEnabled, "EVV00204");

            /// <summary>
            /// Does nothing when no message service is registered; the plug-in mode flag is passed
            /// on unchanged with the message id of the use.
            /// </summary>
            private void Show(bool irwPlugInModeEnabled, string messageId) => this.workItem.Services.Get<IMessageService>()?.ShowModal(irwPlugInModeEnabled, messageId);
        }
    }
}
