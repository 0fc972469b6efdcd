namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

    /// <summary>
    /// Derives from ArgumentException, so handlers for ArgumentException also catch every op-code
    /// error. Internal constructors mean only this assembly throws it.
    /// </summary>
    [Serializable]
    public class OPCodeException : ArgumentException
    {
        internal OPCodeException()
        {
        }

        internal OPCodeException(string message)
            : base(message)
        {
        }

        internal OPCodeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The serialization constructor lets the exception cross serialization boundaries. It
        /// stays protected so derived types can chain to it.
        /// </summary>
        protected OPCodeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Can be created only through the key and name overloads. The message receives key, name,
    /// conflicting key and conflicting name as arguments 0 to 3.
    /// </summary>
    [Serializable]
    public sealed class DuplicateOPCodeNameException : OPCodeException
    {
        private DuplicateOPCodeNameException()
        {
        }

        private DuplicateOPCodeNameException(string message)
            : base(message)
        {
        }

        private DuplicateOPCodeNameException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Private is enough for a sealed type; deserialization finds this constructor by
        /// reflection.
        /// </summary>
        private DuplicateOPCodeNameException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        internal DuplicateOPCodeNameException(uint key, OPCodeName name, uint conflictingKey, OPCodeName conflictingName)
            : this(string.Format(CultureInfo.InvariantCulture, Resources.DuplicateOPCode, key, name, conflictingKey, conflictingName))
        {
        }

        internal DuplicateOPCodeNameException(uint key, OPCodeName name, uint conflictingKey, OPCodeName conflictingName, Exception inner)
            : this(string.Format(CultureInfo.InvariantCulture, Resources.DuplicateOPCode, key, name, conflictingKey, conflictingName), inner)
        {
        }
    }

    /// <summary>
    /// Thrown by ParsingHelper for empty names, wrong part counts and invalid characters.
    /// </summary>
    [Serializable]
    public sealed class InvalidNameException : OPCodeException
    {
        private InvalidNameException()
        {
        }

        internal InvalidNameException(string message)
            : base(message)
        {
        }

        internal InvalidNameException(string message, Exception inner)
            : base(message, inner)
        {
        }

        private InvalidNameException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class OPCodeParsingException : OPCodeException
    {
        private const string DEFAULT_MESSAGE = "The OPCode couldn't be parsed.";

        /// <summary>
        /// Parameterless construction, including from derived types, supplies DEFAULT_MESSAGE.
        /// </summary>
        internal OPCodeParsingException()
            : base(DEFAULT_MESSAGE)
        {
        }

        internal OPCodeParsingException(string message)
            : base(message)
        {
        }

        internal OPCodeParsingException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected OPCodeParsingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class InvalidNumberFormatException : OPCodeParsingException
    {
        internal InvalidNumberFormatException()
        {
        }

        internal InvalidNumberFormatException(string message)
            : base(message)
        {
        }

        internal InvalidNumberFormatException(string message, Exception inner)
            : base(message, inner)
        {
        }

        private InvalidNumberFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class InvalidNumberRangeException : OPCodeParsingException
    {
        internal InvalidNumberRangeException()
        {
        }

        internal InvalidNumberRangeException(string message)
            : base(message)
        {
        }

        internal InvalidNumberRangeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        private InvalidNumberRangeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// ConvertAndTryAddFilter catches this to fall back to the id stored in the file.
    /// </summary>
    [Serializable]
    public sealed class OPCodeNotFoundException : OPCodeParsingException
    {
        internal OPCodeNotFoundException()
        {
        }

        internal OPCodeNotFoundException(string message)
            : base(message)
        {
        }

        internal OPCodeNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        private OPCodeNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
