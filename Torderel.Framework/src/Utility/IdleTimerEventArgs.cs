using System;

// ReSharper disable CheckNamespace
namespace Torderel.Framework.Utility
// ReSharper restore CheckNamespace
{
  /// <summary>
  /// Defines EventArgs class for IdleSince information
  /// </summary>
  public class IdleTimerEventArgs : EventArgs
  {
    private readonly int idleSince;

    /// <summary>
    /// Kept private so that instances always carry an idle time.
    /// </summary>
    private IdleTimerEventArgs()
    {
    }

    /// <summary>
    /// Constructor of <see cref="IdleTimerEventArgs"/> always create class with <see cref="IdleSince"/> value
    /// </summary>
    /// <param name="idleSince">Idle milliseconds</param>
    public IdleTimerEventArgs(int idleSince)
    {
      this.idleSince = idleSince;
    }

    /// <summary>
    /// Returns the idle milliseconds 
    /// </summary>
    public int IdleSince => idleSince;
  }
}
