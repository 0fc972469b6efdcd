/*
 * Holds string keys for smartparts and for each panel's menu and toolbar. Being const, the values
 * are compiled into every caller, so changing one means rebuilding the code that uses it.
 */
namespace Torderel.Ixrenex.VVpro.Globals
{
    public static class View
    {
        // Smartparts
        public const string LimaWaitingProgressView = "Torderel.Ixrenex.VVpro.LimaWaitingProgressView";
        /// <summary>
        /// Menu and toolbar keys below follow the pattern "View.&lt;Panel&gt;.Menu" and
        /// "View.&lt;Panel&gt;.Toolbar"; keep that pairing when adding a panel.
        /// </summary>
        public const string NavigationView = "Torderel.Ixrenex.VVpro.NavigationView";
        /// <summary>
        /// These smartpart keys have no ".View." segment, unlike the menu and toolbar keys below,
        /// so the two groups cannot be told apart by prefix alone.
        /// </summary>
        public const string MeldungenView = "Torderel.Ixrenex.VVpro.MeldungenView";
        //Menüs
        public const string OverviewPanelMenu = "Torderel.Ixrenex.VVpro.View.OverviewPanel.Menu";
        public const string DataQualityPanelMenu = "Torderel.Ixrenex.VVpro.View.DataQualityPanel.Menu";
        public const string KnowledgeNavigatorPanelMenu = "Torderel.Ixrenex.VVpro.View.KnowledgeNavigatorPanel.Menu";
        //Toolbars
        public const string OverviewPanelToolbar = "Torderel.Ixrenex.VVpro.View.OverviewPanel.Toolbar";
        /// <summary>
        /// Differs from DataQualityPanelMenu only in the final segment.
        /// </summary>
        public const string DataQualityPanelToolbar = "Torderel.Ixrenex.VVpro.View.DataQualityPanel.Toolbar";
        public const string KnowledgeNavigatorPanelToolbar = "Torderel.Ixrenex.VVpro.View.KnowledgeNavigatorPanel.Toolbar";
    }
}
