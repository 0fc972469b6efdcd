using System;

namespace Torderel.Models
{
    public class Call
    {
        /// <summary>
        /// Copies every field except ForceNewCallSyncID and AutoRegister, which fall back to false;
        /// the copy keeps the same SyncID rather than drawing a new one.
        /// </summary>
        public Call Copy()
        {
            return new Call()
            {
                CallId = this.CallId,
                CallStart = this.CallStart,
                CallAnswered = this.CallAnswered,
                CallEnded = this.CallEnded,
                State = this.State,
                Device = this.Device,
                Inbound = this.Inbound,
                OPN = this.OPN,
                RecognitionId = this.RecognitionId,
                RecognitionName = this.RecognitionName,
                RecognitionDatasource = this.RecognitionDatasource,
                Note = this.Note,
                SyncID = this.SyncID
            };
        }
        public string CallId { get; set; } = "";
        /// <summary>
        /// Set from local time when the object is built, so a record made late carries that moment
        /// unless CallStart is assigned.
        /// </summary>
        public DateTime CallStart { get; set; } = DateTime.Now;
        public DateTime? CallAnswered { get; set; } = null;
        public DateTime? CallEnded { get; set; } = null;
        public CallState State { get; set; } = CallState.None;
        public string Device { get; set; } = "";
        public bool Inbound { get; set; } = true;
        public string OPN { get; set; } = "";
        public string RecognitionId { get; set; } = "";
        public string RecognitionName { get; set; } = "";
        public string RecognitionDatasource { get; set; } = "";
        public string Note { get; set; } = "";
        /// <summary>
        /// Each new Call gets a fresh GUID string; only Copy carries an existing SyncID over.
        /// </summary>
        public string SyncID { get; set; } = Guid.NewGuid().ToString();
        public bool ForceNewCallSyncID { get; set; } = false;
        public bool AutoRegister { get; set; } = false;

    }

    /// <summary>
    /// None is the default for a new Call, before any ringing or answer is recorded.
    /// </summary>
    public enum CallState
    {
        None,
        Ringing,
        Answered,
        Ended,
    }
}
