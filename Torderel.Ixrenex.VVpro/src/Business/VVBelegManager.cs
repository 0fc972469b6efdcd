namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;

    /// <summary>
    /// Knows which receipts, applications and packages are sent (their sent date is set) and keeps
    /// the temporary links of open screens: a receipt (or an application) that an open screen has
    /// taken into its application (package) but not yet saved is offered to no other screen.
    /// </summary>
    [Service(typeof(IVVBelegManager))]
    public class VVBelegManager : IVVBelegManager
    {
        private readonly WorkItem workItem;
        private readonly TemporaryLinks links = new TemporaryLinks();

        [InjectionConstructor]
        public VVBelegManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void DisconnectWorkItem(string workItemId) => this.links.Disconnect(workItemId);

        public void RemoveTemporaryVVBelegLink(int idVVBeleg) => this.links.Remove(idVVBeleg);

        public void AddTemporaryVVBelegLink(string workItemId, int idVVBeleg) => this.links.Add(workItemId, idVVBeleg);

        public bool IsVVBelegLinked(int idVVBeleg) => this.links.IsLinked(idVVBeleg);

        /// <summary>
        /// The client's receipts that belong to no application (or to the given one), are not sent,
        /// not held by another open screen, and are of the refund country when a filter is given.
        /// </summary>
        public List<IVVBeleg> GetAllUnlinkedVVBelegeForApplication(int idVatRefundApplication, string refundCountryFilter)
        {
            var data = this.workItem.Services.Get<IDataManager>(true);
            int idMandant = this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            return data.ReadBelegeFuerMandant(idMandant)
                .Where(b => (!b.IdVatRefundApplication.HasValue || b.IdVatRefundApplication.Value == idVatRefundApplication)
                    && !b.SentDateTime.HasValue
                    && !this.links.IsLinked(b.IdVVBeleg)
                    && (string.IsNullOrEmpty(refundCountryFilter) || string.Equals(b.IdCountryIsoCode, refundCountryFilter, StringComparison.OrdinalIgnoreCase)))
                .ToList();
        }

        public bool IsVVBelegSent(int idVVBeleg) => this.Data().ReadSingleVVBeleg(idVVBeleg)?.SentDateTime != null;

        public bool IsVATRefundApplicationSent(int idVatRefundApplication) => this.Data().ReadSingleVATRefundApplication(idVatRefundApplication)?.SentDateTime != null;

        public bool IsVATRefundApplicationPackageSent(int idVatRefundApplicationPackage) => this.Data().ReadSingleVATRefundApplicationPackage(idVatRefundApplicationPackage)?.SentDateTime != null;

        private IDataManager Data() => this.workItem.Services.Get<IDataManager>(true);
    }

    /// <summary>
    /// The applications an open package screen has taken but not yet saved, offered to no other
    /// package screen.
    /// </summary>
    [Service(typeof(IVATRefundApplicationPackageManager))]
    public class VATRefundApplicationPackageManager : IVATRefundApplicationPackageManager
    {
        private readonly WorkItem workItem;
        private readonly TemporaryLinks links = new TemporaryLinks();

        [InjectionConstructor]
        public VATRefundApplicationPackageManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void DisconnectWorkItem(string workItemId) => this.links.Disconnect(workItemId);

        public void RemoveTemporaryVATRefundApplicationLink(int idVATRefundApplication) => this.links.Remove(idVATRefundApplication);

        public void AddTemporaryVATRefundApplicationLink(string workItemId, int idVATRefundApplication) => this.links.Add(workItemId, idVATRefundApplication);

        public bool IsVATRefundApplicationLinked(int idVATRefundApplication) => this.links.IsLinked(idVATRefundApplication);

        public List<IVATRefundApplication> GetAllUnlinkedVATRefundApplication() => this.Unlinked(null);

        public List<IVATRefundApplication> GetAllUnlinkedVATRefundApplicationForPackage(int idVatRefundApplicationPackage) => this.Unlinked(idVatRefundApplicationPackage);

        private List<IVATRefundApplication> Unlinked(int? idPackage)
        {
            var data = this.workItem.Services.Get<IDataManager>(true);
            int idMandant = this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            return data.ReadAntraegeFuerMandant(idMandant)
                .Where(a => (!a.IdVatRefundApplicationPackage.HasValue || (idPackage.HasValue && a.IdVatRefundApplicationPackage.Value == idPackage.Value))
                    && !a.SentDateTime.HasValue
                    && !this.links.IsLinked(a.IdVatRefundApplication))
                .ToList();
        }
    }

    /// <summary>Ids held by open screens (work items), by screen.</summary>
    internal sealed class TemporaryLinks
    {
        private readonly Dictionary<int, string> owners = new Dictionary<int, string>();

        public void Add(string workItemId, int id)
        {
            lock (this.owners)
            {
                this.owners[id] = workItemId;
            }
        }

        public void Remove(int id)
        {
            lock (this.owners)
            {
                this.owners.Remove(id);
            }
        }

        public bool IsLinked(int id)
        {
            lock (this.owners)
            {
                return this.owners.ContainsKey(id);
            }
        }

        public void Disconnect(string workItemId)
        {
            lock (this.owners)
            {
                foreach (int id in this.owners.Where(o => o.Value == workItemId).Select(o => o.Key).ToList())
                {
                    this.owners.Remove(id);
                }
            }
        }
    }
}
