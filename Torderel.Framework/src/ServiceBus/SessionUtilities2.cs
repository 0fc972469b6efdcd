using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    ///     Eigentlich ist das zurückgeben des SessionIds eine Infrastukturangelegenheit.
    ///     Die Nutzung dieser Utility ist jedoch durch Aspekte im SessionWorkitem möglich
    ///     und erzeugt ansonsten keine Abhängigkeiten in Fachklassen.
    ///     Das Setzen des ThreadSlots wird im Interceptor-Aspekt im ProcessSteps vollzogen. Ohne den Aspekt
    ///     befindet man sich nicht im Kontext der Session, liefert Ergebnisse des aktuell bearbeiteten
    ///     Ziels der ConversationId im Funktionsheader.
    /// </summary>
    public static class SessionUtilities2
    {
        public static string GetSessionId()
        {
            // The thread slot set in ExecuteProcess takes precedence over the WCF header.
            string sessionId = Thread.GetData(Thread.GetNamedDataSlot("ThreadSession")) as string;
            if (sessionId == null)
            {
                try
                {
                    // With no operation context the fixed "Default" session is returned; a header
                    // lookup failure is wrapped in SessionNotAvailableException.
                    return OperationContext.Current == null ? "Default"
                    : OperationContext.Current.IncomingMessageHeaders.GetHeader<string>("sessionId", "http://www.servicebus.example/Bus");
                }
                catch (Exception ex)
                {
                    throw new SessionNotAvailableException(ex);
                }
            }
            return sessionId;
        }

        /// <summary>
        /// Versucht die SessionId aus dem WCF-Header auszulesen.
        /// </summary>
        /// <param name="sessionId">Liefert bei Erfolg die SessionId zurück.</param>
        /// <returns>true wenn die SessionId gefunden wurde, false andernfalls.</returns>
        public static bool TryGetSessionId(out string sessionId)
        {
            try
            {
                // Suche der SessionId im Header.
                sessionId = GetSessionId();
            }
            catch (Exception exception)
            {
                // Fatal runtime exceptions are also caught and swallowed here, but logged as
                // critical rather than as a warning.
                if (exception is AccessViolationException
                    || exception is SEHException
                    || exception is OutOfMemoryException)
                {
                    Tracer.Critical("ServiceBus.Session", exception,
                                    string.Format(
                                        CultureInfo.InvariantCulture,
                                        "Current thread [{0}] is not in a wcf-operationcontext. No session-id available.",
                                        Thread.CurrentThread.ManagedThreadId));
                }
                else
                {
                    Tracer.Warning("ServiceBus.Session", exception,
                                   string.Format(
                                       CultureInfo.InvariantCulture,
                                       "Current thread [{0}] is not in a wcf-operationcontext. No session-id available.",
                                       Thread.CurrentThread.ManagedThreadId));
                }

                sessionId = null;
                return false;
            }

            return true;
        }
    }
}
