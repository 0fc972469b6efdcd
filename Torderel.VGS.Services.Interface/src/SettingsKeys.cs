using System;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Setting keys for ICommonSettingsManager. The key string equals the constant's name. Renaming
    /// a string orphans any value already stored under the old key, so change the constant's name
    /// only, never its value.
    /// </summary>
    public static class SettingsKeys
    {
        #region Constants

        /// <summary>
        /// Controls whether related orders are created when a checklist is created.
        /// </summary>
        public const String ChecklistCreation_CreateRelatedOrders = "ChecklistCreation_CreateRelatedOrders";
        /// <summary>
        /// The NewLink settings come as a group: two check flags and one own path. The own path is
        /// only meaningful when its check flag is set.
        /// </summary>
        public const String StandardDataPath_NewLink_Check_SameAsDataPath = "StandardDataPath_NewLink_Check_SameAsDataPath";
        public const String StandardDataPath_NewLink_Check_OwnDataPath = "StandardDataPath_NewLink_Check_OwnDataPath";
        public const String StandardDataPath_NewLink_Value_OwnDataPath = "StandardDataPath_NewLink_Value_OwnDataPath";
        /// <summary>
        /// Same grouping as the NewLink settings, here for import and export.
        /// </summary>
        public const String StandardDataPath_ImportExport_Check_SameAsDataPath = "StandardDataPath_ImportExport_Check_SameAsDataPath";
        public const String StandardDataPath_ImportExport_Check_OwnDataPath = "StandardDataPath_ImportExport_Check_OwnDataPath";
        public const String StandardDataPath_ImportExport_Value_OwnDataPath = "StandardDataPath_ImportExport_Value_OwnDataPath";
        public const String Checklists_CreateCopy_WhenCallingDocuments = "Checklists_CreateCopy_WhenCallingDocuments";
        public const String Checklists_Notes_AllowChanges = "Checklists_Notes_AllowChanges";
        public const String Checklists_ShowBenefit = "Checklists_ShowBenefit";

        #region Labels

        /// <summary>
        /// Each individual state has a pair of keys: an Active flag and a display Text. Keep the
        /// pairs complete when you add a state.
        /// </summary>
        public const String Checklists_IndividualState_DoneYes_Active = "Checklists_IndividualState_DoneYes_Active";
        public const String Checklists_IndividualState_DoneYes_Text = "Checklists_IndividualState_DoneYes_Text";

        public const String Checklists_IndividualState_DoneNo_Active = "Checklists_IndividualState_DoneNo_Active";
        public const String Checklists_IndividualState_DoneNo_Text = "Checklists_IndividualState_DoneNo_Text";

        public const String Checklists_IndividualState_DoneCommon_Active = "Checklists_IndividualState_DoneCommon_Active";
        public const String Checklists_IndividualState_DoneCommon_Text = "Checklists_IndividualState_DoneCommon_Text";
        /// <summary>
        /// The key is stored under a name that differs from the constant's name. The _Default key
        /// beside it keeps a fallback colour.
        /// </summary>
        public const String Checklists_Color_IndividualActivity = "Checklists_Color_IndividualActivity";
        public const String Checklists_Color_IndividualActivity_Default = "Checklists_Color_IndividualActivity_Default";

        #endregion Labels
        public const String Checklists_Qualification_Visibility = "Checklists_Qualification_Visibility";
        public const String Checklists_Details_Preview = "Checklists_Details_Preview";
        public const String Checklists_FilterDone = "Checklists_FilterDone";
        public const String Checklists_FilterDropped = "Checklists_FilterDropped";
        public const String Checklists_FilterNotCheckable = "Checklists_FilterNotCheckable";
        public const String Checklists_History_Visibility = "Checklists_History_Visibility";
        /// <summary>
        /// There is one key for each tree level, and only three levels have keys.
        /// </summary>
        public const String Checklists_First_Level_Expanded = "Checklists_First_Level_Expanded";
        public const String Checklists_Second_Level_Expanded = "Checklists_Second_Level_Expanded";
        public const String Checklists_Third_Level_Expanded = "Checklists_Third_Level_Expanded";

        public const String Sidebar_Pinned = "Sidebar_Pinned";
        public const String Sidebar_ChecklistePosition = "Sidebar_ChecklistePosition";
        public const String Sidebar_EditBar_Width = "Sidebar_EditBar_Width";
        public const String SideBar_Search_SelectedTab = "SideBar_Search_SelectedTab";
        public const String Sidebar_EditBar_Visibility = "Sidebar_EditBar_Visibility";
        public const String Sidebar_DockedLeft = "Sidebar_DockedLeft";
        public const String Sidebar_DockingEnabled = "Sidebar_DockingEnabled";
        public const String Sidebar_MonitorArea = "Sidebar_MonitorArea";
        public const String Sidebar_FlapWindowPosition = "Sidebar_FlapWindowPosition";
        /// <summary>
        /// The misspelling in the stored string is part of the key. Correcting it would lose any
        /// values already saved.
        /// </summary>
        public const String Sidebar_BubbleHelpShownFirstChecklistHiden = "Sidebar_BubbleHelpShownFirstChecklistHiden";
        public const String Sidebar_ControlPanelPosition = "Sidebar_ControlPanelPosition";
        public const String QuickInfo_ContextMenuFilterView = "QuickInfo_ContextMenuFilterView";
        public const String QuickInfo_ComboBoxYear = "QuickInfo_ComboBoxYear";
        public const String QuickInfo_ComboBoxStatus = "QuickInfo_ComboBoxStatus";
        public const String QuickInfo_ComboBoxOrder = "QuickInfo_ComboBoxOrder";
        public const String QuickInfo_ComboBoxSubOrder = "QuickInfo_ComboBoxSubOrder";
        public const String Viewer_View = "Viewer_View";
        public const String Viewer_TreeWidth = "Viewer_TreeWidth";
        public const String Viewer_WindowState = "Viewer_WindowState";

        #endregion Constants
    }
}
