using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Interface des Datenobjekts, welches die Protokolldatei repräsentiert. Dieses beinhalten alle essentiellen und relevanten Daten des Protokolls.
    /// </summary>
    public interface IUebermittlungsProtokoll
    {
        /// <summary>
        /// Null when no status could be determined.
        /// </summary>
        ProtokollStatus? Status { get; }
        string PaketName { get; }
        string ZustellvertreterName { get; }
        Nullable<DateTime> Datum { get; }
        string Dateiname { get; }
        /// <summary>
        /// ProtocollIdInDatabase is null until the protocol is stored; the Referred ids link the
        /// protocol to its package and its representative.
        /// </summary>
        Nullable<int> ProtocollIdInDatabase { get; }
        Nullable<int> IdReferredApplicationPackageId { get; }
        Nullable<int> IdReferredRepresentativeId { get; }
        byte[] ProtocolStream { get; }
    }

    public interface IUebermittlungsProtokollFactory
    {
        /// <summary>
        /// Builds the protocol object for one claim package.
        /// </summary>
        IUebermittlungsProtokoll CreateInstance(int vatRefundApplicationPackageId);
    }
}
