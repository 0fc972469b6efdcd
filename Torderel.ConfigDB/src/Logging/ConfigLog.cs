using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// Utility class for ConfigDB-based logging.
    /// </summary>
    public static class ConfigLog
    {
        /// <summary>
        /// Text of the default trace message in case of an exception.
        /// </summary>
        public const string TextExceptionCaught = "ExceptionCaught";

        /// <summary>
        /// Text of the default trace message in case of a COM exception.
        /// </summary>
        public const string TextComExceptionCaught = "ComExceptionCaught";

        /// <summary>
        /// Text of the default trace message at the beginning of method execution.
        /// </summary>
        public const string TextBegin = "MethodBegin";

        /// <summary>
        /// Text of the default trace message at the end of method execution.
        /// </summary>
        public const string TextEnd = "MethodEnd";

        /// <summary>
        /// The default text that is traced instead of a NULL value.
        /// </summary>
        public const string TextNullValue = "NullValue";

        /// <summary>
        /// Tracer the actual instance.
        /// </summary>
        private static IConfigTracer tracer;

        /// <summary>
        /// Gets the current <see cref="IConfigTracer"/> instance that is used for tracing.
        /// May be never null, but can return a "null tracer" that traces nothing.
        /// </summary>
        public static IConfigTracer Tracer
        {
            get
            {
                // The tracer is created lazily on first read, so assigning null through the setter
                // makes the next read fall back to a new DefaultConfigTracer rather than returning
                // null. The check and the assignment are not synchronized, so two threads reading
                // at first use can each create an instance.
                if (tracer == null)
                {
                    tracer = new DefaultConfigTracer();
                }

                return tracer;
            }

            set => tracer = value;
        }

        /// <summary>
        /// Gets the default trace category.
        /// </summary>
        public static string DefaultTraceCategory => ConfigLog.defaultTraceCategory;

        /// <summary>
        /// Creates a trace message with a Debug <see cref="ConfigTraceLevel"/> that contains the calling
        /// method name and the passed function parameters.
        /// </summary>
        /// <param name="instance">Object instance for static methods = null.</param>
        /// <param name="parameters">The parameters of the method call.</param>
        /// <returns>The method trace.</returns>
        public static IConfigMethodTrace StartMethodTracing(object instance, params object[] parameters)
        {
            // Only this overload consults the thread blocker, and it does so before the tracing
            // switch, so blocking applies even when tracing is disabled. The COM and parameterless
            // overloads skip it.
            if (ThreadBlocker.Instance.ThreadBlockerActive)
            {
                ThreadBlocker.CheckAndBlock();
            }

            // When runtime tracing is off, the public entry points return null instead of a trace
            // object, so callers must accept null. SetReturnValue in LogExtensions tolerates that.
            if (InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                // Skip count 2 removes the private StartMethodTracing frame and this frame, so
                // frame 0 of the resulting stack is the method that called this overload.
                return StartMethodTracing(instance, 2, parameters);
            }

            return null;
        }

        /// <summary>
        /// Creates a trace message with a Debug <see cref="ConfigTraceLevel"/> that contains the calling
        /// method name and the passed function parameters.
        /// </summary>
        /// <param name="instance">Object instance for static methods = null.</param>
        /// <param name="parameters">The parameters of the method call.</param>
        /// <returns>The method trace.</returns>
        public static IConfigMethodTrace StartMethodTracingCom(object instance, params object[] parameters)
        {
            if (InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                // Skip count 2 removes the private StartMethodTracing frame and this frame, so
                // frame 0 of the resulting stack is the method that called this overload.
                return StartMethodTracing(instance, 2, parameters);
            }

            return null;
        }

        /// <summary>
        /// Creates a trace message with a Debug <see cref="ConfigTraceLevel"/> that contains the calling
        /// method name.
        /// </summary>
        /// <param name="instance">Object instance for static methods = null.</param>
        /// <returns>The method trace.</returns>
        /// <summary>Like StartMethodTracing(null): a method trace for a static method.</summary>
        public static IConfigMethodTrace StartMethodTracing()
        {
            if (InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return StartMethodTracing(null, 2, "void");
            }

            return null;
        }

        public static IConfigMethodTrace StartMethodTracing(object instance)
        {
            if (InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                // The literal "void" goes into the params array as a single element, so a
                // parameterless call is traced with one parameter reading "void".
                return StartMethodTracing(instance, 2, "void");
            }

            return null;
        }

        /// <summary>
        /// Creates a trace message with a Debug <see cref="ConfigTraceLevel"/> that contains the calling
        /// method name and the passed function parameters.
        /// </summary>
        /// <param name="instance">Object instance for static methods = null.</param>
        /// <param name="parameterStringList">
        /// List Container with all traceable information prepared as one string each.
        /// </param>
        /// <returns>The method trace.</returns>
        public static IConfigMethodTrace StartMethodTracing(
            object instance,
            System.Collections.Generic.List<string> parameterStringList)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return null;
            }

            var joinedParameterNames = string.Empty;

            // should easy formatting be used here?
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                // Outside easy format, and for a null list, the joined string stays empty, and the
                // trace shows only that empty string as its parameter.
                if (parameterStringList != null)
                {
                    foreach (var parameterName in parameterStringList)
                    {
                        // Adding ';' only after the first non-empty result means that leading
                        // empty entries add no separator. For example, ["", "a", "b"] joins to
                        // "a;b" with count 3.
                        if (!string.IsNullOrEmpty(joinedParameterNames))
                        {
                            joinedParameterNames += ";";
                        }

                        joinedParameterNames += parameterName;
                    }

                    joinedParameterNames =
                        $"stringlist.count({parameterStringList.Count}): {joinedParameterNames}";
                }
            }

            // A single string is passed through the params array, so it becomes one parameter.
            // Skip count 2 makes frame 0 the caller of this overload.
            return StartMethodTracing(instance, 2, joinedParameterNames);
        }

        /// <summary>
        /// Sets the method return value to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="returnValue">The return value to be traced upon method termination.</param>
        public static void SetMethodReturnValue(IConfigMethodTrace methodTrace, object returnValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // SetReturnValue ignores a null methodTrace, which is what the public
            // StartMethodTracing overloads return when tracing is off.
            methodTrace.SetReturnValue(returnValue);
        }

        /// <summary>
        /// Traces a Message during a runtime.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="message">The message that should be traced.</param>
        public static void TraceMessage(IConfigMethodTrace methodTrace, string message)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // Messages are written only in easy format. In the standard format this call has no
            // effect, and methodTrace is not used in either case.
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                ConfigLogToEasyLogAndTrace.GetEasyTrace().WriteWithIndent(message);
            }
        }

        /// <summary>
        /// Creates a trace message with a Debug <see cref="ConfigTraceLevel"/> that
        /// contains the calling method name and the passed function parameters.
        /// </summary>
        /// <param name="instance">Object instance for static methods = null.</param>
        /// <param name="stackTrackMethRefNr">Stack tracing reference for getting the method name.</param>
        /// <param name="parameters">The parameters of the method call.</param>
        /// <returns>The method trace.</returns>
        private static IConfigMethodTrace StartMethodTracing(
            object instance,
            int stackTrackMethRefNr,
            params object[] parameters)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return null;
            }

            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                // The stack is walked only when tracing is on. In easy format it is walked
                // regardless of the tracer's Debug level, so the easy trace and the tracer both
                // receive the call.
                var stackTrace = new StackTrace(stackTrackMethRefNr);
                MethodBase method = stackTrace.GetFrame(0).GetMethod();

                // trace input parameter
                ConfigLogToEasyLogAndTrace.GetEasyTrace()
                    .MethodBeginIncrementIndent(method, "MethName", parameters);

                return Tracer.TraceMethod(
                    ConfigTraceLevel.Debug,
                    ConfigLog.defaultTraceCategory,
                    stackTrace.GetFrame(0).GetMethod(),
                    instance,
                    parameters);
            }

            // The level check comes before the StackTrace is built, so the cost of walking the
            // stack is paid only when Debug output in the default category is active.
            if (ConfigLog.Tracer.IsLevelActive(ConfigTraceLevel.Debug, ConfigLog.defaultTraceCategory))
            {
                var stackTrace = new StackTrace(stackTrackMethRefNr);

                return ConfigLog.Tracer.TraceMethod(
                    ConfigTraceLevel.Debug,
                    ConfigLog.defaultTraceCategory,
                    stackTrace.GetFrame(0).GetMethod(),
                    instance,
                    parameters);
            }

            // When tracing is enabled but Debug is inactive, the method returns a dummy object
            // instead of null, so callers still receive a usable trace.
            return new DummyConfigMethodTrace();
        }

        /// <summary>
        /// Sets a method param to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="paramName">Name of the trace-param.</param>
        /// <param name="paramValue">The method param to be traced upon method termination.</param>
        internal static void TraceParam(IConfigMethodTrace methodTrace, string paramName, string paramValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // should easy formatting be used here?
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                // Formats as name=value. For example, name "id" and value "7" produce "id=7". A
                // null value formats as an empty string.
                var stringValue = "{0}={1}".FormatInvariant(paramName, paramValue);

                // trace
                ConfigLogToEasyLogAndTrace.GetEasyTrace().WriteWithIndent(stringValue);
            }
        }

        /// <summary>
        /// Sets a method param to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="sParamName">Name of the trace-param.</param>
        /// <param name="oParamValue">The method param to be traced upon method termination.</param>
        internal static void TraceParam(IConfigMethodTrace methodTrace, string sParamName, object oParamValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // should easy formatting be used here?
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                // A null value is shown as "<null>", not as TextNullValue.
                var sParamValue = oParamValue == null ? "<null>" : oParamValue.ToString();
                TraceParam(methodTrace, sParamName, sParamValue);
            }
        }

        /// <summary>
        /// Sets a method param to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="sParamName">Name of the trace-param.</param>
        /// <param name="dtParamValue">The method param to be traced upon method termination.</param>
        internal static void TraceParam(
            IConfigMethodTrace methodTrace,
            string sParamName,
            DatatypeBase dtParamValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // should easy formatting be used here?
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                ConfigLog.TraceParam(
                    methodTrace,
                    sParamName,
                    ConfigLog.GenericDatatype2String(dtParamValue));
            }
        }

        /// <summary>
        /// Sets a method autoLoad param to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="sParamName">Name of the trace-param.</param>
        /// <param name="dtAutoLoadParamValue">The method param to be traced upon method termination.</param>
        internal static void TraceParam(
            IConfigMethodTrace methodTrace,
            string sParamName,
            DatatypeBaseAutoLoad dtAutoLoadParamValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // should easy formatting be used here?
            if (InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
            {
                ConfigLog.TraceParam(
                    methodTrace,
                    sParamName,
                    ConfigLog.GenericAutoLoadType2String(dtAutoLoadParamValue));
            }
        }

        /// <summary>
        /// Builds a trace string for an generic datatype.
        /// </summary>
        /// <param name="dtDatatypeBaseParamValue">Generic datatype.</param>
        /// <returns>baked trace string.</returns>
        internal static string GenericDatatype2String(DatatypeBase dtDatatypeBaseParamValue)
        {
            string sValue;

            // String concatenation turns a null value into an empty string, so a null argument
            // produces "(Datatype) <>" without throwing.
            sValue = "(Datatype) <" + dtDatatypeBaseParamValue + ">";
            return sValue;
        }

        /// <summary>
        /// Builds a trace string for an generic autoLoad datatype.
        /// </summary>
        /// <param name="dtAutoLoadParamValue">A generic autoLoad datatype.</param>
        /// <returns>The baked trace string.</returns>
        internal static string GenericAutoLoadType2String(DatatypeBaseAutoLoad dtAutoLoadParamValue)
        {
            string sValue = string.Empty;
            // Reading Valid dereferences the argument, so a null autoLoad value throws a
            // NullReferenceException here.
            if (dtAutoLoadParamValue.Valid)
            {
                sValue += "(auto Validated): ";
                sValue += dtAutoLoadParamValue.ValueValidated;
            }
            else
            {
                sValue += "(auto Not validated): ";
                sValue += dtAutoLoadParamValue.ValueUnvalidated;
            }

            return sValue;
        }

        /// <summary>
        /// Sets a parameter to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="dtAutoLoadParamValue">An generic autoLoad datatype.</param>
        internal static void SetMethodReturnValue(
            IConfigMethodTrace methodTrace,
            DatatypeBaseAutoLoad dtAutoLoadParamValue)
        {
            if (!InternalSettingsTyped.MustTracingBeCheckedDuringRuntime)
            {
                return;
            }

            // The string goes to the general object overload. It is built only after the tracing
            // switch is checked.
            ConfigLog.SetMethodReturnValue(methodTrace, ConfigLog.GenericAutoLoadType2String(dtAutoLoadParamValue));
        }

        /// <summary>
        /// Sets a parameter to be traced once the method terminates.
        /// </summary>
        /// <param name="methodTrace">The current method trace data.</param>
        /// <param name="dtParamValue">An generic autoLoad datatype.</param>
        internal static void SetMethodReturnValue(IConfigMethodTrace methodTrace, DatatypeBase dtParamValue)
        {
            // The string goes to the general object overload, not back to this one.
            ConfigLog.SetMethodReturnValue(methodTrace, ConfigLog.GenericDatatype2String(dtParamValue));
        }

        /// <summary>
        /// Traces an original COM exception.
        /// </summary>
        /// <param name="level">The trace level.</param>
        /// <param name="traceCategory">The trace category.</param>
        /// <param name="exception">The exception.</param>
        public static void TraceComException(
            ConfigTraceLevel level,
            string traceCategory,
            ExternalException exception)
        {
            // Null is rejected even though the tracing settings are not consulted here.
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // ErrorCode is passed as the message argument after the fixed text ComExceptionCaught.
            Tracer.Write(level, traceCategory, exception, TextComExceptionCaught, exception.ErrorCode);
        }

        /// <summary>
        /// The default trace category.
        /// </summary>
        private static readonly string defaultTraceCategory =
            typeof(Torderel.ConfigDB.BusinessLogic.ConfigDBBase).Namespace;
    }
}
