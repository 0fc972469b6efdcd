using System;

namespace Torderel.Models;

/// <summary>
/// A call note event helper class 
/// </summary>
public class SetCallNoteEventArgs : EventArgs
{
    /// <summary>
    /// CallId names the call whose note is set; both values default to empty.
    /// </summary>
    public string CallId { get; set; } = "";
    public string CallNote { get; set; } = "";
}
