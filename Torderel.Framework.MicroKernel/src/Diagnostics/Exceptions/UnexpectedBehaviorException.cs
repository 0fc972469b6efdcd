using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// This exception indicates a situation which under normal circumstances should
    /// not occur. It reports an error in a client's understanding of the system - in
    /// the call of a method or in the sequence of such calls. Such a situation can
    /// occur during development if the contracts of some components are flawed. In the
    /// release version of the program, the situation can be the result of configuration
    /// errors or of external influences.
    /// It should neither be caught and handled as a "normal" exception nor omitted.
    /// <para>(From original interface documentation)</para>
    /// </summary>
    [Serializable]
    public class UnexpectedBehaviorException : Exception
    {
        /// <summary>
        /// Required by CA; do not use
        /// </summary>
        [Obsolete("Required by CA; do not use")]
        public UnexpectedBehaviorException()
        {
        }

        /// <summary>
        /// The message is not localized, since this exception reports a programming or
        /// configuration error.
        /// </summary>
        [PublicApi]
        public UnexpectedBehaviorException([NotNull][Localizable(false)] string message) : base(message)
        {
        }

        [PublicApi]
        public UnexpectedBehaviorException([Localizable(false)][NotNull] string message, [CanBeNull] Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Needed so that the serializable exception can be rebuilt across app domains.
        /// </summary>
        protected UnexpectedBehaviorException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }


    /// <summary>
    /// This exception is thrown when a program is in a situation that cannot
    /// occur during regular operation. It indicates programming errors (e.g.,
    /// faulty logic) or severe malfunctions of direct or indirect callers or
    /// of interfacing components. It is also thrown when faulty configuration
    /// is detected.
    /// </summary>
    [Serializable]
    public class UnexpectedSwitchValueException : UnexpectedBehaviorException
    {
        /// <summary>
        /// A null value shows as "null"; for example what "mode" and value 3 give "Unexpected mode:
        /// 3".
        /// </summary>
        [PublicApi]
        public UnexpectedSwitchValueException([NotNull] string what, [CanBeNull] object value) : base("Unexpected {0}: {1}".WithIC(what, value ?? "null")) { }

        /// <summary>
        /// Required to deserialize; the message is restored from the serialized data.
        /// </summary>
        protected UnexpectedSwitchValueException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
