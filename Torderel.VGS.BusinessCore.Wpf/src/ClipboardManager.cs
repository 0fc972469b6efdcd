using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using Torderel.Framework.PlugInModel;
using Torderel.VGS.BusinessCore.Interface;

namespace Torderel.VGS.BusinessCore.Wpf
{
    /// <summary>
    /// Implements the clipboard manager using the WPF libraries.
    /// </summary>
    [Service(typeof(IClipboardManager))]
    public class ClipboardManager : IClipboardManager
    {
        /// <inheritdoc />
        public bool ContainsData(string format)
        {
            // Tries up to 10 times with a 10 ms pause between attempts, so another process holding
            // the clipboard delays the caller by roughly 100 ms at most.
            for (var c = 0; c < 10; c++)
            {
                try
                {
                    return Clipboard.ContainsData(format);
                }
                catch (ExternalException e)
                {
                    // A busy clipboard surfaces as ExternalException; it is only traced, and the
                    // loop tries again.
                    Trace.TraceInformation("Zwischenablage ist durch anderen Prozess in Benutzung: " + e.Message);
                }

                Thread.Sleep(10);
            }

            // After all attempts fail, a locked clipboard is reported the same as one without the
            // format.
            return false;
        }

        /// <inheritdoc />
        public void SetData(string format, object data)
        {
            for (var c = 0; c < 10; c++)
            {
                try
                {
                    Clipboard.SetData(format, data);
                    return;
                }
                catch (ExternalException e)
                {
                    Trace.TraceInformation("Zwischenablage ist durch anderen Prozess in Benutzung: " + e.Message);
                }

                // If every attempt fails, the data is silently not written and the caller is not
                // told.
                Thread.Sleep(10);
            }
        }

        /// <inheritdoc />
        public object GetData(string format)
        {
            for (var c = 0; c < 10; c++)
            {
                try
                {
                    return Clipboard.GetData(format);
                }
                catch (ExternalException e)
                {
                    Trace.TraceInformation("Zwischenablage ist durch anderen Prozess in Benutzung: " + e.Message);
                }

                Thread.Sleep(10);
            }

            // Null here can mean either no data in this format or a clipboard that stayed locked.
            return null;
        }
    }
}
