using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.ConfigDB.Error;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB
{
    /// <summary>Exception of the configuration database.</summary>
    public interface IConfigException
    {
        IConfigDBError ConfigDBError { get; }
        string Id { get; }
        string Message { get; }
        ExceptionMessagePriority Priority { get; }
        bool IsSecureMessage { get; }
        void AddAdditionalInfo(string tag, string value);
    }

    /// <summary>Kinds of errors the configuration database reports.</summary>
    [Serializable]
    public enum ConfigErrorEnums
    {
        None = 0,
        ConfigDBError = 1,
        ForeignException = 2,
    }

    /// <summary>
    /// The exception the configuration database throws. It carries an IConfigDBError whose
    /// number ("KD" + code) and text make the message; plain texts are wrapped as they are.
    /// </summary>
    [Serializable]
    public class ConfigException : Exception, IConfigException
    {
        [NonSerialized]
        private IConfigDBError configDBError;

        private string id;
        private ExceptionMessagePriority priority;
        private bool isSecureMessage;

        public ConfigException()
        {
        }

        public ConfigException(string message)
            : base(message)
        {
        }

        public ConfigException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ConfigException(IConfigDBError error)
            : this(error, null)
        {
        }

        public ConfigException(IConfigDBError error, Exception innerException)
            : base(error == null ? string.Empty : error.ErrorText, innerException)
        {
            AddConfigExceptionInfoToException(error, innerException);
        }

        protected ConfigException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.id = info.GetString("CdbId");
            this.priority = (ExceptionMessagePriority)info.GetValue("CdbPriority", typeof(ExceptionMessagePriority));
            this.isSecureMessage = info.GetBoolean("CdbSecure");
        }

        public IConfigDBError ConfigDBError
        {
            get { return this.configDBError; }
        }

        /// <summary>Error id as the user sees it ("KD00004"), empty for plain texts.</summary>
        public string Id
        {
            get { return this.id ?? string.Empty; }
            set { this.id = value; }
        }

        public ExceptionMessagePriority Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        /// <summary>True when the error has a text for remote callers that hides server details.</summary>
        public bool IsSecureMessage
        {
            get { return this.isSecureMessage; }
            set { this.isSecureMessage = value; }
        }

        /// <summary>The exception as the framework's exception handling sees it (id, priority, message).</summary>
        public IConfigException AsFrameworkException
        {
            get { return this; }
        }

        /// <summary>Takes over id, priority, details and secure text of a configuration error.</summary>
        public void AddConfigExceptionInfoToException(IConfigDBError error, Exception innerException)
        {
            if (error == null)
            {
                return;
            }

            this.configDBError = error;
            this.id = error.Id;
            this.priority = error.Priority;
            this.isSecureMessage = error.SecureErrorText != null;
            this.HResult = unchecked((int)0x80040000) | (ParseCode(error.ErrorNr) & 0xFFFF);
            foreach (KeyValuePair<string, string> info in error.AddInfos ?? new Dictionary<string, string>())
            {
                this.Data[info.Key] = info.Value;
            }
        }

        /// <summary>A copy whose message starts with the error id and lists the details ("KD00004: ...").</summary>
        public Exception ToExceptionWithExpandedMessage()
        {
            var text = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(Id))
            {
                text.Append(Id).Append(": ");
            }
            text.Append(Message);
            foreach (System.Collections.DictionaryEntry entry in Data)
            {
                text.Append(Environment.NewLine).Append(entry.Key).Append('=').Append(entry.Value);
            }

            return new ConfigException(text.ToString(), this) { Id = Id, Priority = Priority, IsSecureMessage = IsSecureMessage };
        }

        /// <summary>
        /// The exception as it may go back to a remote caller: the secure text of the error where
        /// one exists (no server paths), no inner exception and no server-side details.
        /// </summary>
        public ConfigException ToSecureException()
        {
            string text = this.configDBError != null && this.configDBError.SecureErrorText != null ? this.configDBError.SecureErrorText : Message;
            return new ConfigException(text) { Id = Id, Priority = Priority, IsSecureMessage = true };
        }

        public void AddAdditionalInfo(string tag, string value)
        {
            this.Data[tag] = value;
            if (this.configDBError != null)
            {
                this.configDBError.AddAdditionalInfo(tag, value);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CdbId", this.Id);
            info.AddValue("CdbPriority", this.priority);
            info.AddValue("CdbSecure", this.isSecureMessage);
        }

        private static int ParseCode(string errorNr)
        {
            int code;
            return int.TryParse(errorNr, out code) ? code : 0;
        }
    }
}
