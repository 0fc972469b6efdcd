namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// This datatype's purpose is to be an interface for all datatype's derrived from path
    /// on the client side.
    /// </summary>
    internal class DatatypeDirPathRemote : DatatypeDirPath
    {
        /// <summary>
        /// We assume the path is already valid, otherwise the
        /// client or the server have defect type dlls.
        /// </summary>
        /// <param name="path">the transmitted path</param>
        public DatatypeDirPathRemote(string path) : base(path)
        {
            // The transmitted path is initialised once more after the base constructor.
            this.InitDatatypeDirPath(path);
            // Marks the path as received from a client.
            this.PathWasTransmittedFromClient = true;
        }
    }
}
