/*
 * Describes one configuration database error: its number and friendly name, priority, sender,
 * plain and secure text, id, extra tag-value details, and a memory trace as text. Sub-errors and
 * exceptions can be attached to it.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.Error
{
    /// <summary>An error of the configuration database, with its number, text and details.</summary>
    public interface IConfigDBError
    {
        string ErrorNr { get; }
        ExceptionMessagePriority Priority { get; set; }
        object Sender { get; }
        string MemoryTraceOnErrorAsString { get; }
        string Id { get; }
        Dictionary<string, string> AddInfos { get; }
        string ErrorNrFriendlyName { get; }
        string ErrorText { get; }
        string SecureErrorText { get; }
        void LogException(Exception ex);
        /// <summary>
        /// Adds to AddInfos; AddInfos is a Dictionary&lt;string, string&gt;, so each tag keeps one
        /// value there.
        /// </summary>
        void AddAdditionalInfo(string tag, string value);
        void AddSubError(IConfigDBError subError);
        /// <summary>
        /// Has the same parameters as ISerializable.GetObjectData, for filling a SerializationInfo.
        /// </summary>
        void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context);
    }
}
