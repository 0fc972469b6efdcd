using System;

using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.SmartCard
{
    public partial class SiPaHostApi
    {
        private bool isTracking;

        /// <summary>
        /// Asks the host to post its messages to the window; a host library that is missing or
        /// refuses is logged, not thrown.
        /// </summary>
        private void EnableTracking()
        {
            try
            {
                bool bRes = Environment.Is64BitProcess
                    ? NativeMethods.CEnableTracking64(this.wndHandle)
                    : NativeMethods.CEnableTracking(this.wndHandle);
                this.isTracking = bRes;
                if (!bRes)
                {
                    this.logger.LogError("SiPaHost refused tracking");
                }
            }
            catch (Exception exc)
            {
                this.logger.LogError("Error (Exception) - " + exc.Message + "on EnableTracking");
            }
        }

        /// <summary>
        /// Ends the host's messages to the window, if tracking was on.
        /// </summary>
        private void DisableTracking()
        {
            if (!this.isTracking)
            {
                return;
            }

            try
            {
                if (Environment.Is64BitProcess)
                {
                    NativeMethods.CDisableTracking64(this.wndHandle);
                }
                else
                {
                    NativeMethods.CDisableTracking(this.wndHandle);
                }
            }
            catch (Exception exc)
            {
                this.logger.LogError("Error (Exception) - " + exc.Message + "on DisableTracking");
            }

            this.isTracking = false;
        }
    }
}
