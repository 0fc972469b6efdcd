using System;

namespace Torderel.Framework.Data
{
    [Serializable]
    public class PercentCompleteMessageEventArgs : InfoMessageEventArgs
    {
        /// <summary>
        /// Percent is the progress of the current operation.
        /// </summary>
        public int Percent { get; set; }
    }
}
