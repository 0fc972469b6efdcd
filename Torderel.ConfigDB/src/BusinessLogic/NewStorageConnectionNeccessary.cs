namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Says whether a new storage connection is needed and, if so, of which kind.
    /// </summary>
    internal enum NewStorageConnectionNeccessary
    {
        No,
        Yes_ReadStorage,
        Yes_WriteStorage,
        Yes_WriteNoTorderel,
    }
}
