using System;
using System.Runtime.InteropServices;
using System.Threading;
using Torderel.Framework.Diagnostics.Exceptions;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Additional information kept in an exception's <see cref="Exception.Data"/>.
	/// </summary>
	public static class ExceptionExtensions
	{
		/// <summary>
		/// How the exception is to be shown: the style set on it, else
		/// <see cref="ExceptionDisplayStyle.NewStartRecommendation"/> when the exception leaves the
		/// process in a state that needs a restart, else the style of its kind.
		/// </summary>
		public static ExceptionDisplayStyle GetExceptionDisplayStyle([NotNull] this Exception exception)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			object stored = exception.Data[ExceptionDataKeys.ExceptionDisplayStyle];
			if (stored is ExceptionDisplayStyle)
				return (ExceptionDisplayStyle)stored;

			ExceptionDisplayStyle style;
			if (NewStartRecommendationHelper.IsNewStartRecommendationScenario(exception))
				style = ExceptionDisplayStyle.NewStartRecommendation;
			else if (exception is IFrameworkException)
				style = ExceptionDisplayStyle.ExceptionMessage;
			else
				style = ExceptionDisplayStyle.Unexpected;

			exception.AddData(ExceptionDataKeys.ExceptionDisplayStyle, style);
			return style;
		}

		/// <summary>
		/// Sets how the exception is to be shown.
		/// </summary>
		public static void SetExceptionDisplayStyle([NotNull] this Exception exception, ExceptionDisplayStyle style)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			exception.AddData(ExceptionDataKeys.ExceptionDisplayStyle, style);
		}

		/// <summary>
		/// Gives <paramref name="exception"/> the restart recommendation of <paramref name="source"/>,
		/// when <paramref name="source"/> has it.
		/// </summary>
		public static void CopyNewStartRecommendationExceptionDisplayStyle([NotNull] this Exception exception, [CanBeNull] Exception source)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			if (source != null && source.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
				exception.SetExceptionDisplayStyle(ExceptionDisplayStyle.NewStartRecommendation);
		}

		/// <summary>
		/// Whether the exception may be caught and handled: not for the exceptions that corrupt the
		/// process and not for those that recommend a restart.
		/// </summary>
		public static bool IsCatchingAllowed([NotNull] this Exception exception)
		{
			if (exception is OutOfMemoryException || exception is AccessViolationException || exception is SEHException
				|| exception is StackOverflowException || exception is ThreadAbortException)
				return false;
			return exception.GetExceptionDisplayStyle() != ExceptionDisplayStyle.NewStartRecommendation;
		}

		/// <summary>
		/// Adds (or replaces) an entry of the exception's data. Values that the data dictionary
		/// does not take are stored as text.
		/// </summary>
		public static void AddData([NotNull] this Exception exception, [NotNull] string key, [CanBeNull] object value)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			Guard.ArgumentNotNull(key, nameof(key));
			try
			{
				exception.Data[key] = value;
			}
			catch (ArgumentException)
			{
				exception.Data[key] = value?.ToString();
			}
		}

		/// <summary>
		/// The id of this exception instance (made on the first call and kept in its data).
		/// </summary>
		[NotNull]
		public static string GetInstanceId([NotNull] this Exception exception)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			var id = exception.Data[ExceptionDataKeys.InstanceId] as string;
			if (id == null)
			{
				id = Guid.NewGuid().ToString("N");
				exception.AddData(ExceptionDataKeys.InstanceId, id);
			}
			return id;
		}

		/// <summary>
		/// Puts the GDI and user handles of the running processes into the exception's data.
		/// </summary>
		public static void FillHandlesDetailsForActiveProcessesIntoExceptionData([NotNull] this Exception exception)
		{
			Guard.ArgumentNotNull(exception, nameof(exception));
			if (exception.Data.Contains(ExceptionDataKeys.HandlesUsedByActiveProcesses))
				return;
			string details;
			try
			{
				details = HandlesDetailHelper.CollectGdiAndUserHandlesDetails();
			}
			catch (Exception ex) when (!(ex is OutOfMemoryException))
			{
				details = "Handles could not be read: " + ex.Message;
			}
			exception.AddData(ExceptionDataKeys.HandlesUsedByActiveProcesses, details);
		}
	}

	/// <summary>
	/// The justifications of the code analysis suppressions.
	/// </summary>
	internal static class Justifications
	{
		internal const string AllDiagnostics = "Microsoft.Design";
		internal const string UnusedParameterDoesntMatterBecauseItsObsolete = "The parameter is unused because the member is obsolete.";
		internal const string CatchIsIntentionalAndExceptionsTransferredAsString = "The catch is intentional; the exception is passed on as text.";
		internal const string EveryExceptionShouldBeObserved = "Every exception must be observed here.";
		internal const string SecurityFindings = "Reviewed security finding.";
		internal const string UnobservedExceptionIsIntentional = "The exception is intentionally not observed.";
	}

	/// <summary>
	/// The ids of the framework's messages.
	/// </summary>
	public static class MessageIds
	{
		/// <summary>A type could not be loaded.</summary>
		public const string SOLVERIA00001 = "SOLVERIA00001";

		/// <summary>A plug-in could not be loaded (shown to the user).</summary>
		public const string SOLVERIA00002 = "SOLVERIA00002";

		/// <summary>The application configuration could not be read.</summary>
		public const string SOLVERIA00011 = "SOLVERIA00011";

		/// <summary>A plug-in could not be loaded.</summary>
		public const string SOLVERIA00012 = "SOLVERIA00012";
	}

	/// <summary>
	/// Replaces technical exceptions by ones that tell the user what happened: a wrapper is
	/// registered per exception type.
	/// </summary>
	public static class ExceptionBeautifier
	{
		private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, IExceptionWrapper> Wrappers = new System.Collections.Concurrent.ConcurrentDictionary<Type, IExceptionWrapper>();

		/// <summary>
		/// Registers the wrapper for the exception type, unless one is registered already.
		/// </summary>
		public static bool TryAdd([NotNull] Type exceptionType, [NotNull] IExceptionWrapper wrapper)
		{
			Guard.ArgumentNotNull(exceptionType, nameof(exceptionType));
			Guard.ArgumentNotNull(wrapper, nameof(wrapper));
			return Wrappers.TryAdd(exceptionType, wrapper);
		}

		public static bool TryRemove([NotNull] Type exceptionType)
		{
			IExceptionWrapper removed;
			return Wrappers.TryRemove(exceptionType, out removed);
		}

		/// <summary>
		/// Wraps <paramref name="highestException"/> by the wrapper registered for its type (or the
		/// nearest base type); <see langword="null"/> when there is none or it declines.
		/// </summary>
		[CanBeNull]
		public static IFrameworkException WrapException([CanBeNull] Exception highestException, [CanBeNull] Exception originalToUseforInnerException)
		{
			if (highestException == null)
				return null;

			for (Type type = highestException.GetType(); type != null && type != typeof(object); type = type.BaseType)
			{
				IExceptionWrapper wrapper;
				if (Wrappers.TryGetValue(type, out wrapper))
				{
					IFrameworkException wrapped = wrapper.WrapException(highestException, originalToUseforInnerException);
					if (wrapped != null)
						return wrapped;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Thrown when the framework finds a fault of its own implementation.
	/// </summary>
	[Serializable]
	public class ImplementationErrorException : InvalidOperationException
	{
		public ImplementationErrorException()
		{
		}

		public ImplementationErrorException([NotNull] string message)
			: base(message)
		{
		}

		public ImplementationErrorException([NotNull] string message, [NotNull] Exception innerException)
			: base(message, innerException)
		{
		}

		protected ImplementationErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
