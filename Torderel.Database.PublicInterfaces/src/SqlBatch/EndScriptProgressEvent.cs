using System.Runtime.Serialization;
using Torderel.Framework.Progress;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
    /// <summary>
    /// EndScriptProgressEvent
    /// </summary>
    [DataContract]
    public sealed class EndScriptProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// script
        /// </summary>
        [DataMember]
        private readonly string _script;

        /// <summary>
        /// database
        /// </summary>
        [DataMember]
        private readonly string _database;

        /// <summary>
        /// EndScriptProgressEvent Ctor
        /// </summary>
        public EndScriptProgressEvent(float progress, string script, string database)
            : base(progress)
        {
            // Both values are stored as given. Null is allowed and shows up as empty text in
            // ToString.
            _script = script;
            _database = database;
        }
        /// <summary>
        /// Returns a new ProgressEvent (PropertyProgress duplicated), except the new progress percentage
        /// </summary>
        /// <param name="newProgress">New progress</param>
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // The clone keeps the script and database and changes only the progress value.
            return new EndScriptProgressEvent(newProgress, _script, _database);
        }

        /// <summary>
        /// _script
        /// </summary>
        public string Script
        {
            get { return _script; }
        }

        /// <summary>
        /// _database
        /// </summary>
        public string Database
        {
            get { return _database; }
        }

        /// <summary>
        /// overwritten ToString
        /// </summary>
        public override string ToString()
        {
            // The output is the base text followed by "=> Script : x, Database: y".
            return base.ToString() + "=> Script : " + _script + ", Database: " + _database;
        }

    }
}
