using System;
using System.Runtime.Serialization;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces {
    /// <summary>
    /// Flags enum with values that are powers of two, so levels combine with bitwise OR; Any is
    /// zero and therefore never a set bit to test for.
    /// </summary>
    [Flags, DataContract (Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public enum DatapathInfoLevel {
        [EnumMember] Any                     = 0,
        [EnumMember] DatapathReferenceHost   = 1,
        [EnumMember] DatapathReferenceIndex  = 2,
        [EnumMember] Dpid                    = 4,
        [EnumMember] DpidRecover             = 8,
        [EnumMember] DpidOverride            = 16,
        [EnumMember] Description			 = 32,
        [EnumMember] Unc					 = 64,
        [EnumMember] IsAvailable		     = 128,

        /// <summary>
        /// Combined masks carry no EnumMember attribute, so they are not separate names in the data
        /// contract and go over the wire as their component members.
        /// </summary>
        DatapathReference = DatapathReferenceHost | DatapathReferenceIndex, // 3
        /// <summary>
        /// All leaves out DpidRecover (8) and DpidOverride (16), so requesting All never asks for
        /// those two.
        /// </summary>
        All               = DatapathReference | Dpid | Description | Unc | IsAvailable // 3 + 4 + 32 + 64 + 128 -> 231
    }
}
