using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;

using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>
    /// The namespace is part of the data contract's identity, so sender and receiver must use the
    /// same one.
    /// </summary>
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class SendEmailOperation : StandardOperation
    {
        [DataMember]
        public string AccountReference;
        [DataMember]
        public bool SendingEmails;
        [DataMember]
        public bool SendingEmailsNoError;
        [DataMember]
        public string AccountDescription;
        [DataMember]
        public string NameEmailSender;
        [DataMember]
        public string EmailAddressSender;
        [DataMember]
        public string SmtpServerName;
        [DataMember]
        public int PortNumber;
        [DataMember]
        public bool Encrypt;
        [DataMember]
        public bool Authentication;
        [DataMember]
        public string UserName;
        /// <summary>
        /// Password is a data member and travels with the request; ToString never prints it.
        /// </summary>
        [DataMember]
        public string Password;
        [DataMember]
        public string EmailRecipients;
        [DataMember]
        public string EmailText;
        [DataMember]
        public string Subject;

        /// <summary>
        /// Builds a multi-line text of the request for logging; the e-mail body is shortened and
        /// the password masked.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine("SEND EMAIL Request");
            builder.AppendLine("\t\"AccountReference\": \"" + this.AccountReference + "\"");
            builder.AppendLine("\t\"AccountDescription\": \"" + this.AccountDescription + "\"");
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.Authentication), this.Authentication));
            builder.AppendLine("\t\"AccountReference\": \"" + this.AccountReference + "\"");
            builder.AppendLine("\t\"EmailAddressSender\": \"" + this.EmailAddressSender + "\"");
            builder.AppendLine("\t\"EmailRecipients\": \"" + this.EmailRecipients + "\"");
            builder.AppendLine("\t\"Subject\": \"" + this.Subject + "\"");
            // The body is logged only when it is non-empty, cut to its first 50 characters plus
            // "...". A 120-character text logs 50 characters; a 10-character text logs all 10,
            // still followed by "...".
            if(!string.IsNullOrEmpty(this.EmailText))
                builder.AppendLine("\t\"EmailText\": \"" + this.EmailText.Substring(0, Math.Min(50, this.EmailText.Length)) + "...\"");
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.Encrypt), this.Encrypt));
            builder.AppendLine("\t\"NameEmailSender\": \"" + this.NameEmailSender + "\"");
            builder.AppendLine("\t\"UserName\": \"" + this.UserName + "\"");
            // A fixed mask stands in for the password, so its length and content never reach the
            // log.
            builder.AppendLine("\t\"Password\": \"****\"");
            builder.AppendLine("\t\"SmtpServerName\": \"" + this.SmtpServerName + "\"");
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.PortNumber), this.PortNumber));
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.SendingEmails), this.SendingEmails));
            builder.AppendLine(string.Format("\t\"{0}\": \"{1}\"", nameof(this.SendingEmailsNoError), this.SendingEmailsNoError));

            return builder.ToString();
        }
    }
}
