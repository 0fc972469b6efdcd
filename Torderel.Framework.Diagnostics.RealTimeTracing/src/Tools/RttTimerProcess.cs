
namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    internal sealed class RttTimerProcess
    {
        #region Properties
        public int ProcessID { get; private set; }
        public string AnwendungsID { get; private set; }

        public string AppName { get; private set; }

        public string AppVersion { get; private set; }

        public string Exefile { get; private set; }

        public string ExeFileVersion { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Each property keeps the first value it receives. Later traces of the same kind are
        /// ignored, and an empty text leaves the slot open.
        /// </summary>
        public void SetAppProperties(IUITraceElement traceElement)
        {
            if (traceElement.Operation == (uint)OPCode.General.AppId && string.IsNullOrEmpty(AnwendungsID))
            {
                AnwendungsID = traceElement.Text;
                // ProcessID is set only when the AppId trace arrives, and stays 0 until then.
                ProcessID = traceElement.ProcessId;
            }
            else if (traceElement.Operation == (uint)OPCode.General.AppName && string.IsNullOrEmpty(AppName))
            {
                AppName = traceElement.Text;
            }
            else if (traceElement.Operation == (uint)OPCode.General.AppVersion && string.IsNullOrEmpty(AppVersion))
            {
                AppVersion = traceElement.Text;
            }
            else if (traceElement.Operation == (uint)OPCode.General.ExeFile && string.IsNullOrEmpty(Exefile))
            {
                Exefile = traceElement.Text;
            }
            else if (traceElement.Operation == (uint)OPCode.General.ExeFileVersion && string.IsNullOrEmpty(ExeFileVersion))
            {
                ExeFileVersion = traceElement.Text;
            }
        }

        #endregion

    }
}
