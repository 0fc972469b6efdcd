#region Usings

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.Properties;
using Torderel.Framework.Utility;
using JetBrains.Annotations;

#endregion

namespace Torderel.Framework.Diagnostics.Exceptions
{
    internal static class NewStartRecommendationHelper
    {
        /// <summary>
        /// Thresholds are compared with a strict greater-than, so exactly 7500 GDI or 9000 user
        /// handles do not recommend a restart.
        /// </summary>
        private const int MaxGdiHandles = 7500;
        private const int MaxUserHandles = 9000;

        /// <summary>
        /// Checks whether the given exception indicates a scenario in which a restart of the application is recommended.
        /// </summary>
        /// <param name="exception">The raised exception.</param>
        /// <param name="exceptionProcessInformation"></param>
        /// <returns>
        /// True: Unrecoverable Exceptions
        /// False: Other Exception
        /// </returns>
        public static bool IsNewStartRecommendationScenario([NotNull] System.Exception exception,
            [CanBeNull] IExceptionProcessInformation exceptionProcessInformation = null)
        {
            // Any failure during the check counts as a restart recommendation.
            try
            {
                // Don't work if we have an AccessViolationException or StackOverflowException.
                if (exception is AccessViolationException || exception is StackOverflowException)
                {
                    return true;
                }

                // Don't work if we have a OutOfMemoryException with more then 7500 GDI Handles.

                if (exception is OutOfMemoryException)
                {
                    // Handle details are collected only for out-of-memory, as this walks every
                    // process and can be slow.
                    exception.FillHandlesDetailsForActiveProcessesIntoExceptionData();

                    // Handle counts are read at most once per call; later checks reuse the same
                    // instance.
                    exceptionProcessInformation = GetExceptionProcessInformation(exceptionProcessInformation);

                    if (exceptionProcessInformation.GDIHandlesCount > MaxGdiHandles)
                    {
                        return true;
                    }
                }

                // Id-based checks apply only when the exception type matches as well.
                var id = FrameworkExceptionDetails.GetId(exception);

                if (exception is ArgumentException && id == "EXC266821372")
                {
                    exceptionProcessInformation = GetExceptionProcessInformation(exceptionProcessInformation);

                    if (exceptionProcessInformation.UserHandlesCount > MaxUserHandles)
                    {
                        return true;
                    }
                }

                if (exception is Win32Exception && id == "EXC1278176277")
                {
                    exceptionProcessInformation = GetExceptionProcessInformation(exceptionProcessInformation);

                    if (exceptionProcessInformation.UserHandlesCount > MaxUserHandles)
                    {
                        return true;
                    }
                }

                // Used here because the dependency in the Gui.Controls can not be resolved in this assembly.
                if (exception.GetType().FullName == "Torderel.Framework.Windows.Controls.ControlException" &&
                    id == "EXC1278176277")
                {
                    exceptionProcessInformation = GetExceptionProcessInformation(exceptionProcessInformation);

                    if (exceptionProcessInformation.UserHandlesCount > MaxUserHandles)
                    {
                        return true;
                    }
                }

                if (exception is ExternalException && id == "EXC2124817558")
                {
                    exceptionProcessInformation = GetExceptionProcessInformation(exceptionProcessInformation);

                    if (exceptionProcessInformation.UserHandlesCount > MaxUserHandles)
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the given information unchanged; otherwise reads the current process's GDI and
        /// user handle counts.
        /// </summary>
        private static IExceptionProcessInformation GetExceptionProcessInformation([CanBeNull] IExceptionProcessInformation exceptionProcessInformation)
        {
            if (exceptionProcessInformation != null)
            {
                return exceptionProcessInformation;
            }

            var process = CurrentProcessInfo.Process;

            exceptionProcessInformation = new ExceptionProcessInformation
            {
                GDIHandlesCount = NativeMethods.GetGuiResources(process.Handle, NativeMethods.GR_GDIOBJECTS),
                UserHandlesCount = NativeMethods.GetGuiResources(process.Handle, NativeMethods.GR_USEROBJECTS)
            };

            return exceptionProcessInformation;
        }
    }
}
