namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IRegisteredFileRecoveryReadWrite
    {
        bool Exists(string filePath);

        IRegisteredFileRecoveryInfo Read(string filePath);

        /// <summary>
        /// Writes the recovery info to filePath; Exists checks for the file before Read.
        /// </summary>
        void Save(string filePath, IRegisteredFileRecoveryInfo registeredFileRecoveryInfo);
    }
}
