using System;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Result is an untyped object, so callers must know which operation produced it.
    /// </summary>
    [Serializable]
    public class FinishMessageEventArgs : EventArgs
    {
        public String Databasename { get; set; }
        public TimeSpan ElapsedTime { get; set; }
        public object Result { get; set; }
    }
}
