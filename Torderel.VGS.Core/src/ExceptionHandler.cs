namespace Torderel.VGS.Core
{
    using System;
    using System.Diagnostics;

    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.WorkItemModel;

    public static class ExceptionHandler
    {
        /// <summary>
        /// Shows the error to the user first and then writes it to the trace log.
        /// </summary>
        public static void ShowException(Exception exception)
        {
            ExceptionInfo.ShowException(ExceptionInfo.ProductName, exception);
            HandleExceptionIntern(exception);
        }

        public static void ShowException(Exception exception, WorkItem workItem)
        {
            ExceptionInfo.ShowException(workItem, exception);
            HandleExceptionIntern(exception);
        }

        /// <summary>
        ///     Behandelt eine Exceptionsauslösung von der Appliaktion
        /// </summary>
        /// <param name="ex">Exceptionauslösung</param>
        public static void HandleException(Exception ex)
        {
            // The type is compared exactly, so subclasses of AppException get no dialog and are
            // only logged.
            if (ex.GetType() == typeof(AppException))
            {
                ExceptionInfo.ShowException( ExceptionInfo.ProductName + ": Fehler in der Serverkomponente aufgetreten.", ex);
            }
            
            // Every exception is logged, whether or not a dialog was shown.
            HandleExceptionIntern(ex);
        }

        /// <summary>
        /// An error of the server component: the dialog says so, whatever the exception's type;
        /// then it is logged.
        /// </summary>
        public static void HandleAppException(Exception ex)
        {
            ExceptionInfo.ShowException(ExceptionInfo.ProductName + ": Fehler in der Serverkomponente aufgetreten.", ex);
            HandleExceptionIntern(ex);
        }

        /// <summary>
        /// Any other error: shown to the user, then logged (as ShowException).
        /// </summary>
        public static void HandleCommonException(Exception ex)
        {
            ShowException(ex);
        }

        private static void HandleExceptionIntern(Exception ex)
        {
            Tracer.ErrorException(Diagnostics.TraceCategories.Error, ex);
            // File and line data exist only when PDB files are deployed. Otherwise both numbers
            // come back as 0.
            var st = new StackTrace(ex, true);
            // Frame 0 is the frame where the exception was thrown.
            var frame = st.GetFrame(0);
            Tracer.Error(Diagnostics.TraceCategories.Error, $"@Line: {frame?.GetFileLineNumber() ?? 0}   @Column: {frame?.GetFileColumnNumber() ?? 0}");
        }
    }
}
