using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// SafeLocalAllocHandle class for protected buffers, allocated by the Windows LocalAlloc function.
  /// </summary>
  [SecurityCritical]
  internal sealed class SafeLocalAllocHandle : SafeBuffer
  {
    internal SafeLocalAllocHandle()
      : base(true)
    {
    }

    internal SafeLocalAllocHandle(IntPtr handle)
      : base(true)
    {
      // The pointer is taken over as owned, so it is freed when this handle is released or
      // disposed.
      SetHandle(handle);
    }

    /// <summary>
    /// Each access returns a new instance wrapping a zero pointer.
    /// </summary>
    internal static SafeLocalAllocHandle InvalidHandle => new SafeLocalAllocHandle(IntPtr.Zero);

    [SecurityCritical]
    protected override bool ReleaseHandle()
    {
      // LocalFree returns zero on success, so any other result reports a failed release.
      return NativeMethods.LocalFree(handle) == IntPtr.Zero;
    }
  }
}
