using System.Runtime.InteropServices;

namespace Torderel.DataAdaption.Interop
{    
    /// <summary>
    /// Values are returned over COM to the transfer tool; keep the numbers stable.
    /// </summary>
    [Guid("B94339E4-D17D-441B-8ECE-5C3F7F779C6B")]
    [ComVisible(true)]
    public enum DPState
    {
        state_unknown_error     = 0,    // kein Datenpaket vorhanden 
        state_unknown			= 1,	// Datenpaket kann verwendet werden, Restlaufzeit unbekannt
        state_obsolete			= 2,	// Datenpaket muss konvertiert werden
        state_incomplete        = 3,    // Restlaufzeit unbekannt
        state_ok				= 4,	// Datenpaket kann verwendet werden, Restlaufzeit unbekannt
        state_incomplete_error		= 5,	// Restlaufzeit unbekannt   
        state_incomplete_cancel		= 6,	// Restlaufzeit unbekannt
        state_incomplete_error_notconsistent	= 7,	// Restlaufzeit unbekannt
        state_incomplete_cancel_notconsistent	= 8, // Restlaufzeit unbekannt
        /// <summary>
        /// Returned for versions below 004 or other non-convertible values under 008.
        /// </summary>
        state_obsolete_nottransformable       = 9     // Neue Beo, kann nach Konvertierung aber verwendet werden
    }
}
