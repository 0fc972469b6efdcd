using System;

namespace Torderel.Framework.Data
{
    [Serializable]
    public class InfoMessageEventArgs : EventArgs
    {
        public String Databasename { get; set; }

        /// <summary>Fixed parameters</summary>

        /// <remarks>Info text</remarks>
        public String Message { get; set; }
        /// <summary>
        /// This is the time spent when the message was raised.
        /// </summary>
        public TimeSpan ElapsedTime { get; set; }
    }
}
