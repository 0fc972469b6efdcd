using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IDetachDbsResult
    {
        int NumberOfDetachedDatabase { get; }
        /// <summary>
        /// Names of databases that could not be detached.
        /// </summary>
        IReadOnlyCollection<string> DatabaseNotDetached { get; }
        bool WasSuccessful { get; }
    }
}
