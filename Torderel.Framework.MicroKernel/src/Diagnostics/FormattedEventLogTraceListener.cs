using System;
using System.Collections.Generic;
using System.Security;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Ein formatierter TraceListener, der in einem EventLog schreibt.
	/// </summary>
	public class FormattedEventLogTraceListener : FormattedTraceListenerWrapperBase
	{
		/// <summary>
		/// Der "LogName" des EventLogs, der jeweils benutzt werden soll, falls keiner angeben werden sollte.
		/// </summary>
		public const string DefaultLogName = "";

		/// <summary>
		/// Der Platzhaltername für den lokalen Rechner.
		/// </summary>
		[NotNull]
		public const string DefaultMachineName = ".";

		/// <summary>
		/// Liefert den Namen der Event-Quelle, unter der jeder Event eingetragen wird, unabhängig davon, 
		/// wie oft das Protokoll verwendet wird.
		/// </summary>
		[CanBeNull]
		private readonly string sourceName;

		/// <summary>
		/// Liefert das Ereignisprotokoll, in das dieser Listener schreibt.
		/// </summary>
		[CanBeNull]
		private readonly string logName;

		/// <summary>
		/// Liefert den Namen des Computers. Als Wert muss ein gültiger NetBIOS-Name gesetzt sein, 
		/// und die maximale Länge muss 15 Zeichen sein.
		/// </summary>
		[CanBeNull]
		private readonly string machineName;

		/// <summary>
		/// Die rohe .NET EventLog Klasse.
		/// </summary>
		[CanBeNull]
		private readonly System.Diagnostics.EventLog eventLog;

		private System.Diagnostics.TraceEventType maxTraceEventType = System.Diagnostics.TraceEventType.Transfer;

		#region ctor

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="key"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key)
			: base(key, null, null)
		{
		}

		/// <summary>
		/// ctor ITraceFormatter
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="formatter"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, [CanBeNull] ITraceFormatter formatter)
			: base(key, null, formatter)
		{
		}

		/// <summary>
		/// ctor EventLog
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="eventLog"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, System.Diagnostics.EventLog eventLog)
			: base(key, null, null)
		{
			this.eventLog = eventLog;
		}

		/// <summary>
		/// ctor EventLog
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="eventLog"></param>
		/// <param name="formatter"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, System.Diagnostics.EventLog eventLog, [CanBeNull] ITraceFormatter formatter)
			: base(key, null, formatter)
		{
			this.eventLog = eventLog;
		}

		/// <summary>
		/// ctor Source
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="source"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, string source)
			: base(key, null, null)
		{
			sourceName = source;
		}

		/// <summary>
		/// ctor Source / ITraceFormatter
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="source"></param>
		/// <param name="formatter"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, string source, [CanBeNull] ITraceFormatter formatter)
			: base(key, null, formatter)
		{
			sourceName = source;
		}

		/// <summary>
		/// ctor Source / LogName / ITraceFormatter
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="source"></param>
		/// <param name="logName"></param>
		/// <param name="formatter"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, string source, string logName, [CanBeNull] ITraceFormatter formatter)
			: base(key, null, formatter)
		{
			sourceName = source;
			this.logName = logName;
		}

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="source"></param>
		/// <param name="logName"></param>
		/// <param name="machineName"></param>
		/// <param name="formatter"></param>
		public FormattedEventLogTraceListener([CanBeNull] string key, string source, string logName, string machineName, [CanBeNull] ITraceFormatter formatter)
			: base(key, null, formatter)
		{
			sourceName = source;
			this.logName = logName;
			this.machineName = machineName;
		}

		/// <summary>
		/// ctor Factory
		/// </summary>
		/// <param name="key"></param> 
		/// <param name="formatterRef"></param>
		/// <param name="parameters"></param>
		/// <param name="traceManager"></param>
		[InjectionConstructor]
		public FormattedEventLogTraceListener(
			[Dependency(Name = "traceListenerKey")]
			[NotNull]
			string key,

			[Dependency(Name = "traceListenerFormatterRef")]
			string formatterRef,

			[Dependency(Name = "traceListenerParameters")]
			[NotNull]
			IDictionary<string, object> parameters,

			[ServiceDependency(Required = false)]
			ITraceManager traceManager
		) : base(key, null, formatterRef, traceManager)
		{
			// These checks run after the base constructor, so a null key reaches the base first. A
			// missing or non-string "sourceName" parameter fails here.
			Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
			Guard.ArgumentNotNull(parameters, nameof(parameters));
			if (parameters.ContainsKey("sourceName"))
			{
				sourceName = parameters["sourceName"] as string;
			}

			Guard.ArgumentNotNullOrEmptyString(sourceName, nameof(sourceName));

			if (parameters.ContainsKey("maxSupportedLevel"))
			{
				var val = parameters["maxSupportedLevel"] as string;
				if (!string.IsNullOrEmpty(val))
				{
					// The name is parsed as a Level and cast numerically to TraceEventType, so
					// Level values must share TraceEventType's numbers. An unknown name makes
					// Enum.Parse throw, which fails construction.
					maxTraceEventType = (System.Diagnostics.TraceEventType)Enum.Parse(typeof(Level), val, true);
				}
			}
		}

		#endregion

		/// <summary>
		/// Schreibt eine Zeile in den EventLog.
		/// </summary>
		/// <param name="eventCache">Das Caching-Objekt, von dem das Ereignis ausgegeben wurde.</param>
		/// <param name="source">Ein Formatierungsobjekt, das Informationen 
		/// zum Tracequellennamen, dem Typ des Ereignisses und der ID enthält.</param>
		/// <param name="level">Der Typ des Ereignisses.</param>
		/// <param name="id">Die Ereignis-ID.</param>
		/// <param name="data">Die zu ausgebenden Daten.</param>
		public override void TraceData(System.Diagnostics.TraceEventCache eventCache, string source,
			System.Diagnostics.TraceEventType level, int id, object data)
		{
			// TraceEventType values grow from Critical (1) up to Transfer (4096). Anything
			// numerically above the maximum is dropped. The default of Transfer lets every
			// standard type through.
			if (level > maxTraceEventType)
			{
				return;
			}

			if (Slave == null)
			{
				return;
			}

			try
			{
				var entry = data as ITraceEntry;

				if (entry != null)
				{
					if (TraceFormatter != null)
					{
						if (entry.AdditionalInfos != null)
						{
							// die eventID and die eventCategory kann sowohl an den Eintrag gehängt werden
							// als auch überschrieben werden. TraceEntry.Eventid
							Int16 customEventCategory = 0;
							UInt16 customEventId = 0;
							// A key that is present but fails to convert still counts as found
							// when the other key succeeded; the failed value falls back to 0.
							bool foundIdInTraceEntries = false;

							object customEventCategoryObject;
							if (entry.AdditionalInfos.TryGetValue("CustomEventCategory", out customEventCategoryObject))
							{
								try
								{
									if (customEventCategoryObject != null)
									{
										// Unboxing with (int) works only when the stored object is
										// a boxed int. A long or string throws and is caught,
										// leaving category 0. The Int16 cast then truncates in an
										// unchecked context, e.g. 70000 becomes 4464.
										customEventCategory = (Int16)(int)customEventCategoryObject;
										foundIdInTraceEntries = true;
									}
								}
								catch (Exception)
								{
									customEventCategory = 0;
								}
							}

							object customEventIdObject;
							if (entry.AdditionalInfos.TryGetValue("CustomEventId", out customEventIdObject))
							{
								try
								{
									if (customEventIdObject != null)
									{
										// As with the category, only a boxed int is accepted. The
										// UInt16 cast wraps, e.g. -1 becomes 65535.
										customEventId = (UInt16)(int)customEventIdObject;
										foundIdInTraceEntries = true;
									}
								}
								catch (Exception)
								{
									customEventId = 0;
								}
							}

							// When either key was present with a value, the entry is written
							// straight to the EventLog as Information, whatever the trace level
							// is. The cast holds because CreateSlaveListener only returns
							// EventLogTraceListener instances.
							if (foundIdInTraceEntries)
							{
								((System.Diagnostics.EventLogTraceListener)Slave).EventLog.WriteEntry(TraceFormatter.Format(entry),
									System.Diagnostics.EventLogEntryType.Information, customEventId, customEventCategory);
								return;
							}
						}

						// Without custom ids, the formatted text goes through the slave listener,
						// which maps the TraceEventType and id itself.
						Slave.TraceData(eventCache, source, level, id, TraceFormatter.Format(entry));
					}
					else
					{
						Slave.TraceData(eventCache, source, level, id, entry.ToString());
					}
				}
				else
				{
					// Data that is not an ITraceEntry is written as a line, and source, level and
					// id are not passed on.
					Slave.WriteLine(data);
				}
			}
			catch (SecurityException ex)
			{
				// "Application" is only the label recorded in the exception data when no log name
				// was given; the exception is rethrown unchanged.
				ex.AddData("Event Log", logName ?? "Application");
				ex.AddData("Event Log Source", sourceName);
				throw;
			}
		}

		/// <summary>
		/// Liefert oder setzt das höchste TraceLevel für die Trace-Protokollierung.
		/// </summary>
		public Level MaxSupportedLevel
		{
			get
			{
				// Values above Verbose, such as the default Transfer, are reported as Verbose.
				// Setting Verbose therefore filters out Start, Stop, Suspend, Resume and Transfer,
				// which the default let through.
				if (maxTraceEventType <= System.Diagnostics.TraceEventType.Verbose)
				{
					return (Level)maxTraceEventType;
				}

				return Level.Verbose;
			}

			set
			{
				maxTraceEventType = (System.Diagnostics.TraceEventType)value;
			}
		}

		[NotNull]
		protected override System.Diagnostics.TraceListener CreateSlaveListener()
		{
			// An injected EventLog takes precedence over the source, log and machine names.
			if (eventLog != null)
			{
				return new System.Diagnostics.EventLogTraceListener(eventLog);
			}

			if (logName != null)
			{
				System.Diagnostics.EventLog eventLog = null;
				try
				{
					// A null or empty machine name becomes "." (the local machine). If creating
					// the listener fails, the EventLog created here is disposed before rethrowing.
					eventLog = new System.Diagnostics.EventLog(logName, NormalizeMachineName(machineName), sourceName);
					return new System.Diagnostics.EventLogTraceListener(eventLog);
				}
				catch
				{
					eventLog?.Dispose();
					throw;
				}
			}

			// With no log name, only the source name is used to build the listener.
			return new System.Diagnostics.EventLogTraceListener(sourceName);
		}

		[NotNull]
		private static string NormalizeMachineName([CanBeNull] string machineName)
			=> string.IsNullOrEmpty(machineName) ? DefaultMachineName : machineName;
	}
}
