using System;
using Torderel.Framework.Progress;
using System.Runtime.Serialization;

namespace Torderel.Database.PublicInterfaces.Maintenance
{

    /// <inheritdoc />
    public class CheckDatabaseProgressHandler : IProgress<ProgressEvent>
    {
        /// <summary>
        /// Receives the database name, the action, the database's own progress and the overall
        /// progress, in that order.
        /// </summary>
        private readonly Action<string, string, float, float> _onProgress;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckDatabaseProgressHandler"/> class.
        /// </summary>
        /// <param name="onProgress">The on progress.</param>
        public CheckDatabaseProgressHandler(Action<string,string, float, float> onProgress)
        {
            // A null callback is accepted and makes Report do nothing.
            _onProgress = onProgress;
        }

        /// <inheritdoc />
        public void Report(ProgressEvent value)
        {
            // Only CheckDatabaseProgressEvent is forwarded; every other event type is dropped
            // without notice.
            if (value is CheckDatabaseProgressEvent progressEvent)
            {
                // The event's Progress, the overall progress passed to the base class, arrives as
                // the last argument, after ProgressDb.
                _onProgress?.Invoke(progressEvent.Database,progressEvent.Action, progressEvent.ProgressDb, progressEvent.Progress);
            }
        }
    }

    /// <summary>
    /// ProgressEvent for CheckDatabaseOperations
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.IncrementalProgressEvent" />
    [DataContract]
    public sealed class CheckDatabaseProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so the names _databaseName, _action and
        /// _progressDb are part of the wire format and renaming them breaks older peers.
        /// </summary>
        [DataMember]
        private string _databaseName;

        [DataMember]
        private readonly string _action;

        [DataMember]
        private float _progressDb;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckDatabaseProgressEvent"/> class.
        /// </summary>
        /// <param name="progressDb">The progress database.</param>
        /// <param name="databaseName">The database name.</param>
        /// <param name="action"></param>
        /// <param name="summaryProgress">The summary progress.</param>
        public CheckDatabaseProgressEvent(float progressDb, string databaseName,string action, float summaryProgress) : base(summaryProgress)
        {
            _databaseName = databaseName;
            _action = action;
            _progressDb = progressDb;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // Only the overall progress changes; the database progress, name and action are kept.
            return new CheckDatabaseProgressEvent(_progressDb, _databaseName,_action, newProgress);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>
        /// The database name.
        /// </value>
        public string Database => _databaseName;

        /// <summary>
        /// Gets the action.
        /// </summary>
        public string Action => _action;

        /// <summary>
        /// Gets the progress database (based on the DbccPercentComplete value).
        /// </summary>
        /// <value>
        /// The progress database.
        /// </value>
        public float ProgressDb => _progressDb;

        /// <summary>
        ///     Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The action and the database progress are not part of the text.
            return base.ToString() + "=> CHECKDB Database: [" + _databaseName + "]";
        }
    }

    /// <summary>
    /// Represents a Check Database Result
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class CheckDatabaseResults
    {
        /// <summary>
        /// Gets or sets the database.
        /// </summary>
        /// <value>The database.</value>
        [DataMember]
        public string Database { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        /// <value>The number.</value>
        [DataMember]
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        [DataMember]
        public int State { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the repair level.
        /// </summary>
        /// <value>The repair level.</value>
        [DataMember]
        public string RepairLevel { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Example: a database "Sales" with number 8928, state 1 and repair level
            // "repair_allow_data_loss" gives "Sales: N(8928), S(1), R(repair_allow_data_loss) =>
            // message".
            return $"{Database}: N({Number}), S({State}), R({RepairLevel}) => {Message}";
        }
    }

}
