using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Bezeichnung für Instanztypen
    /// </summary>
    public static class VgsInstanceType
    {
        /// <summary>
        /// Bezeichner für eine Mandantenauftrags-Checkliste
        /// </summary>
        public const String MandantenAuftragsCheckliste = "Mandanten/ Auftragscheckliste";

        /// <summary>
        /// Bezeichner für eine Auftragsfreie Checkliste
        /// </summary>
        public const String AuftragsfreieCheckliste = "Auftragsfreie Checkliste";

        /// <summary>
        /// Bezeichner für eine Aktencheckliste
        /// </summary>
        public const String AktenCheckliste = "Aktencheckliste";
    }
}
