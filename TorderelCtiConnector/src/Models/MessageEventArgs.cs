using System;

namespace Torderel.Models;

/// <summary>
/// A message event helper class 
/// </summary>
public class MessageEventArgs : EventArgs
{
    /// <summary>
    /// Defaults to an empty string, so handlers need no null check.
    /// </summary>
    public string Message { get; set; } = "";
}
