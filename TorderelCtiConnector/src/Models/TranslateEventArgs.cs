using System;

namespace Torderel.Models;

/// <summary>
/// A translate event helper class 
/// </summary>
public class TranslateEventArgs : EventArgs
{
    /// <summary>
    /// Translation starts empty, for a handler to fill in for Text.
    /// </summary>
    public string Text { get; set; } = "";
    public string Translation { get; set; } = "";
}
