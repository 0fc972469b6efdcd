using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A start parameter of the trace tools is wrong; the message is a format with the parameter
    /// value as {0}.
    /// </summary>
    [Serializable]
    public sealed class ParameterException : ArgumentException
    {
        public ParameterException(string messageFormat, string parameter)
            : base(string.Format(CultureInfo.CurrentCulture, messageFormat ?? string.Empty, parameter), parameter)
        {
        }

        private ParameterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
