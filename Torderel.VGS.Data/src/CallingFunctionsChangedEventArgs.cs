using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Carries one change to an activity's calling functions; only removal and insertion are
    /// reported.
    /// </summary>
    public class CallingFunctionsChangedEventArgs : EventArgs
    {
        #region public enumarations

        public enum Operation
        {
            Remove,
            Insert,
            Delete = Remove
        }

        #endregion public enumarations

        #region public properties

        /// <summary>
        /// The function removed, or the anchor it was inserted after.
        /// </summary>
        public ICallingFunction CallingFunction { get; set; }

        public ICallingFunction NewCallingFunction { get; set; }

        public Operation Change { get; set; }

        #endregion public properties
    }
}
