using System.ComponentModel;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Status der Übernahme
    /// </summary>
    public enum VGSMigrationState
    {
        /// <summary>
        /// Keiner
        /// </summary>
        [Description("Keiner")]
        None = 0,

        /// <summary>
        /// Übernahme nicht möglich
        /// </summary>
        [Description("Übernahme nicht möglich")]
        Fatal = 50,

        /// <summary>
        /// Korrektur erforderlich
        /// </summary>
        [Description("Korrektur erforderlich")]
        Error = 100,

        /// <summary>
        /// Korrigiert
        /// </summary>
        [Description("Korrigiert")]
        Corrected = 200,

        /// <summary>
        /// Überprüfen
        /// </summary>
        [Description("Überprüfen")]
        Verify = 300,

        /// <summary>
        /// Entfernt
        /// </summary>
        [Description("Entfernt")]
        Remove = 400,

        /// <summary>
        /// Ready
        /// </summary>
        [Description("Bereit zur Übernahme")]
        Ready = 500,

        /// <summary>
        /// Executed
        /// </summary>
        [Description("Übernahme ausgeführt")]
        Executed = 600,

        /// <summary>
        /// Ignore
        /// </summary>
        [Description("Veraltet")]
        Ignored = 700
    }
}
