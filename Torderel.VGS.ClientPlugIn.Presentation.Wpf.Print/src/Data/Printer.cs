using System;
using System.Diagnostics;
using System.Printing;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Win32;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Icon = System.Drawing.Icon;
using ImageSource = System.Windows.Media.ImageSource;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    /// <summary>
    /// Wrapper-Klasse für PrintQueue
    /// </summary>
    public class Printer
    {

        public string Name
        {
            get
            {
                // Network queues show as "queue an host", with the backslashes stripped from the
                // server name. Without a queue this returns null.
                return this.PrintQueue != null ? this.IsNetworkPrinter ? this.PrintQueue.Name + " an " + this.PrintQueue.HostingPrintServer.Name.Replace(@"\", string.Empty) : this.PrintQueue.Name : null;
            }
        }

        public bool IsDefault
        {
            get
            {
                // A new LocalPrintServer is opened on every read. If it fails, the error is traced
                // and the printer counts as not default.
                if (this.PrintQueue != null)
                {
                    try
                    {
                        using (var printServer = new LocalPrintServer())
                        {
                            // Default status is decided by comparing full queue names.
                            return this.PrintQueue.FullName == printServer.DefaultPrintQueue.FullName;
                        }
                    }
                    catch (PrintQueueException exc)
                    {
                        Trace.TraceError("Fehler beim Initialisieren des LocalPrintServer:" + exc.Message);
                    }
                }

                return false;
            }
        }

        public bool IsNetworkPrinter
        {
            get
            {
                // A queue counts as networked when its hosting server name, without backslashes,
                // differs from this machine's name.
                return this.PrintQueue != null && this.PrintQueue.HostingPrintServer.Name.Replace(@"\", string.Empty) != Environment.MachineName;
            }
        }

        public bool IsShared
        {
            get
            {
                return this.PrintQueue != null && this.PrintQueue.IsShared;
            }
        }

        public PrintQueue PrintQueue { get; set; }
          
        public ImageSource ImageSource
        {
            get
            {
                // Icon precedence is default first, then network, then shared, and the index 16
                // otherwise. A default printer also picks its icon by network status.
                var iconIndex = 16;
                if (this.IsDefault)
                {
                    iconIndex = this.IsNetworkPrinter ? 107 : 81;
                }
                else if (this.IsNetworkPrinter)
                {
                    iconIndex = 108;
                }
                else if (this.IsShared)
                {
                    iconIndex = 230;
                }

                int countIcons = NativeMethods.ExtractIconEx("Shell32.dll", iconIndex, out IntPtr iconHandleLarge, out IntPtr iconHandleSmall, 1);

                // If extraction fails, the result is null and no icon is shown.
                if (countIcons == -1)
                {
                    return null;
                }

                var icon = Icon.FromHandle(iconHandleSmall);
                return ImagesConverter.ConvertToImageSource(icon);
            }
        }
    }
}
