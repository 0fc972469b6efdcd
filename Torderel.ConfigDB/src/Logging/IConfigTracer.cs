/*
 * Defines the tracing contract and a default tracer that writes to System.Diagnostics.Trace. Every
 * Write call first asks IsLevelActive, which depends only on the level and the runtime tracing
 * switch of the internal settings. The message overload builds the text from the message and its
 * parameters. The exception overloads format the exception through EasyLogMulti.FormatException
 * and pass it to the message overload. TraceMethod hands this tracer, the level and the call data
 * to a DefaultConfigMethodTrace, so its output takes the same route.
 */
using System;
using System.Reflection;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>Trace of one method call; disposing it writes the end of the method.</summary>
    public interface IConfigMethodTrace : IDisposable
    {
        bool HasReturnValue { get; set; }

        object ReturnValue { get; set; }
    }

    /// <summary>Target the configuration database writes its trace to.</summary>
    public interface IConfigTracer
    {
        bool IsLevelActive(ConfigTraceLevel level, string traceCategory);

        void Write(ConfigTraceLevel level, string traceCategory, string message, params object[] parameters);

        void Write(ConfigTraceLevel level, string traceCategory, Exception exception);

        void Write(ConfigTraceLevel level, string traceCategory, Exception exception, string message, params object[] parameters);

        IConfigMethodTrace TraceMethod(ConfigTraceLevel level, string traceCategory, MethodBase methodInfo, object instance, params object[] parameters);
    }

    /// <summary>
    /// Default tracer: writes to System.Diagnostics.Trace when tracing is switched on in the
    /// internal settings; the Debug level only when TraceDebugLevel is set too.
    /// </summary>
    internal sealed class DefaultConfigTracer : IConfigTracer
    {
        public bool IsLevelActive(ConfigTraceLevel level, string traceCategory)
        {
            if (!InternalSettings.InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                // When the runtime check is off, only levels that compare at or below Warning
                // pass. Otherwise every level passes, and the category is never considered.
                return level <= ConfigTraceLevel.Warning;
            }
            return true;
        }

        public void Write(ConfigTraceLevel level, string traceCategory, string message, params object[] parameters)
        {
            if (!IsLevelActive(level, traceCategory))
            {
                return;
            }

            string text = message;
            // Formatting is tried only when there are parameters and the message contains a brace.
            // A brace that string.Format rejects raises FormatException, and the parameters are
            // then appended instead. For example, "Load" with parameters 1 and 2 becomes "Load 1,
            // 2". A null message with parameters gives " 1, 2".
            if (parameters != null && parameters.Length > 0 && message != null && message.Contains("{"))
            {
                try
                {
                    text = string.Format(System.Globalization.CultureInfo.InvariantCulture, message, parameters);
                }
                catch (FormatException)
                {
                    text = message + " " + string.Join(", ", parameters);
                }
            }
            else if (parameters != null && parameters.Length > 0)
            {
                text = message + " " + string.Join(", ", parameters);
            }

            // The level name is prefixed to the text, and the category is passed as the Trace
            // category.
            System.Diagnostics.Trace.WriteLine(level + ": " + text, traceCategory);
        }

        public void Write(ConfigTraceLevel level, string traceCategory, Exception exception)
        {
            Write(level, traceCategory, EasyLogMulti.FormatException(exception));
        }

        public void Write(ConfigTraceLevel level, string traceCategory, Exception exception, string message, params object[] parameters)
        {
            // Message and exception go out as two separate trace lines, message first, and each
            // one is checked against the level again.
            Write(level, traceCategory, message, parameters);
            Write(level, traceCategory, exception);
        }

        public IConfigMethodTrace TraceMethod(ConfigTraceLevel level, string traceCategory, MethodBase methodInfo, object instance, params object[] parameters)
        {
            // The method trace gets this tracer, so its entry and exit lines pass through the same
            // level check.
            return new DefaultConfigMethodTrace(this, level, traceCategory, methodInfo, instance, parameters);
        }
    }
}
