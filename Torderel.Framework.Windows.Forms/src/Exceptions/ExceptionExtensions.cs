using System;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Extension methods on exceptions used by the exception dialogs.
	/// </summary>
	internal static class ExceptionExtensions
	{
		/// <summary>
		/// The exception of the chain (inner and aggregated exceptions) that decides how the error is shown, see
		/// <see cref="FrameworkExceptionDetails.GetHighestPriorityException"/>.
		/// </summary>
		public static Exception GetHighestPriorityException(this Exception exception)
		{
			return FrameworkExceptionDetails.GetHighestPriorityException(exception);
		}
	
		/// <summary>
		/// The error number shown to the user: the id of a framework exception, otherwise one generated from the
		/// exception's type and message (<see cref="Resources.ExceptionDialogGeneratedIdPrefix"/> and eight hex digits),
		/// so the same error gets the same number.
		/// </summary>
		public static string GetId(this Exception exception)
		{
			Guard.ArgumentNotNull(exception, "exception");

			if (exception is IFrameworkException frameworkException && !string.IsNullOrEmpty(frameworkException.Id))
			{
				return frameworkException.Id;
			}

			string text = exception.GetType().FullName + "|" + exception.Message;
			uint hash = 2166136261;
			foreach (char c in text)
			{
				hash = unchecked((hash ^ c) * 16777619);
			}

			return Resources.ExceptionDialogGeneratedIdPrefix + hash.ToString("X8", CultureInfo.InvariantCulture);
		}
	}
}
