using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// The Windows functions the utility classes call.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  internal static class NativeMethods
  {
    /// <summary>
    /// Frees a buffer allocated by LocalAlloc; returns IntPtr.Zero on success.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern IntPtr LocalFree(IntPtr hMem);
  }
}
