using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Torderel.SiPa.AuthTok.SmartCard
{
    //https://docs.microsoft.com/de-de/dotnet/api/microsoft.win32.safehandles.safehandlezeroorminusoneisinvalid
    //https://docs.microsoft.com/de-de/dotnet/api/microsoft.win32.safehandles.safehandle
    //https://www.codeproject.com/Articles/7919/Safe-and-Efficient-SafeHandles

    public sealed class SafeLibraryHandle : SafeHandle
    {
        // Private constructor only called by P/Invoke.
        private SafeLibraryHandle() : base( IntPtr.Zero, true ) { }
        
        /// <summary>
        /// Zero is the only invalid value, since a failed LoadLibrary returns a null module handle.
        /// </summary>
        public override bool IsInvalid => this.handle == IntPtr.Zero;
        
        protected override bool ReleaseHandle()
        {
            // Returning false reports the failure to the runtime; the handle value is then left as
            // it was.
            if (!NativeMethods.FreeLibrary(this.handle))
            {
                Console.WriteLine("SafeLibraryHandle ReleaseHandle - failed to free");
                return false;
            }

            this.handle = IntPtr.Zero;
            return true;
        }
    }
}
