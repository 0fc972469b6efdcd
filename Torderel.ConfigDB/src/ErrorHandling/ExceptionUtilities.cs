namespace Torderel.ConfigDB.ErrorHandling
{
    using System;
    using System.Collections;

    using Torderel.ConfigDB.Logging;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// The Exception utilities.
    /// </summary>
    internal static class ExceptionUtilities
    {
        /// <summary>
        /// The log.
        /// </summary>
        /// <param name="exception">
        /// The exception.
        /// </param>
        public static void Log(this Exception exception)
        {
            ConfigLogToEasyLogAndTrace.LogException(exception);
        }

        /// <summary>
        /// Converts it to the same exception.
        /// The type and the ID and priority is maintained.
        /// We need this sometimes in AA API, because we want to log from inside the .NetWebService mechanisms.
        /// </summary>
        /// <param name="exception">
        /// The exception.
        /// </param>
        /// <param name="message">
        /// The prefix.
        /// </param>
        /// <returns>
        /// The to same exception with new message.
        /// </returns>
        public static Exception ToSameExceptionWithNewMessage(this Exception exception, string message)
        {
            // The new text comes first, and the old message follows on the next line.
            string totalMessage = message + Environment.NewLine + exception.Message;

            ConfigException ce = exception as ConfigException;
            Exception retVal;
            if (ce != null)
            {
                // Only a ConfigException keeps its type, with Id, IsSecureMessage and Priority
                // copied over. Any other exception becomes a plain Exception. In both cases the
                // original becomes the inner exception.
                ConfigException ex2 = new ConfigException(totalMessage, ce);
                ex2.Id = ce.Id;
                ex2.IsSecureMessage = ce.IsSecureMessage;
                ex2.Priority = ce.Priority;

                retVal = ex2;
            }
            else
            {
                retVal = new Exception(totalMessage, exception);
            }

            // Data entries are copied key by key onto the new exception.
            foreach (DictionaryEntry data in exception.Data)
            {
                retVal.Data[data.Key] = data.Value;
            }
            return retVal;
        }
    }
}
