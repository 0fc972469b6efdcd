namespace Torderel.Raltevan.ApplicationComponents.GlobalShares
{
    /// <summary>
    ///    Globale Bereitstellung der Keys von PersistenzBackendResourceDataHandler
    /// </summary>
    class ResourceDataHandlerKeys
    {
        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Common ApplicationComponents (IRIS10-Projekt Torderel.Raltevan.SystemComponents.Common.Resources) bedient
        /// </summary>
        public const string Common = "Torderel.Raltevan.SystemComponents.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH ApplicationComponents (IRIS10-Projekt Torderel.Raltevan.SystemComponents.Common.WBSH.Resources) bedient
        /// </summary>
        public const string WBSH = "Torderel.Raltevan.SystemComponents.WBSH.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-StammdatenErfassen-ApplicationComponent (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.WBSH.StammdatenErfassen.Resources) bedient
        /// </summary>
        public const string WBSHStammdatenErfassen = "Raltevan.WBSH.StammdatenErfassen";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-StammdatenAbgleich-ApplicationComponent (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.WBSH.StammdatenAbgleich.Resources) bedient
        /// </summary>
        public const string WBSHStammdatenAbgleich = "Raltevan.WBSH.StammdatenAbgleich";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-Stammdaten-Systemkomponetne (IRIS10-Projekt Torderel.Raltevan.SystemComponents.WBSH.Stammdaten.Resources) bedient
        /// </summary>
        public const string RaltevanDataReconciliation = "Torderel.Raltevan.SystemComponents.Stammdaten.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-MandantNeu-ApplicationComponent (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.WBSH.MandantNeu.Resources) bedient
        /// </summary>
        public const string WBSHMandantNeu = "Raltevan.WBSH.MandantNeu";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-DatenManager-ApplicationComponent (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.WBSH.DatenManager.Resources) bedient
        /// </summary>
        public const string WBSHDatenManager = "Raltevan.WBSH.DatenManager";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-Mandanten-Systemkomponente (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.WBSH.Mandanten.Resources) bedient
        /// </summary>
        public const string WBSHMandantenManager = "Raltevan.WBSH.MandantenManager";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die WBSH-System MenuTree(IRIS10-Projekt Torderel.Raltevan.MenuTree.WBSH.Resources) bedient
        /// </summary>
        public const string WBSHMenuTree = "Raltevan.WBSH.MenuTree.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die StandardUI (IRIS10-Projekt Torderel.Raltevan.SystemComponents.Common.StandardUI.Resources) bedient
        /// </summary>
        public const string CommonStandardUI = "Torderel.Raltevan.SystemComponents.StandardUI.ResourceData";

        /// <summary>
        /// Key von ResourceDataHandler, der den ResXManager aufnimmt, der die allgemeine Resource-Datei des Frameworks bedient
        /// </summary>
        public const string TorderelFramework = "Torderel.Framework.Resources.CommonResources";

        /// <summary>
        /// Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei der Anse-ApplicationComponents bedient
        /// </summary>
        public const string Anse = "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData";

        //private Konstruktor zum Verhindern der Einzelobjekt-Instanziierung
        private ResourceDataHandlerKeys()
        { }
    }
}
