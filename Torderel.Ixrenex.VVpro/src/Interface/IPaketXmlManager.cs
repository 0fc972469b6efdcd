using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IPaketXmlManager
    {
        /// <summary>
        /// Country and the optional claim period select which applicant and representative data go
        /// into the package XML.
        /// </summary>
        structApplicantRepresentativeXML GetApplicantRepresentativeDataInXML(int idVatRefundApplicationPackage, string Country, DateTime? PeriodStart, DateTime? PeriodEnd);
        /// <summary>
        /// Only has an effect once a transmission protocol for the package exists, because the
        /// reference numbers are read from that protocol.
        /// </summary>
        void WriteReferenceNumbersFromProtToRefundApplications(int idVatRefundApplicationPackage);
    }
}
