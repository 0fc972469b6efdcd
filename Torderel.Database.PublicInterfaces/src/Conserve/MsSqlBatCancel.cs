using System.Runtime.Serialization;

namespace Torderel.Database.Conserve
{
    /// <summary>
    /// How a running SQL batch is to be cancelled: None keeps it running; the others stop it
    /// after the current statement, after the current script, or at once.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum MsSqlBatCancel
    {
        [EnumMember] None = 0,
        [EnumMember] CancelAfterStatement = 1,
        [EnumMember] CancelAfterScript = 2,
        [EnumMember] CancelImmediately = 3,
    }
}
