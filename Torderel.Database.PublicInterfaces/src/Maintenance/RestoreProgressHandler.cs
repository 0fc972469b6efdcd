using Torderel.Framework.Progress;
using System;
using System.Runtime.Serialization;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <inheritdoc />
    public class RestoreProgressHandler : IProgress<ProgressEvent>
    {
        /// <summary>
        /// Receives the database, the message number and the message text.
        /// </summary>
        private readonly Action<string, int, string> _onInfo;
        private readonly Action<string, int, string> _onCompleted;
        /// <summary>
        /// Receives the database, the progress, the message number and the message text.
        /// </summary>
        private readonly Action<string, float, int, string> _onProgress;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreProgressHandler" /> class.
        /// </summary>
        /// <param name="onInfo">The on information.</param>
        /// <param name="onCompleted">The on completed.</param>
        /// <param name="onProgress">The on progress.</param>
        public RestoreProgressHandler(Action<string, int, string> onInfo, Action<string, int, string> onCompleted,
            Action<string, float, int, string> onProgress)
        {
            // Any callback may be null; events of that kind are then ignored.
            _onInfo = onInfo;
            _onCompleted = onCompleted;
            _onProgress = onProgress;
        }

        /// <inheritdoc />
        public void Report(ProgressEvent value)
        {
            // The type checks are exclusive, so each event reaches at most one callback. Backup
            // events and other types match no branch and are dropped.
            if (value is RestoreProgressEvent)
            {
                var progressEvent = (RestoreProgressEvent) value;
                // This is the only callback that is passed the progress value.
                _onProgress?.Invoke(progressEvent.Database, progressEvent.Progress, progressEvent.Number,
                    progressEvent.Message);
            }
            else if (value is RestoreCompletedEvent)
            {
                var progressEvent = (RestoreCompletedEvent) value;
                // The completed callback gets no progress value; a caller that needs the final
                // percentage has to keep the last progress event.
                _onCompleted?.Invoke(progressEvent.Database, progressEvent.Number, progressEvent.Message);
            }
            else if (value is RestoreInfoEvent)
            {
                var progressEvent = (RestoreInfoEvent) value;
                _onInfo?.Invoke(progressEvent.Database, progressEvent.Number, progressEvent.Message);
            }
        }
    }

    /// <summary>
    /// RestoreCompletedEvent
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.ProgressEvent" />
    [DataContract]
    public sealed class RestoreCompletedEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private readonly string _database;

        [DataMember] private readonly int _number;

        [DataMember] private readonly string _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreCompletedEvent" /> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="database">The database.</param>
        /// <param name="number">The number.</param>
        /// <param name="message">The message.</param>
        public RestoreCompletedEvent(float progress, string database, int number, string message) : base(progress)
        {
            _database = database;
            _number = number;
            _message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // Only the progress changes; the database, number and message are kept.
            return new RestoreCompletedEvent(newProgress, _database, _number, _message);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The Name of the database.</value>
        public string Database => _database;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => _message;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => _number;

        /// <inheritdoc />
        public override string ToString()
        {
            // The "RESTORE" tag separates this event from BackupCompletedEvent, whose summary has
            // no operation tag.
            return base.ToString() + $"=> RESTORE Database: [{_database}], {Number}: {Message} ";
        }
    }

    /// <summary>
    /// BackupCompletedEvent
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.ProgressEvent" />
    [DataContract]
    public sealed class BackupCompletedEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private readonly string _database;
        [DataMember] private readonly int _number;
        [DataMember] private readonly string _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupCompletedEvent" /> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="database">The database.</param>
        /// <param name="number">The number.</param>
        /// <param name="message">The message.</param>
        public BackupCompletedEvent(float progress, string database, int number, string message) : base(progress)
        {
            this._database = database;
            _number = number;
            this._message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            return new BackupCompletedEvent(newProgress, _database, _number, _message);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The Name of the database.</value>
        public string Database => _database;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => _message;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => _number;

        /// <inheritdoc />
        public override string ToString()
        {
            // There is no operation tag here, unlike the restore events.
            return base.ToString() + $"=> Database: [{_database}], {Number}: {Message} ";
        }
    }

    /// <summary>
    /// RestoreInfoEvent
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.ProgressEvent" />
    [DataContract]
    public sealed class RestoreInfoEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private readonly string _database;
        [DataMember] private readonly int _number;
        [DataMember] private readonly string _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreInfoEvent" /> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="number">The number.</param>
        /// <param name="database"></param>
        /// <param name="message">The message.</param>
        public RestoreInfoEvent(float progress, string database, int number, string message) : base(progress)
        {
            this._database = database;
            _number = number;
            this._message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            return new RestoreInfoEvent(newProgress, _database, _number, _message);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The Name of the database.</value>
        public string Database => _database;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => _message;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => _number;

        /// <inheritdoc />
        public override string ToString()
        {
            // This summary has the same layout as RestoreCompletedEvent; only the type name tells
            // the two apart.
            return base.ToString() + $"=> RESTORE Database: [{_database}], {Number}: {Message} ";
        }
    }

    /// <summary>
    /// BackupInfoEvent
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.ProgressEvent" />
    [DataContract]
    public sealed class BackupInfoEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private readonly string _database;

        [DataMember] private readonly int _number;

        [DataMember] private readonly string _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupInfoEvent" /> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="database">The database.</param>
        /// <param name="number">The number.</param>
        /// <param name="message">The message.</param>
        public BackupInfoEvent(float progress, string database, int number, string message) : base(progress)
        {
            this._database = database;
            _number = number;
            this._message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            return new BackupInfoEvent(newProgress, _database, _number, _message);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The Name of the database.</value>
        public string Database => _database;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => _message;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => _number;

        /// <inheritdoc />
        public override string ToString()
        {
            return base.ToString() + $"=> Database: [{_database}], {Number}: {Message} ";
        }
    }

    /// <summary>
    /// RestoreProgressEvent
    /// </summary>
    /// <seealso cref="Torderel.Framework.Progress.ProgressEvent" />
    [DataContract]
    public sealed class RestoreProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private int _number;

        [DataMember] private string _message;

        [DataMember] private string _databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreProgressEvent"/> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="databaseName"></param>
        /// <param name="number">The number.</param>
        /// <param name="message">The message.</param>
        public RestoreProgressEvent(float progress, string databaseName, int number, string message) : base(progress)
        {
            this._databaseName = databaseName;
            this._number = number;
            this._message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // Only the progress changes; the database, number and message are kept.
            return new RestoreProgressEvent(newProgress, _databaseName, _number, _message);
        }


        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The database name.</value>
        public string Database => this._databaseName;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => this._number;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => this._message;

        /// <summary>
        ///     Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="T:System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The number and message are left out of the summary, unlike in the other restore
            // events.
            return base.ToString() + "=> RESTORE Database: [" + this._databaseName + "]";
        }
    }
}
