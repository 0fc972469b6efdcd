using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Properties;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Provides a common entry that will typically map to other sinks.
	/// </summary>
	[Serializable]
	public sealed class TraceEntry : ITraceEntry, ICloneable
	{
		/// <summary>
		/// The start time of this process.
		/// </summary>
		private static readonly DateTime StartTime = CurrentProcessInfo.StartTime;

		/// <summary>
		/// Only the TraceLevel setter derives EventType, and this default value does not go through
		/// it. The parameterless constructor therefore leaves EventType at its default value.
		/// </summary>
		private Level traceLevel = Level.Information;

		/// <summary>
		/// The diagnostics namespace.
		/// </summary>
		[NotNull]
		private static readonly string DiagnosticsNamespace = typeof(TraceEntry).Namespace;

		/// <summary>
		/// The regular expression namespace.
		/// </summary>
		[NotNull]
		private static readonly string RegularExpressionNamespace = typeof(Regex).Namespace; 

		/// <summary>
		/// The token replacer type.
		/// </summary>
		[NotNull]
		private static readonly string TokenReplacerFullName = typeof(TokenReplacer).FullName;

		/// <summary>
		/// This text is shown when the message is null, when it renders to whitespace, or when
		/// SafeStringFormat gets a null message.
		/// </summary>
		[NotNull]
		private const string NoMessageText = "<no message>";

		[CanBeNull] 
		private IDictionary<string, object> additionalInfos;

		[CanBeNull]
		private object additionalMessage;

		[CanBeNull] 
		private StackTrace callStack;

		[CanBeNull]
		private string callStackAsString;

		[CanBeNull] 
		private string className;

		[CanBeNull]
		private string culture;

		[CanBeNull]
		private string solveriaVersion;

		[CanBeNull]
		private Version dotNetVersion;

		[CanBeNull]
		private string dotNetVersionString;

		[CanBeNull]
		private object message;

		[CanBeNull]
		private string methodName;

		[CanBeNull]
		private string methodSignature;

		[CanBeNull] 
		private OperatingSystem operatingSystem;

		[CanBeNull]
		private object[] parameters;

		private DateTime timeStamp;

		/// <summary>
		/// The category references.
		/// </summary>
		public ICollection<string> CategoryRefs { get; set; } = new List<string>(0);

		/// <summary>
		/// The machine name.
		/// </summary>
		public string MachineName { get; set; } = "";

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry()
		{
			CollectIntrinsicProperties();
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="format">A standard format string.</param>
		/// <param name="arguments">An <see cref="Array"/> of arguments that provide values for items in the format string.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		[StringFormatMethod("format")]
		public TraceEntry(Level level, [CanBeNull]string traceCategory, [CanBeNull]string format, [CanBeNull]params object[] arguments)
			: this(level, traceCategory)
		{
			// The format is stored on the field, bypassing the Message setter, so applying the
			// arguments is deferred to ToString.
			this.message = format;
			this.parameters = arguments;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="exception">The exception.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level, [CanBeNull]string traceCategory, [CanBeNull]Exception exception) : 
			this(level, traceCategory)
		{
			// A null exception is replaced by the type name System.Exception. Going through the
			// Message property renders a real exception once into MessageString.
			object localMessage = exception;
			if (exception == null)
			{
				localMessage = typeof(Exception).ToString();
			}
			Message = localMessage;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="additionalInfos">A dictionary of additional infos</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		/// <seealso cref="Torderel.Framework.Diagnostics.TraceEntry" />
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						[CanBeNull]Exception exception,
						[CanBeNull]IDictionary<string, object> additionalInfos) :
							this(level, traceCategory, exception)
		{
			this.additionalInfos = additionalInfos;
		}	

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="message">The message.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
		                [CanBeNull]Exception exception,
		                [CanBeNull]object message) :
							this(level, traceCategory, exception)
		{
			this.AdditionalMessage = message;
		}	

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="format">A standard format string.</param>
		/// <param name="arguments">An <see cref="Array"/> of arguments that provide values for items in the format string.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		[StringFormatMethod("format")]
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						[CanBeNull]Exception exception,
						[CanBeNull]string format,
						[CanBeNull]params object[] arguments) :
							this(level, traceCategory, exception)
		{
			// This is formatted now, with the invariant culture. A mismatched format yields an
			// error note instead of throwing.
			AdditionalMessage = SafeStringFormat(format, arguments);
		}
		
		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="message">The message, i. e. an exception.</param>
		/// <param name="additionalInfos">A dictionary of additional infos</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						[CanBeNull]object message,
						[CanBeNull]IDictionary<string, object> additionalInfos) :
							this(level, traceCategory)
		{
			// This is set on the field, not through Message, so an exception here is not cached in
			// MessageString and ToString renders it on every call.
			this.message = message;
			this.additionalInfos = additionalInfos;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="message">The message, i. e. an exception.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						[CanBeNull]object message) :
							this(level, traceCategory)
		{
			// This is set on the field, so an exception is not cached and is rendered on each
			// ToString.
			this.message = message;
		}		

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level, [CanBeNull]string traceCategory)
		{
			// Going through the property makes EventType follow the level, except for Level.None,
			// which keeps the current EventType.
			TraceLevel = level;

			// A null or empty category adds no category reference.
			if (!string.IsNullOrEmpty(traceCategory))
			{
				CategoryRefs.Add(traceCategory);
			}

			// Every constructor chains to this one or to the parameterless one, so intrinsic
			// properties are collected exactly once per entry.
			CollectIntrinsicProperties();
		}
		
		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="format">A standard format string.</param>
		/// <param name="arguments">An <see cref="Array"/> of arguments that provide values for items in the format string.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		[StringFormatMethod("format")]
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]string format,
						[CanBeNull]params object[] arguments) :
							this(level, traceCategory, format, arguments)
		{
			CustomLevel = customLevel;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="exception">The exception.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]Exception exception) :
							this(level, traceCategory, exception)
		{
			CustomLevel = customLevel;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="additionalInfos">A dictionary of additional infos</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]Exception exception,
						[CanBeNull]IDictionary<string, object> additionalInfos) :
							this(level, traceCategory, exception, additionalInfos)
		{
			CustomLevel = customLevel;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="message">The message.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]Exception exception,
						[CanBeNull]object message) :
							this(level, traceCategory, exception, message)
		{
			CustomLevel = customLevel;
		}
		
		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="exception">The exception.</param>
		/// <param name="format">A standard format string.</param>
		/// <param name="arguments">An <see cref="Array"/> of arguments that provide values for items in the format string.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		[StringFormatMethod("format")]
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]Exception exception,
						[CanBeNull]string format,
						[CanBeNull]params object[] arguments) :
							this(level, traceCategory, exception, format, arguments)
		{
			CustomLevel = customLevel;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="message">The message.</param>
		/// <param name="additionalInfos">A dictionary of additional infos</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]object message,
						[CanBeNull]IDictionary<string, object> additionalInfos) :
							this(level, traceCategory, message, additionalInfos)
		{
			CustomLevel = customLevel;
		}

		/// <summary>
		/// Initializes the log entry and collects intrinsic properties.
		/// </summary>
		/// <param name="level">The <see cref="Torderel.Framework.Diagnostics.Level"/>.</param>
		/// <param name="traceCategory">The trace category.</param>
		/// <param name="customLevel">A custom filter level.</param>
		/// <param name="message">The message.</param>
		/// <exception cref="Security.SecurityException">
		/// The immediate caller does not have infrastructure permission.
		/// </exception>
		public TraceEntry(Level level,
						[CanBeNull]string traceCategory,
						int customLevel,
						[CanBeNull]object message) :
							this(level, traceCategory, message)
		{
			CustomLevel = customLevel;
		}		

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// A cached string always wins, whether the Message setter stored it for an exception
			// or it was assigned from outside.
			if (MessageString != null) return MessageString;

			var exception = message as Exception;

			if (exception != null)
			{
				// An exception stored directly on the field is rendered here on every call, and
				// nothing is cached.
				return FrameworkExceptionDetails.GetAllDetails(new ExceptionTraceAndSendInformation()
				                                               	{
				                                               		Exception = exception
				                                               	});
			}

			// Without parameters the message is used as is, so braces in it are not treated as
			// format items.
			if (parameters == null || parameters.Length == 0)
			{
				if (message == null)
				{
					return NoMessageText;
				}

				var result = message.ToString();

				if (string.IsNullOrWhiteSpace(result))
				{
					return NoMessageText;
				}
				else
				{
					return result;
				}
			}

			// With parameters, the message is a format string applied with the invariant culture.
			return SafeStringFormat(message, parameters);
		}

		/// <summary>
		/// A custom .NET object like a string.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public object Message
		{
			get { return message; }
			set
			{
				message = value;

				// An exception is rendered once here and cached. If rendering throws, the
				// exception's own ToString is cached instead, so assigning an exception never
				// throws from rendering.
				var exception = message as Exception;
				if (exception != null)
				{
					try
					{
						MessageString = FrameworkExceptionDetails.GetAllDetails(new ExceptionTraceAndSendInformation()
																		   {
																			   Exception = exception
																		   });
					}
					catch (Exception)
					{
						MessageString = exception.ToString();
					}
				}
				else
				{
					// Any other value clears the cache, so ToString rebuilds the text from the
					// message and parameters.
					MessageString = null;
				}
			}
		}

		/// <summary>
		/// Gets or sets the message cached as string.
		/// </summary>
		public string MessageString { get; set; }

		/// <summary>
		/// Gets the message parameters.
		/// </summary>
		public object[] GetParameters()
		{
			return parameters;
		}

		/// <summary>
		/// Sets the message parameters.
		/// </summary>
		/// <param name="messageParameters">The message parameters.</param>
		public void SetParameters([CanBeNull]params object[] messageParameters)
		{
			parameters = messageParameters;
			// The cache is cleared so that a cached string cannot hide the new parameters.
			MessageString = null;
		}
		
		/// <summary>
		/// Gets or sets an additional message.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public object AdditionalMessage
		{
			get { return additionalMessage; }
			set
			{
				additionalMessage = value;
				// This drops the cached text of the previous value.
				AdditionalMessageString = null;
			}
		}

		/// <summary>
		/// Gets or sets the additional message cached as string.
		/// </summary>
		public string AdditionalMessageString { get; set; }

		/// <summary>
		/// Gets the callstack.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StackTrace Callstack
		{
			get
			{
				// The stack is captured lazily. It belongs to the first reader of Callstack,
				// ClassName, MethodName or MethodSignature, not to the code that created the
				// entry.
				if (callStack == null)
				{
					CollectDebugInfos();
					Guard.MemberNotNull(callStack, "callStack");
				}
				return callStack;
			}
			set
			{
				callStack = value;
				// Only the cached text is cleared. Class and method names already collected are
				// kept.
				callStackAsString = null;
			}
		}

		/// <summary>
		/// Gets the callstack as string.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string CallStackAsString
		{
			get { return callStackAsString ?? (callStackAsString = Callstack.ToString()); }
		}

		/// <summary>
		/// Gets or sets the name of the class, using namespace-qualified syntax.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string ClassName
		{
			get
			{
				// Null means not yet collected. If no frame qualifies, the name stays null and
				// every read scans the stack again.
				if (className == null)
				{
					CollectDebugInfos();
				}
				return className;
			}
			set { className = value; }
		}

		/// <summary>
		/// The name of the called method.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string MethodName
		{
			get
			{
				if(methodName == null)
				{
					CollectDebugInfos();
				}
				return methodName;
			}
			set { methodName = value; }
		}

		/// <summary>
		/// A string representation of the signature of the called method.
		/// The signature includes namespace-qualified method, property and parameter names. 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string MethodSignature
		{
			get
			{
				if (methodSignature == null)
				{
					CollectDebugInfos();
				}
				return methodSignature;
			}
			set { methodSignature = value; }
		}

		/// <summary>
		/// Gets or sets the event id.
		/// </summary>
		/// <value>The event id.</value>
		public int EventId { get; set; }

		/// <summary>
		/// The <see cref="Level"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Level TraceLevel
		{
			get { return traceLevel; }
			set
			{
				traceLevel = value;
				// Level.None leaves EventType as it is, which lets a caller set an activity event
				// type directly.
				if (traceLevel != Level.None)
				{
					EventType = ToTraceEventType(traceLevel);
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="System.Diagnostics.TraceEventType"></see> based on the EventType property.
		/// </summary>
		public System.Diagnostics.TraceEventType SystemTraceEventType
		{
			get
			{
				// MethodStart and MethodStop have no System.Diagnostics counterpart. Every other
				// value is cast by number, so it must equal the matching System enum value to mean
				// the same thing.
				if (EventType == TraceEventType.MethodStart || EventType == TraceEventType.MethodStop)
				{
					return System.Diagnostics.TraceEventType.Information;
				}

				return (System.Diagnostics.TraceEventType)EventType;
			}
		}

		/// <summary>
		/// The <see cref="TraceEventType"/>.
		/// </summary>
		public TraceEventType EventType { get; set; }

		/// <summary>
		/// A custom filter level.
		/// </summary>
		public int CustomLevel { get; set; }

		/// <summary>
		/// The <see cref="DateTime"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime Timestamp
		{
			get { return timeStamp; }
			set
			{
				timeStamp = value;
				// For example, a process started at 10:00:00 with a timestamp of 10:00:05.5 gives
				// a TimeElapsed of 5.5 seconds.
				TimeElapsed = timeStamp - StartTime;
			}
		}

		/// <summary>
		/// Gets or sets the name of the application domain.
		/// </summary>
		public string AppDomainName { get; set; }

		/// <summary>
		/// Gets or sets the process ID.
		/// </summary>
		public string ProcessId { get; set; }

		/// <summary>
		/// Gets or sets the name of the process.
		/// </summary>
		public string ProcessName { get; set; }

		/// <summary>
		/// Gets or sets the name of the thread
		/// </summary>
		public string ThreadName { get; set; }

		/// <summary>
		/// Gets or sets the id of the thread.
		/// </summary>
		public string ThreadId { get; set; }

		/// <summary>
		/// Gets or sets the operating system.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		public OperatingSystem OperatingSystem
		{
			get
			{
				// This is read from the environment on first access, not when the entry is
				// created.
				return operatingSystem ?? (operatingSystem = Environment.OSVersion);
			}
			set { operatingSystem = value; }
		}

		/// <summary>
		/// Gets or sets the culture used at trace capture/runtime.
		/// </summary>
		/// <value>The culture.</value>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		public string Culture
		{
			// This is the installed UI culture in English, for example "English (United States)",
			// read on first access.
			get { return culture ?? (culture = CultureInfo.InstalledUICulture.EnglishName); }
			set { culture = value; }
		}

		/// <summary>
		/// Gets the .NET version.
		/// </summary>
		[Obsolete("Use 'DotNetVersionString' instead.")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		public Version DotNetVersion
		{
			get { return dotNetVersion ?? (dotNetVersion = Environment.Version); }
			set
			{
				dotNetVersion = value;
				dotNetVersionString = null;
			}
		}

		/// <summary>
		/// Gets the .NET version.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		public string DotNetVersionString
		{
			get { return dotNetVersionString ?? (dotNetVersionString = EnvironmentTokens.DotNetVersionString); }
		}

		/// <summary>
		/// Gets the SOLVERIA version.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[NotNull]
		public string SolveriaVersion
		{
			get { return solveriaVersion ?? (solveriaVersion = EnvironmentTokens.SolveriaVersionString); }
		}

		/// <summary>
		/// Gets or sets a dictionary of additional infos.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public IDictionary<string, object> AdditionalInfos
		{
			// The dictionary is created on first read. Clone checks the field instead, so it never
			// creates an empty dictionary on the source.
			get { return additionalInfos ?? (additionalInfos = new Dictionary<string, object>()); }
			set { additionalInfos = value; }
		}

		/// <summary>
		/// Gets a GUID that may be used to link related entries together. 
		/// </summary>
		public Guid ActivityId { get; set; }

		/// <summary>
		/// Gets or sets the elapsed <see cref="TimeSpan"/>.
		/// </summary>
		public TimeSpan TimeElapsed { get; private set; }

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The parameterless constructor collects fresh intrinsic properties, which the
			// initializer then overwrites with the source's values. Message goes through its
			// setter, so an exception is rendered again for the clone. Reading ClassName,
			// MethodName and MethodSignature captures the source's call stack if that has not
			// happened yet. The two version values are set on fields because their properties have
			// no setters.
			var clone = new TraceEntry
				{
					Message = Message,
					parameters = GetParameters(),
					EventId = EventId,
					TraceLevel = TraceLevel,
					EventType = EventType,
					CustomLevel = CustomLevel,
					Timestamp = Timestamp,
					MachineName = MachineName,
					AppDomainName = AppDomainName,
					ProcessId = ProcessId,
					ProcessName = ProcessName,
					ThreadName = ThreadName,
					ActivityId = ActivityId,
					AdditionalMessage = AdditionalMessage,
					ClassName = ClassName,
					Culture = Culture,
					dotNetVersionString = DotNetVersionString,
					solveriaVersion = SolveriaVersion,
					MethodName = MethodName,
					MethodSignature = MethodSignature,
					OperatingSystem = OperatingSystem,
					ThreadId = ThreadId,
					CategoryRefs = new List<string>(CategoryRefs)
				};

			// The clone gets a new dictionary with the same values. Adding keys to the clone
			// leaves the source alone, but the value objects are shared.
			if (additionalInfos != null)
			{
				clone.AdditionalInfos = new Dictionary<string, object>(additionalInfos);
			}

			return clone;
		}

		/// <summary>
		/// Returns the message as first choice or a never fail message as second.
		/// </summary>
		[NotNull]
		[StringFormatMethod("message")]
		private static string SafeStringFormat([CanBeNull] object message, [CanBeNull] object[] arguments)
		{
			// For example, "Loaded {0} items" with [3] gives "Loaded 3 items", while "{0} of {1}"
			// with [3] gives the raw text followed by " - FormatException: " and the exception
			// message. Only FormatException is caught.
			if (message == null)
			{
				return NoMessageText;
			}

			try
			{
				// string.Format rejects a null argument array, so null becomes an empty array. A
				// message without format items then comes back unchanged.
				return string.Format(CultureInfo.InvariantCulture, message.ToString(), arguments ?? new object[0]);
			}
			catch (FormatException formatException)
			{
				return message + " - FormatException: " + formatException.Message;
			}
		}

		/// <summary>
		/// This demands unmanaged code permission from all callers. A caller without it gets a
		/// SecurityException from any constructor.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(
			System.Security.Permissions.SecurityAction.Demand,
			Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		private void CollectIntrinsicProperties()
		{
			Timestamp = DateTime.Now;
			// This picks up the ambient id, which ActivityTrace sets before building its entry.
			ActivityId = Trace.CorrelationManager.ActivityId;

			// Each value is read in its own try, so one failure leaves the others intact. On
			// failure the formatted error text is stored in place of the value.
			try
			{
				MachineName = Environment.MachineName;
			}
			catch (InvalidOperationException ex)
			{
				MachineName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}

			try
			{
				AppDomainName = AppDomain.CurrentDomain.FriendlyName;
			}
			catch (AppDomainUnloadedException ex)
			{
				AppDomainName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}

			try
			{
				ProcessId = CurrentProcessInfo.IdString;
			}
			catch (InvalidOperationException ex)
			{
				ProcessId = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}
			catch (PlatformNotSupportedException ex)
			{
				ProcessId = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}

			try
			{
				ProcessName = CurrentProcessInfo.ProcessName;
			}
			catch (InvalidOperationException ex)
			{
				ProcessName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}
			catch (PlatformNotSupportedException ex)
			{
				ProcessName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}
			catch (NotSupportedException ex)
			{
				ProcessName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				ProcessName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}

			try
			{
				// An unnamed thread yields an empty string, not null.
				ThreadName = System.Threading.Thread.CurrentThread.Name ?? string.Empty;
			}
			catch (InvalidOperationException ex)
			{
				ThreadName = string.Format(CultureInfo.CurrentCulture, Resources.IntrinsicPropertyError, ex.Message);
			}

			ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture);
		}

		private void CollectDebugInfos()
		{
			bool secondChange;
			// This is true only when the stack is captured here, so only that stack gets trimmed
			// below. A stack assigned from outside is kept whole and only read for names.
			if (callStack == null)
			{
				// Passing false skips file and line information.
				callStack = new StackTrace(false);
				secondChange = true;
			}
			else
			{
				secondChange = false;
			}

			for (var i = 0; i < callStack.FrameCount; i++)
			{
				var methodBase = callStack.GetFrame(i).GetMethod();

				var type = methodBase.DeclaringType;
				// Frames from this diagnostics namespace, regular expressions and the token
				// replacer are skipped, as are frames without a declaring type or full name. The
				// recorded caller is therefore the first frame outside the tracing code.
				if (type == null || 
					type.Namespace == DiagnosticsNamespace || 
					type.Namespace == RegularExpressionNamespace ||
					type.FullName == null ||
					type.FullName == TokenReplacerFullName)
				{
					continue;
				}

				if (secondChange)
				{
					// The stack is recaptured from frame i. Both captures are taken in this
					// method, so the frame indices line up and the new stack starts at the caller
					// found.
					callStack = new StackTrace(i, false);
				}

				className = type.FullName;
				methodSignature = methodBase.ToString();
				methodName = methodBase.Name;
				// If no frame qualifies, the loop ends without a match and the names stay null.
				break;
			}
		}

		private static TraceEventType ToTraceEventType(Level level)
		{
			switch (level)
			{
				case Level.Critical: return TraceEventType.Critical;
				case Level.Error: return TraceEventType.Error;
				case Level.Warning: return TraceEventType.Warning;
				case Level.Information: return TraceEventType.Information;
				case Level.Verbose: return TraceEventType.Verbose;
				// Any other level, including None, maps to Information.
				default: return TraceEventType.Information;
			}
		}
	}
}
