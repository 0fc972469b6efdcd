using System.Diagnostics;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// Static helper only; the private constructor prevents instances.
    /// </summary>
    internal class ConfigEventLog
    {
        private ConfigEventLog() { }

        public enum EventContext
        {
            ConfigDBClient = 0,
            ConfigDBService = 1
        }

        public enum EventType
        {
            Information = 0,
            Warning = 1,
            Error = 2
        }

        /// <summary>
        /// Writes without extra header text and with event id 0.
        /// </summary>
        public static void WriteToWindowsEventLog(EventContext context, EventType type, string details)
        {
            WriteToWindowsEventLog(context, null, type, 0, details);
        }

        public static void WriteToWindowsEventLog(EventContext context, string additionalHeaderInformation, EventType type, int eventId, string details)
        {
            try
            {
                // Any context other than ConfigDBClient is labelled "(Server)", so the source name
                // always ends in one of two suffixes plus optional header text.
                string contextAsString = context == EventContext.ConfigDBClient ? "(Client)" : "(Server)";
                if (!string.IsNullOrEmpty(additionalHeaderInformation))
                {
                    contextAsString += ": " + additionalHeaderInformation;
                }
                EventLogEntryType eventLogEntryType;
                switch (type)
                {
                    case EventType.Warning:
                        eventLogEntryType = EventLogEntryType.Warning;
                        break;

                    case EventType.Error:
                        eventLogEntryType = EventLogEntryType.Error;
                        break;

                    // Information and any unknown EventType value both map to Information.
                    default:
                        eventLogEntryType = EventLogEntryType.Information;
                        break;
                }
                using (EventLog log = new EventLog("Application"))
                {
                    // The source name includes the header text, so each distinct header produces
                    // its own event source; a source that does not exist yet needs rights to
                    // register, and that failure is swallowed below.
                    log.Source = ("TORDEREL Konfigurationsdatenbasis " + contextAsString);
                    log.WriteEntry(details, eventLogEntryType, eventId, 1);
                }
            }
            catch
            {
            }
        }
    }
}
