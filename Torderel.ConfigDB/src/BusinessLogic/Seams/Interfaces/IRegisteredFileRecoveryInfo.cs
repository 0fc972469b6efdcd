namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IRegisteredFileRecoveryInfo
    {
        string CompId { get; set; }
        string DataCategory { get; set; }
        string Description { get; set; }
        short DriveType { get; set; }
        string DataPathId { get; set; }
        string Signature { get; set; }
        string ModifiedSignature { get; set; }
        /// <summary>
        /// IsDirty and MandatorySettings are read only, derived by the implementation.
        /// </summary>
        bool IsDirty { get; }
        bool MandatorySettings { get; }
    }
}
