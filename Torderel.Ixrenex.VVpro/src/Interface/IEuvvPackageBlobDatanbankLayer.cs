using System;
using System.Collections.Generic;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IEuvvPackageBlobDatanbankLayer
    {
        IEnumerable<int> GetAllSentPackageIdsInDatabaseForMandant(int internalMandantId);
        String GetFileNameFromPackageBlob(int idVatRefundPackageBlob);
        String GetFileTypeFromPackageBlob(int idVatRefundPackageBlob);
        /// <summary>
        /// Returns null when the package has no stored protocol.
        /// </summary>
        Nullable<int> GetProtocolIdForPackage(int packageId);
        String GetEstimatedProtocolFileNameFromPackage(int idVatRefundApplicationPackage);
        /// <summary>
        /// Blob ids are different from package ids; they come from the package-blob records.
        /// </summary>
        byte[] GetBlobFromPackageBlobId(int idVatRefundPackageBlob);
    }
}
