using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    public interface IDetachAndDeleteDbs
    {
        /// <summary>
        /// Detach and Delete are separate calls, so the caller controls their order.
        /// </summary>
        IDetachDbsResult Detach(string rootPath);
        IDeleteDbsResult Delete(string rootPath);
        IReadOnlyCollection<string> FindAllDatabase(string rootPath);
    }
}
