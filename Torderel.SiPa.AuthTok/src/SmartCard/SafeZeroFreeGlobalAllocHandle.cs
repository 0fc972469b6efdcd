using System;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.SmartCard
{
    public class SafeZeroFreeGlobalAllocHandle : System.Runtime.InteropServices.SafeHandle
    {
        private readonly ILogger<SmartCardService> logger;

        public SafeZeroFreeGlobalAllocHandle(ILogger<SmartCardService> logger):base(IntPtr.Zero, true)
        {
            this.logger = logger;
            this.logger.LogInformation( "SafeZeroFreeGlobalAllocHandle: ctor Default" );
        }

        /// <summary>
        /// The SecureString is copied into unmanaged Unicode memory at construction, so the plain
        /// text exists until this handle is released.
        /// </summary>
        public SafeZeroFreeGlobalAllocHandle(ILogger<SmartCardService> logger, System.Security.SecureString secureString):base(Marshal.SecureStringToGlobalAllocUnicode(secureString), true)
        {
            this.logger = logger;
            this.logger.LogInformation( "SafeZeroFreeGlobalAllocHandle: ctor SecureString" );
        }

        public override bool IsInvalid => this.handle == IntPtr.Zero;

        [SecurityCritical]
        protected override bool ReleaseHandle()
        {
            try
            {
                // The memory is zeroed before it is freed, so the plain text does not stay in
                // freed memory.
                Marshal.ZeroFreeGlobalAllocUnicode(this.handle);
                this.handle = IntPtr.Zero;
                this.logger.LogInformation( "SafeZeroFreeGlobalAllocHandle: ReleaseHandle" );
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as false instead of escaping, since
                // ReleaseHandle can run during finalization.
                this.logger.LogInformation( "SafeZeroFreeGlobalAllocHandle: ReleaseHandle Exception Message " + e.Message);
                return false;
            }
        }
    }
}
