using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Schaltet die RealTimeTracing-Funktionalität ein und aus
    /// </summary>
    [ServiceCall("Schaltet das Tracing der KonfigDB ein")]
    internal class ServiceCallTracingOnOff : ServiceCallBase, IServiceCall
    {
        /// <summary>
        /// Wird von der Markierung von Unit-Tests verwendet
        /// </summary>
        [ServiceCallOutParam("True: ServiceCall erfolgreich ausgeführt; False: sonst")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public bool TracingOnOffSetSuccessfully
        {
            get
            {
                // Reads only HandlerRespondedCounter; TracingActive itself does not affect this
                // result.
                return IsEasyTracingSuccessfullySet();
            }
        }

        /// <summary>
        /// True: Tracing einschalten; False: Tracing ausschalten
        /// </summary>
        [ServiceCallInParam("True: Schaltet das Tracing ein; False: Schaltet das Tracing aus")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public bool TracingActive { get; set; }

        /// <summary>
        /// Success means exactly one handler responded. Zero, or more than one, both count as
        /// failure.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private bool IsEasyTracingSuccessfullySet()
        {
            // Dieser Test wird verwendet, um im Unit-Test zu pruefen, ob der ServiceCall erfolgreich ausgfuehrt wurde.
            // Wird HandlerRespondedCounter auf >0 (hier: ==1) gesetzt, so ok, ansonsten nicht
            return (HandlerRespondedCounter == 1);
        }
    }
}
