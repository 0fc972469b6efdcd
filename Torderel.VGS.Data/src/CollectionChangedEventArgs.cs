using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Carries one change to an activity collection; Change says which of the two activity
    /// properties a handler should read.
    /// </summary>
    public class CollectionChangedEventArgs : EventArgs
    {
        #region public enumarations

        public enum Operation
        {
            Remove,
            Insert,
            Modify,
            Delete = Remove,
            Update = Modify
        }

        #endregion public enumarations

        #region public properties

        /// <summary>
        /// The activity removed or modified, or the anchor for an insert.
        /// </summary>
        public IActivityBase Activity { get; set; }

        public IActivityBase NewActivity { get; set; }

        public Operation Change { get; set; }

        #endregion public properties
    }
}
