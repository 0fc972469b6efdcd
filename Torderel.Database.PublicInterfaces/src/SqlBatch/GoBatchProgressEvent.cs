using System.Runtime.Serialization;
using Torderel.Database.Conserve;
using Torderel.Framework.Progress;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
    /// <summary>
    /// GoBatchProgressEvent
    /// </summary>
    [DataContract]
    public sealed class GoBatchProgressEvent : IncrementalProgressEvent
    {
        /// <summary>
        /// ReadonlyCount
        /// </summary>
        [DataMember]
        private readonly long _count;
        /// <summary>
        /// ReadonlyTotalCount
        /// </summary>
        [DataMember]
        private readonly long _totalCount;
        /// <summary>
        /// ReadonlyStatement
        /// </summary>
        [DataMember]
        private readonly string _statement;
        /// <summary>
        /// Readonly Cancel
        /// </summary>
        [DataMember]
        private readonly MsSqlBatCancel _cancel;
        /// <summary>
        /// GoBatchProgressEvent Ctor
        /// </summary>
        public GoBatchProgressEvent(float progress, long count, long totalCount, string statement, MsSqlBatCancel cancel)
            : base(progress)
        {
            // Nothing checks count against totalCount. Both are only carried along to whoever
            // handles the event.
            _count = count;
            _totalCount = totalCount;
            _statement = statement;
            // The cancel object is serialized together with the event because it is marked as a
            // DataMember, so MsSqlBatCancel must itself be serializable.
            _cancel = cancel;
        }
        /// <summary>
        /// Returns a new ProgressEvent (PropertyProgress duplicated), except the new progress percentage
        /// </summary>
        /// <param name="newProgress">New progress</param>
        public override IncrementalProgressEvent CloneWithNewProgressValue(float newProgress)
        {
            // The clone shares the same cancel instance, so signalling cancel through any copy
            // affects all of them.
            return new GoBatchProgressEvent(newProgress, _count, _totalCount, _statement, _cancel);
        }
        /// <summary>
        /// Count
        /// </summary>
        public long Count
        {
            get { return _count; }
        }

        /// <summary>
        /// TotalCount
        /// </summary>
        public long TotalCount
        {
            get { return _totalCount; }
        }

        /// <summary>
        /// Statement
        /// </summary>
        public string Statement
        {
            get { return _statement; }
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public MsSqlBatCancel Cancel
        {
            get { return _cancel; }
        }

        /// <summary>
        /// overwritten ToString
        /// </summary>
        public override string ToString()
        {
            // Count, statement and cancel are left out of the text, which shows only the base
            // progress.
            return base.ToString();
        }
    }
}
