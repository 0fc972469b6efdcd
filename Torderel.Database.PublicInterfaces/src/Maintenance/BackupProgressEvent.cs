using Torderel.Framework.Progress;
using System.Runtime.Serialization;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// Represents a backup progress event
    /// </summary>
    [DataContract]
    public sealed class BackupProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// The private fields are the data members, so their names are part of the wire format.
        /// </summary>
        [DataMember] private int _number;

        [DataMember] private string _message;

        [DataMember] private string _databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupProgressEvent"/> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="databaseName">Name of the database.</param>
        /// <param name="number">The number.</param>
        /// <param name="message">The message.</param>
        public BackupProgressEvent(float progress, string databaseName, int number, string message) : base(progress)
        {
            _databaseName = databaseName;
            _number = number;
            _message = message;
        }

        /// <inheritdoc />
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // Only the progress changes; the database, number and message are kept.
            return new BackupProgressEvent(newProgress, _databaseName, _number, _message);
        }

        /// <summary>
        /// Gets the Name of a database operation.
        /// </summary>
        /// <value>The database name.</value>
        public string Database => _databaseName;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number => _number;

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message => _message;

        /// <inheritdoc />
        public override string ToString()
        {
            // Unlike the restore and check events, this adds nothing to the base summary, so the
            // database and message do not appear in it.
            return base.ToString();
        }
    }
}
