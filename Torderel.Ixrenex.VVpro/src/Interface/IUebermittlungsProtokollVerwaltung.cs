using System.Collections.Generic;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IUebermittlungsProtokollVerwaltung
    {
        IEnumerable<IUebermittlungsProtokoll> GetProtocol(ProtokollFilter filter);
        /// <summary>
        /// Takes package ids, not protocol ids, so one call can fetch the protocols for several
        /// packages.
        /// </summary>
        void DownloadProtocol(IEnumerable<int> idVatRefundApplicationPackageId);
        bool UpdateReferenceNumbers(int idVatRefundApplicationPackageId);
        /// <summary>
        /// Both methods return false when the operation does not succeed.
        /// </summary>
        bool DeleteProtokollFromBzstServer(int idVatRefundApplicationPackageId);

    }
}
