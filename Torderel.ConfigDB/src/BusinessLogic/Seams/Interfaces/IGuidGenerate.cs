namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IGuidGenerate
    {
        /// <summary>
        /// Separate generators for datapath ids and data environment ids.
        /// </summary>
        string GenerateGuidForDataPath();
        string GenerateGuidForDataEnvironment();
    }
}
