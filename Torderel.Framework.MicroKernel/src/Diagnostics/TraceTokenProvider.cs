using System;
using System.Globalization;
using System.Text;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Diese Klasse liefert alle vorhandenen Tokens, über die auf die jeweiligen Felder
	/// eines Traceeintrags zugegriffen werden kann.
	/// </summary>
	internal sealed class TraceTokenProvider : TokenProviderBase<ITraceEntry>
	{
		private readonly ITokenReplacer tokenReplacer;

		#region ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="TraceTokenProvider"/> class.
		/// </summary>
		[InjectionConstructor]
		public TraceTokenProvider([ServiceDependency] ITokenReplacer tokenReplacer)
			: base(typeof(TraceTokenProvider).FullName)
		{
			// Only ResolveMessage and ResolveAdditionalMessage use the replacer; all other
			// resolvers are static.
			this.tokenReplacer = tokenReplacer;

			// register all tokens now
			AddToken("diagnostics.activity", ResolveActivityId);
			AddToken("diagnostics.category", ResolveCategoriesCollection);
			AddToken("diagnostics.timestamp", ResolveTimestamp);
			AddToken("diagnostics.timeElapsed", ResolveTimeElapsed);
			AddToken("diagnostics.message", ResolveMessage);
			AddToken("diagnostics.additionalMessage", ResolveAdditionalMessage);
			AddToken("diagnostics.eventId", ResolveEventId);
			AddToken("diagnostics.eventType", ResolveEventType);
			AddToken("diagnostics.level", ResolveLevel);
			AddToken("diagnostics.customLevel", ResolveCustomLevel);
			AddToken("diagnostics.class", ResolveClass);
			AddToken("diagnostics.methodName", ResolveMethodName);
			AddToken("diagnostics.method", ResolveMethodSignature);
			AddToken("diagnostics.parameters", ResolveParameters);
			AddToken("diagnostics.callstack", ResolveCallStack);
			AddToken("diagnostics.culture", ResolveCulture);
			AddToken("diagnostics.threadName", ResolveThreadName);
			AddToken("diagnostics.threadId", ResolveThreadId);
			AddToken("diagnostics.operatingSystem", ResolveOs);
			AddToken("diagnostics.solveriaVersion", ResolveSolveriaVersion);
			AddToken("diagnostics.machine", ResolveMachine);
			AddToken("diagnostics.appDomain", ResolveAppDomain);
			AddToken("diagnostics.processId", ResolveProcessId);
			AddToken("diagnostics.processName", ResolveProcessName);
			AddToken("diagnostics.dotNetVersion", ResolveDotNetVersion);

			// Token als Funktionen (z.B.) ${diagnostics.keyvalue:Benutzer}
			AddTokenFunction("diagnostics.timestampFormat", ResolveTimestampFormat);
			// Function tokens take the text after the colon as their parameter, e.g. "Benutzer" in
			// ${diagnostics.keyvalue:Benutzer}.
			AddTokenFunction("diagnostics.keyvalue", ResolveKeyValue);
			AddTokenFunction("diagnostics.dictionary", ResolveDictionary);
		}

		#endregion

		#region Core

		private static string ResolveOs(string token, string parameter, object context)
		{
			// Every resolver returns an empty string when the context is not an ITraceEntry. A
			// field that is null on a valid entry is passed through as null.
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.OperatingSystem.VersionString;
			}
			return string.Empty;
		}

		private static string ResolveMachine(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.MachineName;
			}
			return string.Empty;
		}

		private static string ResolveProcessId(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.ProcessId;
			}
			return string.Empty;
		}

		private static string ResolveProcessName(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.ProcessName;
			}
			return string.Empty;
		}

		private static string ResolveAppDomain(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.AppDomainName;
			}
			return string.Empty;
		}

		private static string ResolveDotNetVersion(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.DotNetVersionString;
			}
			return string.Empty;
		}

		private static string ResolveSolveriaVersion(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.SolveriaVersion;
			}
			return string.Empty;
		}

		private static string ResolveTimestamp(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				// This depends on the current culture, so the same entry can render differently on
				// different threads or machines.
				return entry.Timestamp.ToString(CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private static string ResolveTimestampFormat(string token, string parameter, object tokenProviderContext)
		{
			var entry = tokenProviderContext as ITraceEntry;
			if (entry != null)
			{
				// The function parameter is used as the format string, e.g.
				// ${diagnostics.timestampFormat:yyyy-MM-dd}, formatted with the current culture.
				return entry.Timestamp.ToString(parameter, CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private static string ResolveTimeElapsed(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.TimeElapsed.ToString();
			}
			return string.Empty;
		}

		private string ResolveMessage(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry == null)
			{
				return string.Empty;
			}

			if (entry.MessageString == null)
			{
				string exceptionString;

				var exception = entry.Message as Exception;

				if (exception != null)
				{
					// An exception message is expanded through FrameworkExceptionDetails only. No
					// token replacement or parameter formatting is applied to it.
					exceptionString = FrameworkExceptionDetails.GetAllDetails(new ExceptionTraceAndSendInformation { Exception = exception });
				}
				else
				{
					var formattable = entry.Message as IFormattable;

					// An IFormattable message gets the "SOLVERIATrace" format with a null provider. Any
					// other object falls back to ToString(). A null Message would throw here.
					exceptionString = formattable != null ? formattable.ToString("SOLVERIATrace", null) : entry.Message.ToString();

					// MessageString is set before token replacement so that a nested
					// ${diagnostics.message} inside the text hits the cache check above and
					// returns this raw text. Without it, resolving the message could recurse on
					// itself.
					entry.MessageString = exceptionString;

					tokenReplacer.TryReplaceTokens(exceptionString, entry, out exceptionString);

					// Ersetzen aller Aufrufe auf den TraceProvider mit den beim Tracing mitgegebenen Parametern in der Message
					var parameters = entry.GetParameters();
					if (parameters != null && parameters.Length > 0)
					{
						// Runs after token replacement, so braces that tokens insert are also read
						// as format items. Unbalanced braces make string.Format throw a
						// FormatException. With no parameters the text is kept as is, braces
						// included.
						exceptionString = string.Format(CultureInfo.CurrentCulture, exceptionString, parameters);
					}
				}

				// Caches the final text on the entry, so later lookups of this token skip
				// formatting and string.Format. Parameters are applied only once, on this first
				// resolve.
				entry.MessageString = exceptionString;
			}

			return entry.MessageString;
		}

		private string ResolveAdditionalMessage(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry == null)
			{
				return string.Empty;
			}

			// A null AdditionalMessage leaves the cache null, so the check runs again on every
			// call and the result is an empty string.
			if (entry.AdditionalMessageString == null && entry.AdditionalMessage != null)
			{
				var formattable = entry.AdditionalMessage as IFormattable;

				string exceptionString = formattable != null ? formattable.ToString("SOLVERIATrace", null) : entry.AdditionalMessage.ToString();

				// Same guard as in ResolveMessage: the raw text is cached first so a
				// self-referencing token inside it returns the raw text instead of recursing.
				entry.AdditionalMessageString = exceptionString;

				tokenReplacer.TryReplaceTokens(exceptionString, entry, out exceptionString);

				entry.AdditionalMessageString = exceptionString;
			}

			return entry.AdditionalMessageString ?? string.Empty;
		}

		private static string ResolveEventId(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.EventId.ToString(CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private static string ResolveEventType(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.EventType.ToString();
			}
			return string.Empty;
		}

		private static string ResolveLevel(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.TraceLevel.ToString();
			}
			return string.Empty;
		}

		private static string ResolveCustomLevel(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.CustomLevel.ToString(CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private static string ResolveActivityId(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				// "D" gives the hyphenated 36-character form, e.g.
				// 00000000-0000-0000-0000-000000000000.
				return entry.ActivityId.ToString("D", CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private static string ResolveClass(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.ClassName;
			}
			return string.Empty;
		}

		private static string ResolveMethodName(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.MethodName;
			}
			return string.Empty;
		}

		private static string ResolveMethodSignature(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.MethodSignature;
			}
			return string.Empty;
		}

		private static string ResolveCallStack(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.CallStackAsString;
			}
			return string.Empty;
		}

		private static string ResolveCulture(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.Culture;
			}
			return string.Empty;
		}

		private static string ResolveThreadId(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.ThreadId;
			}
			return string.Empty;
		}

		private static string ResolveThreadName(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry != null)
			{
				return entry.ThreadName;
			}
			return string.Empty;
		}

		private static string ResolveCategoriesCollection(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry == null)
			{
				return string.Empty;
			}

			var sb = new StringBuilder();
			var n = 0;
			foreach (var categoryRef in entry.CategoryRefs)
			{
				sb.Append(categoryRef);
				// The separator is written only between items. For example, 3 categories give "a,
				// b, c" with 2 separators. The loop relies on Count matching the number of
				// enumerated items.
				if (++n < entry.CategoryRefs.Count)
				{
					sb.Append(", ");
				}
			}
			return sb.ToString();
		}

		private static string ResolveParameters(string token, string parameter, object context)
		{
			var entry = context as ITraceEntry;
			if (entry == null)
			{
				return string.Empty;
			}

			var sb = new StringBuilder();
			var n = 0;
			var parameters = entry.GetParameters();
			// Null and empty parameter arrays both resolve to an empty string.
			if (parameters == null || parameters.Length == 0)
			{
				return string.Empty;
			}
			foreach (var param in parameters)
			{
				// Each non-null parameter is quoted with invariant culture, e.g. 5 becomes
				// "\"5\"". A null parameter becomes the resource placeholder and is not quoted.
				sb.Append(param != null ? string.Format(CultureInfo.InvariantCulture, "\"{0}\"", param) : Resources.TraceNullValue);
				if (++n < parameters.Length)
				{
					sb.Append(", ");
				}
			}
			return sb.ToString();
		}

		private static string ResolveKeyValue([NotNull] string token, [NotNull] string parameter, [NotNull] object resolveContext)
		{
			var traceEntry = resolveContext as ITraceEntry;
			// A context that is not an ITraceEntry, or one without AdditionalInfos, yields an
			// empty string rather than an error.
			if (traceEntry?.AdditionalInfos == null)
			{
				return string.Empty;
			}

			return TokenProviderBase.KeyValueTokenHelper(parameter, traceEntry.AdditionalInfos);
		}

		private static string ResolveDictionary([NotNull] string token, [NotNull] string parameter, [NotNull] object resolveContext)
		{
			var traceEntry = resolveContext as ITraceEntry;
			if (traceEntry?.AdditionalInfos == null)
			{
				return string.Empty;
			}

			return TokenProviderBase.DictionaryTokenHelper(parameter, traceEntry.AdditionalInfos);
		}
		#endregion
	}
}
