using System;
using System.Threading.Tasks;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Informationen für den WaitPrompt (wird beim laden der Checklisten angezeigt)
    /// </summary>
    public static class WaitPrompt
    {
        /// <summary>
        /// Identifier für diesen Task, der den Dialog aktiviert
        /// </summary>
        public const String TaskGuid = "5A93B122-A1D4-4C9A-833A-4CF6BC11A0DA";

        /// <summary>
        /// Message, die im Dialog angezeigt wird.
        /// </summary>
        public const String Message = "Bitte warten... Checkliste wird geöffnet.";
    }
}
