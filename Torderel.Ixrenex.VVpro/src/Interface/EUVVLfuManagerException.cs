using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Ixrenex.VVpro.Interface
{
    [Serializable]
    public class EuvvLfuManagerException : FrameworkException
    {
        public EuvvLfuManagerException() { }
        public EuvvLfuManagerException(string message) : base(message) { }
        public EuvvLfuManagerException(string message, Exception innerException) : base(message, innerException) { }
        protected EuvvLfuManagerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
