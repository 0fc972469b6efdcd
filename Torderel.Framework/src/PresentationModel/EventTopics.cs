namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// These are sample values for EventBroker topics.
    /// Just use them to subscribe for that sort of events.
    /// </summary>
    public static class EventTopics
    {
        /// <summary>
        /// Topic strings are matched as exact text, so renaming one silently cuts off every
        /// publisher or subscriber that still uses the old text.
        /// </summary>
        public const string PresentationAdded = "topic://PresentationModel/PresentationAdded";
        
        /// <summary>
        /// Explorer workspace topics; each event kind, leaf or node and executed or selected, has
        /// its own topic.
        /// </summary>
        public const string ExplorerWorkspaceLeafExecuted = "topic://PresentationModel/ExplorerWorkspace/LeafExecuted";
        public const string ExplorerWorkspaceLeafSelected = "topic://PresentationModel/ExplorerWorkspace/LeafSelected";
        public const string ExplorerWorkspaceNodeExecuted = "topic://PresentationModel/ExplorerWorkspace/NodeExecuted";
        public const string ExplorerWorkspaceNodeSelected = "topic://PresentationModel/ExplorerWorkspace/NodeSelected";
        public const string ExplorerWorkspacePageChanged = "topic://PresentationModel/ExplorerWorkspace/PageChanged";

        /// <summary>
        /// Published for creation and termination of window workspace objects.
        /// </summary>
        public const string WindowWorkspaceObjectCreated = "topic://PresentationModel/WindowWorkspaceObject/Created";
        public const string WindowWorkspaceObjectTerminated = "topic://PresentationModel/WindowWorkspaceObject/Terminated";

        // Shell events
        public const string ShellWorkspaceShown = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Shown";
        /// <summary>
        /// The shell topics share one prefix that differs from the shorter prefix used by the
        /// PresentationModel topics above.
        /// </summary>
        public const string ShellWorkspaceActivated = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Activated";
        public const string ShellWorkspaceClosed = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Closed";
        public const string ShellWorkspaceClosing = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Closing";
        public const string ShellWorkspaceCreated = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Created";
        /// <summary>
        /// The topic text reads Deativated, not Deactivated, and subscribers must use exactly this
        /// text.
        /// </summary>
        public const string ShellWorkspaceDeactivated = "topic://Torderel.Framework.PresentationModel.Workspaces/ShellWorkspace/Deativated";

        // Data management data item events
        public const string SelectedDataItemChanged = "topic://Torderel.Framework.PresentationModel.SmartParts/IDataItemView/SelectedDataItemChanged";

        // Idle Events
        public const string ApplicationIdleBegin = "topic://Torderel.Framework.PresentationModel/ApplicationIdleBegin";
        /// <summary>
        /// Pairs with ApplicationIdleBegin; the heartbeat topic is separate from the begin and end
        /// pair.
        /// </summary>
        public const string ApplicationIdleEnd = "topic://Torderel.Framework.PresentationModel/ApplicationIdleEnd";
        public const string ApplicationHeartbeat = "topic://Torderel.Framework.PresentationModel/ApplicationHeartbeat";

        /// <summary>
        /// Topic for edits in a notice smart part.
        /// </summary>
        public const string NoticeSmartPartEdit = "topic://Torderel.Framework.PresentationModel.SmartParts/INoticeSmartPart/NoticeSmartPartEdit";

        // Standard shell events
        public const string StandardShellMdiTabChangesOccured = "topic://Torderel.Framework.PresentationModel/StandardShellMdiTabChangesOccured";

        // Navigator
        public const string NavigatorSmartPartCurrentElementChanged = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.CurrentElementChanged";
        /// <summary>
        /// The Changing topic is distinct from the Changed topic above, so subscribers of one do
        /// not receive the other.
        /// </summary>
        public const string NavigatorSmartPartCurrentElementChanging = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.CurrentElementChanging";
        public const string NavigatorSmartPartSearchFailed = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.SearchFailed";
        /// <summary>
        /// The constant name reads Fist while the topic text reads GoToFirstItem; callers must use
        /// the constant name as spelled.
        /// </summary>
        public const string NavigatorSmartPartGoToFistItem = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.GoToFirstItem";
        public const string NavigatorSmartPartGoToLastItem = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.GoToLastItem";
        public const string NavigatorSmartPartGoToPreviousItem = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.GoToPreviousItem";
        public const string NavigatorSmartPartGoToNextItem = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.GoToNextItem";
        public const string NavigatorSmartPartGoToItemIndex = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.GoToItemIndex";
        /// <summary>
        /// Zuordnen and Notiz have their own topics beside the AssignClicked and NoteClicked topics
        /// below; each is matched separately.
        /// </summary>
        public const string NavigatorSmartPartZuordnen = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.Zuordnen";
        public const string NavigatorSmartPartNotiz = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.Notiz";
        public const string NavigatorSmartPartAssignClicked = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.NavigatorSmartPartAssignClicked";
        public const string NavigatorSmartPartNoteClicked = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.NavigatorSmartPartNoteClicked";
        public const string NavigatorChangeAcceptButton = "topic://Torderel.Framework.PresentationModel/INavigatorSmartPart.ChangeAcceptButton";

        // FilterManagementView
        public const string FilterManagementViewFilterDoubleClicked = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.FilterDoubleClick";
        /// <summary>
        /// These topics use dots after PresentationModel instead of a slash, unlike most other
        /// topics here.
        /// </summary>
        public const string FilterManagementViewFilterCopied = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.FilterCopied";
        public const string FilterManagementViewFilterDeleted = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.FilterDeleted";
        public const string FilterManagementViewFilterEditClicked = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.FilterEditClicked";
        public const string FilterManagementViewNewFilterClicked = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.NewFilterClicked";
        public const string FilterManagementViewBeforeFilterDeleted = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.BeforeFilterDeleted";
        public const string FilterManagementViewBeforeFilterCopied = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.BeforeFilterCopied";
        /// <summary>
        /// The topic text uses the shortened form ObjectExplItemCheckedStateChanged, which differs
        /// from the constant name.
        /// </summary>
        public const string FilterManagementViewObjectExplorerItemCheckedStateChanged = "topic://Torderel.Framework.PresentationModel.IFilterManagementView.ObjectExplItemCheckedStateChanged";

        // FilterListControl
        public const string FilterListFilterInfoDoubleClicked = "topic://Torderel.Framework.PresentationModel/IFilterListControl.Info";
        /// <summary>
        /// The topic text ends with New, Changed or Deleted, which is shorter than the constant
        /// name.
        /// </summary>
        public const string FilterListNewFilterClicked = "topic://Torderel.Framework.PresentationModel/IFilterListControl.New";
        public const string FilterListValiditySelectionChanged = "topic://Torderel.Framework.PresentationModel/IFilterListControl.Changed";
        public const string FilterListFilterInfoDeleted = "topic://Torderel.Framework.PresentationModel/IFilterListControl.Deleted";

        // FilterThinControl
        public const string FilterThinBrowsingRequested = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.Browsing";
        /// <summary>
        /// The thin filter topics share the IThinFilterControl prefix.
        /// </summary>
        public const string FilterThinFieldCompare = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.FieldCompare";
        public const string FilterThinFieldValueChanged = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.FieldValueChanged";
        public const string FilterThinFilterChanged = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.FilterChanged";
        public const string FilterThinFilterAccepted = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.FilterAccepted";
        public const string FilterThinFilterCanceled = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.FilterCanceled";

        // IFilterDropDownViewComboBox
        public const string FilterCompareValueValidating = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.CompareValueValidating";
        /// <summary>
        /// Uses the IThinFilterControl prefix even though it is grouped under the drop-down combo
        /// box.
        /// </summary>
        public const string FilterCompareValueValidated = "topic://Torderel.Framework.PresentationModel/IThinFilterControl.CompareValueValidated";

        // CommandBar infrastrucure
        public const string BeforeContextMenuShowing = "topic://Torderel.Framework.PresentationModel/CommandBars/BeforeContextMenuShowing";

        // Goto S-Commands
        public const string GotoSearchStarted = "topic://Torderel.Framework.PresentationModel/GotoSearchProvider/GotoSearchStarted";
        /// <summary>
        /// The finished topic pairs with GotoSearchStarted.
        /// </summary>
        public const string GotoSearchFinished = "topic://Torderel.Framework.PresentationModel/GotoSearchProvider/GotoSearchFinished";
        /// <summary>
        /// Uses the CommandBars path although it is listed with the goto search topics.
        /// </summary>
        public const string SearchSlotWorkspaceCreated = "topic://Torderel.Framework.PresentationModel/CommandBars/SearchSlotWorkspaceCreated";

        // Hyperlink SmartPart
        public const string HyperlinkDocOrgButtonPressed = "topic://Torderel.Framework.PresentationModel/HyperlinkSmartPart/DocOrgButtonPressed";
    }
}
