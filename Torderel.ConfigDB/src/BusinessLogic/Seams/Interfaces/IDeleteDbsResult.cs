using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IDeleteDbsResult
    {
        /// <summary>
        /// WasSuccessful lets the caller skip inspecting the lists when nothing failed.
        /// </summary>
        int NumberOfFoundDatabase { get; }
        /// <summary>
        /// Names of databases that were found but could not be deleted.
        /// </summary>
        IReadOnlyCollection<string> DatabaseNotDeleted { get; }
        bool WasSuccessful { get; }
    }
}
