using System;
using System.Text;
using System.Globalization;
using System.Reflection;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    ///     Utilities for ConfigDB traces.
    /// </summary>
    public sealed class DefaultConfigMethodTrace : IConfigMethodTrace, IDisposable
    {
        private bool hasReturnValue;
        private object returnValue;

        private readonly StringBuilder message;

        private bool methodTraceDisposed;

        private IConfigTracer tracer;
        private readonly ConfigTraceLevel traceLevel;
        private readonly string traceCategory;

        ///<summary>
        /// Konstruktor der Klasse.
        ///</summary>
        ///<param name="tracer">Monitoring-Tracer.</param>
        ///<param name="level">Die Ebene, auf der Meldungen von ConfigDB protokolliert werden.</param>
        ///<param name="traceCategory">Die Trace-Kategorie.</param>
        ///<param name="methodInfo">Informationen über die Methode.</param>
        ///<param name="instance">Die Instanz, für die die Methode aufgerufen wurde. Kann null sein, falls es sich bei der Methode um eine statische-Methode handelt.</param>
        ///<param name="parameters">Die Parameterwerte beim Methodenaufruf.</param>
        public DefaultConfigMethodTrace(IConfigTracer tracer, ConfigTraceLevel level, string traceCategory, MethodBase methodInfo, object instance, params object[] parameters)
        {
            this.tracer = tracer;
            traceLevel = level;
            this.traceCategory = traceCategory;

            // The instance's hash code tells calls on different objects apart; static methods get
            // empty brackets.
            message = new StringBuilder("[" + (instance == null ? "" : instance.GetHashCode().ToString(CultureInfo.InvariantCulture)) + "] ", 128);

            if (methodInfo != null)
            {
                message.Append(methodInfo.DeclaringType.FullName);
                message.Append('.');
                message.Append(methodInfo.Name);
            }

            TraceMethodProlog(parameters);
        }

        /// <see cref="IConfigMethodTrace.HasReturnValue"/>
        public bool HasReturnValue { get { return hasReturnValue; } set { hasReturnValue = value; } }

        /// <see cref="IConfigMethodTrace.ReturnValue"/>
        public object ReturnValue
        {
            get { return returnValue; }
            set
            {
                returnValue = value;
                // Setting the value, even to null, makes the epilog print NullValue instead of
                // empty parentheses.
                hasReturnValue = true;
                // Arrays are logged by their first dimension only, so an int[3,4] gives
                // Array.Count=3.
                var easyLine = string.Format("return=<{0}>", (returnValue is Array) ? string.Format(CultureInfo.InvariantCulture, "Array.Count={0}", ((Array)returnValue).GetLength(0)) : returnValue ?? "<null>");

                ConfigLogToEasyLogAndTrace.GetEasyTrace().WriteWithIndent(easyLine);
            }
        }

        private void TraceMethodProlog(params object[] parameters)
        {
            var prolog = new StringBuilder("MethodBegin", 128);
            prolog.Append(message);
            prolog.Append(" (");

            if (parameters != null)
            {
                foreach (var param in parameters)
                {
                    prolog.Append(param != null ? "\"" + param + "\"" : "NullValue");
                    prolog.Append(", ");
                }

                // This drops the trailing ", ", so ("a", null) gives ("a", NullValue), and no
                // arguments give ().
                if (parameters.Length != 0)
                    prolog.Remove(prolog.Length - 2, 2);
            }

            prolog.Append(")");

            tracer.Write(traceLevel, traceCategory, prolog.ToString(), parameters);
        }

        private void TraceMethodEpilog()
        {
            // The prefix is prepended to the message built in the constructor, so the epilog must
            // run only once; the disposed flag guards this.
            message.Insert(0, "MethodEnd");
            message.Append(" (");

            if (hasReturnValue)
                message.Append(returnValue != null ? "\"" + returnValue + "\"" : "NullValue");

            message.Append(")");

            tracer.Write(traceLevel, traceCategory, message.ToString());
        }

        ~DefaultConfigMethodTrace()
        {
            // Finalizer wird bei Kontrollfluss ausserhalb der 'Methode' genutzt.
            Dispose(false);
        }

        /// <summary>
        ///     Schreibt das Methodenende in den Trace und gibt die Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            // Wird bei gültigem 'try'-Block (using) aufgerufen.
            Dispose(true);
            // Without this, the finalizer would lower the indent a second time.
            GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            // On the finalizer path, no MethodEnd line is written to the tracer.
            if (disposing)
            {
                if (!methodTraceDisposed)
                {
                    TraceMethodEpilog();

                    tracer = null;

                    methodTraceDisposed = true;
                }
            }

            // This runs on both paths, so the indent is lowered even when the finalizer ends the
            // trace, and again on each repeated Dispose call.
            if (InternalSettings.InternalSettingsTyped.GetTypedInternalSettings().EasyFormatTraceOutput)
                ConfigLogToEasyLogAndTrace.GetEasyTrace().MethodEndDecrementIndent();
        }
    }
}
