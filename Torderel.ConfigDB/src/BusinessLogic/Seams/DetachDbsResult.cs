namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

    /// <summary>
    /// Immutable result of detaching the databases under a data path.
    /// </summary>
    internal class DetachDbsResult : IDetachDbsResult
    {
        public DetachDbsResult(int numberOfDetachedDbs, bool wasSuccessful, Array dbsNotDetached)
        {
            this.NumberOfDetachedDatabase = numberOfDetachedDbs;
            this.WasSuccessful = wasSuccessful;

            // A null array becomes an empty list; only string elements are kept, so the count can
            // differ from the array length.
            var dbNotDetached = dbsNotDetached != null ? dbsNotDetached.OfType<string>().ToList() : new List<string>();
            this.DatabaseNotDetached = new ReadOnlyCollection<string>(dbNotDetached);
        }

        public IReadOnlyCollection<string> DatabaseNotDetached { get; private set; }

        public int NumberOfDetachedDatabase { get; private set; }

        public bool WasSuccessful { get; private set; }

        public override string ToString()
        {
            // Paths not detached are joined with ";", e.g. two paths give "a;b".
            return $"{nameof(NumberOfDetachedDatabase)}={NumberOfDetachedDatabase} {nameof(WasSuccessful)} = {WasSuccessful} {nameof(DatabaseNotDetached)} ={string.Join(";", DatabaseNotDetached)}";
        }
    }
}
