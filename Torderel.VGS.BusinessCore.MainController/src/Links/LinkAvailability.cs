/*
 * States a link can be in, from not present through available to deleted or not yet saved; None is
 * zero and the default.
 */
namespace Torderel.VGS.BusinessCore.MainController.Links
{
    public enum LinkAvailability
    {
        /// <summary>
        /// Nicht vorhanden
        /// </summary>
        None = 0,

        /// <summary>
        /// Undefiniert
        /// </summary>
        Undefined = 1,

        /// <summary>
        /// Verfügbar
        /// </summary>
        Available = 2,
        /// <summary>
        /// An alias with Available's value of 2; ToString may return either name, and a switch
        /// cannot have case labels for both.
        /// </summary>
        Verfuegbar = Available,

        /// <summary>
        /// Nicht verfügbar
        /// </summary>
        Unavailable = 3,

        /// <summary>
        /// Gelöscht
        /// </summary>
        Deleted = 4,

        /// <summary>
        /// Tot
        /// </summary>
        Dead = 5,

        /// <summary>
        /// Noch nicht gespeichert
        /// </summary>
        NotSaved = 6
    }
}
