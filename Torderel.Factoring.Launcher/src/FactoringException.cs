using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Factoring.Launcher
{
    /// <summary>
    /// An error of the factoring launcher, with its message id (e.g. "FAC00001"), message and cause.
    /// </summary>
    [Serializable]
    public class FactoringException : FrameworkException
    {
        public FactoringException(string id, string message, Exception innerException)
            : base(id, message, innerException)
        {
        }

        protected FactoringException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
