using System.Runtime.Serialization;
using Torderel.Framework.Progress;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
    /// <summary>
    /// Contains progress details about database processing.
    /// </summary>
    [DataContract]
    public sealed class StartScriptProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// DataMember on private fields puts the field names into the serialized form, so renaming
        /// them changes the contract.
        /// </summary>
        [DataMember]
        private readonly string _script;
        [DataMember]
        private readonly string _database;

        /// <summary>
        /// Initializes an instance of the StartScriptProgressEvent class
        /// </summary>
        /// <param name="progress">progress</param>
        /// <param name="script">path to the SqlScript</param>
        /// <param name="database">database</param>
        public StartScriptProgressEvent(float progress, string script, string database):
            base(progress)
        {
            _script = script;
            _database = database;
        }

        /// <summary>
        /// Clones the current StartScriptProgressEvent with the specific new progress
        /// </summary>
        /// <param name="newProgress">new progress</param>
        /// <returns>IncrementalProgressEvent</returns>
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // Progress comes first in the constructor's parameter list. Script and database are
            // carried over; only the progress value changes.
            return new StartScriptProgressEvent(newProgress, _script, _database);
        }

        /// <summary>
        /// Returns the Script
        /// </summary>
        public string Script => _script;

        /// <summary>
        /// Returns the Database
        /// </summary>
        public string Database => _database;

        /// <summary>
        /// Retruns a string representation of the object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The base text comes first, followed by, for example, "=> Script : a.sql, Database:
            // Db1".
            return $"{base.ToString()}=> Script : {_script}, Database: {_database}";
        }
    }
}
