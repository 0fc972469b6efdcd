namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

    /// <summary>
    /// Immutable result of deleting the databases under a data path.
    /// </summary>
    internal class DeleteDbsResult : IDeleteDbsResult
    {
        public DeleteDbsResult(int numberOfFoundDbs, bool wasSuccessful, Array dbsNotDeleted)
        {
            this.NumberOfFoundDatabase = numberOfFoundDbs;
            this.WasSuccessful = wasSuccessful;

            // A null array from the COM call becomes an empty list; non-string elements are
            // dropped.
            var dbNotDeleted = dbsNotDeleted != null ? dbsNotDeleted.OfType<string>().ToList() : new List<string>();
            this.DatabaseNotDeleted = new ReadOnlyCollection<string>(dbNotDeleted);
        }

        public IReadOnlyCollection<string> DatabaseNotDeleted { get; private set; }

        public int NumberOfFoundDatabase { get; private set; }

        public bool WasSuccessful { get; private set; }

        public override string ToString()
        {
            // Paths not deleted are joined with ";" for logging.
            return $"{nameof(NumberOfFoundDatabase)}={NumberOfFoundDatabase} {nameof(WasSuccessful)} = {WasSuccessful} {nameof(DatabaseNotDeleted)} ={string.Join(";", DatabaseNotDeleted)}";
        }
    }
}
