using System.Runtime.Serialization;
using Torderel.Framework.Progress;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Contains progress details about database processing.
    /// </summary>
    [DataContract]
    public sealed class MaintenanceTaskProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// DataMember on private fields puts the field names into the serialized form, so renaming
        /// a field breaks exchange with the other side.
        /// </summary>
        [DataMember]
        private int _dbIndex;
        [DataMember]
        private string _operation;
        [DataMember]
        private string _databaseName;
        [DataMember]
        private int _dbCount;
        [DataMember]
        private float _progressDb;

        /// <summary>
        /// Initializes an instance of the MaintenanceTaskProgressEvent class
        /// </summary>
        /// <param name="databaseName">database name</param>
        /// <param name="operation">processing operation</param>
        /// <param name="dbIndex">currend database index</param>
        /// <param name="dbCount">database count</param>
        /// <param name="progressDb">processing progress of database</param>
        /// <param name="progress">processing progress of overall operation </param>
        public MaintenanceTaskProgressEvent(string databaseName, string operation, int dbIndex, int dbCount, float progressDb, float progress):
             base(progress)
        {
            // Overall progress is held by the base class; only the per-database details are kept
            // here.
            _databaseName = databaseName;
            _operation = operation;
            _dbIndex = dbIndex;
            _dbCount = dbCount;
            _progressDb = progressDb;
        }

        /// <summary>
        /// Clones the current MaintenanceTaskProgressEvent with the specific new progress.
        /// </summary>
        /// <param name="newProgress">new progress</param>
        /// <returns>IncrementalProgressEvent</returns>
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // The clone keeps database, operation, index, count and database progress; only the
            // overall progress changes. A clone therefore never moves ProgressDb forward.
            return new MaintenanceTaskProgressEvent(_databaseName, _operation, _dbIndex, _dbCount, _progressDb, newProgress);
        }

        /// <summary>
        /// Gets the current database name.
        /// </summary>
        public string Database => _databaseName;

        /// <summary>
        /// Gets the current operation
        /// </summary>
        public string Operation => _operation;

        /// <summary>
        /// Gets the current database index (0-based)
        /// </summary>
        public int DbIndex => _dbIndex;

        /// <summary>
        /// Gets the current database count (max. index)
        /// </summary>
        public int DbCount => _dbCount;

        /// <summary>
        /// Gets the current progress number of the processed database.
        /// </summary>
        public float ProgressDb => _progressDb;
    }
}
