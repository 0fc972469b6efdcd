using System;
using Torderel.Framework.Progress;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Progress Handler that is used to notify the user about
    /// management progress information.
    /// </summary>
    public class MaintenanceTaskProgressHandler : IProgress<ProgressEvent>
    {
        private readonly Action<string, string, int, int, float, float> _onProgress;

        /// <summary>
        /// Initializes an instance of the MaintenanceTaskProgressHandler class
        /// </summary>
        /// <param name="onProgress">report progress about database name, operation, database index, database count, progress of database and progress of total task</param>
        public MaintenanceTaskProgressHandler(Action<string, string, int, int, float, float> onProgress)
        {
            _onProgress = onProgress;
        }

        /// <summary>
        /// Reports a progress update.
        /// </summary>
        /// <param name="value">value</param>
        public void Report(ProgressEvent value)
        {
            // Events of any other type are ignored without notice; only
            // MaintenanceTaskProgressEvent reaches the callback.
            var progressEvent = value as MaintenanceTaskProgressEvent;
            if(progressEvent != null)
            {
                // A null callback is allowed, and reports are then dropped. Arguments go in
                // constructor order: database, operation, index, count, database progress, total
                // progress.
                _onProgress?.Invoke(progressEvent.Database,
                progressEvent.Operation,
                progressEvent.DbIndex,
                progressEvent.DbCount,
                progressEvent.ProgressDb, progressEvent.Progress);
            }
        }
    }
}
