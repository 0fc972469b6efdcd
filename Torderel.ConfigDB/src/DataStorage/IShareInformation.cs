namespace Torderel.ConfigDB.DataStorage
{
    internal interface IShareInformation
    {
        /// <summary>
        /// One share name and its path.
        /// </summary>
        string Sharename { get; }
        string Path { get; }
    }
}
