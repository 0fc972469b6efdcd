using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Manages the MDI child elements.
    /// This includes some support function for a standard shell extension for the 
    /// <see cref="Torderel.Framework.PresentationModel.Workbenches.StandardShellManageMdiSheetsMenuItemCommand"/> and the
    /// <see cref="Torderel.Framework.PresentationModel.Workbenches.StandardShellManageTabsCommand"/>. However those methods might be
    /// useful for all kinds of customizations and other shells.
    /// </summary>
    public interface IMdiSheetManager
    {
        #region Members of IMdiWindowManager
        /// <summary>
        /// Closes all <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> MDI childs.
        /// </summary>
        /// <remarks>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// <para>
        /// This overload can be useful if you don't want to close all childs of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        bool CloseAllShellWorkspaceMdiChilds();

        /// <summary>
        /// Closes all MDI childs of the specified <see cref="PresentationModel.Workspaces.IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// <para>
        /// This overload can be useful if you don't want to close all childs of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CloseAllMdiChilds([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Closes the active <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> MDI child.
        /// </summary>
        /// <remarks>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// <para>
        /// This overload can be useful if you don't want to close the active child of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        void CloseActiveShellWorkspaceMdiChild();

        /// <summary>
        /// Closes the active MDI child of the specified <see cref="PresentationModel.Workspaces.IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// </para>
        /// <para>
        /// This overload can be useful if you don't want to close the active child of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        void CloseActiveMdiChild([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Closes all but the active <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> MDI child.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// that child will be skipped.
        /// </para>
        /// <para>
        /// This overload can be useful if you don't want to close the active child of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        void CloseAllButActiveShellWorkspaceMdiChild();

        /// <summary>
        /// Closes all but the active MDI child of the specified <see cref="PresentationModel.Workspaces.IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// that child will be skipped.
        /// </para>
        /// <para>
        /// This overload can be useful if you don't want to close the active child of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </para>
        /// </remarks>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        void CloseAllButActiveMdiChilds([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Gets the number of MDI childs of the specified <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// This overload can be useful if you don't want to count the childs of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </remarks>
        /// <returns>The number of childs found.</returns>
        int GetNumberOfShellWorkspaceMdiChilds();

        /// <summary>
        /// Gets the number of MDI childs of the specified <see cref="PresentationModel.Workspaces.IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// This overload can be useful if you don't want to count the childs of an <see cref="IMdiWorkspace"/>,
        /// that also provides sub <see cref="IMdiWorkspace"/> childs.
        /// </remarks>
        /// <returns>
        /// The number of childs found.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        int GetNumberOfMdiChilds([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Starts a new vertical sheet group.
        /// </summary>
        /// <remarks>
        /// This requires an <see cref="IMdiWorkspace"/> to allow the creation of new sheet groups.
        /// <para>
        /// <list type="bullet">
        /// <item>
        /// In case of unsaved data, which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned. 
        /// </item>
        /// <item>
        /// In case the sheet group <i> vertical </i> is already existing, no changes apply.
        /// </item>
        /// <item>
        /// The current active sheet is moved to the new sheet group automatically.
        /// </item>
        /// </list>
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        void NewVerticalSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Starts a new horizontal sheet group.
        /// </summary>
        /// <remarks>
        /// This requires an <see cref="IMdiWorkspace"/> to allow the creation of new sheet groups.
        /// <para>
        /// <list type="bullet">
        /// <item>
        /// In case of unsaved data, which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned. 
        /// </item>
        /// <item>
        /// In case the sheet group <i> horizonatal </i> is already existing, no changes apply.
        /// </item>
        /// <item>
        /// The current active sheet is moved to the new sheet group automatically.
        /// </item>
        /// </list>
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        void NewHorizontalSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Moves the current active sheet to the next sheet group on the right side.
        /// </summary>
        /// <remarks>
        /// This requires an <see cref="IMdiWorkspace"/> to allow sheet group moves.
        /// In case of unsaved data, which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned. 
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        void MoveToNextSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Moves the current active sheet to the next sheet group on the left side.
        /// </summary>
        /// <remarks>
        /// This requires an <see cref="IMdiWorkspace"/> to allow sheet group moves.
        /// In case of unsaved data, which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned. 
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        void MoveToPreviousSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Checks if a new vertical TabControl can be created for the MDI childs
        /// of the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <returns>
        /// <see langword="true"/> in case none exists, else <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => false")]
        bool CanCreateNewVerticalSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Checks if a new horizontal TabControl can be created for the MDI childs
        /// of the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        [ContractAnnotation("mdiWorkspace:null => false")]
        bool CanCreateNewHorizontalSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// <see langword="true"/> in case a first TabControl exists, and a second TabControl
        /// can be created for the MDI childs of the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <returns>
        /// <see langword="true"/> in case a first TabControl exists, and a second TabControl
        /// can be created for the MDI childs of the specified <see cref="IMdiWorkspace"/>,
        /// else <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => false")]
        bool CanMoveToNextSheetGroup(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// <see langword="true"/> in case a second TabControl exists, and the active MDI child
        /// can be moved to the left TabControl.
        /// </summary>
        /// <param name="mdiWorkspace">
        /// The target <see cref="IMdiWorkspace"/></param>
        /// <returns>
        /// <see langword="true"/> in case a second TabControl exists, and the active MDI child
        /// can be moved to the left TabControl, else <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => false")]
        bool CanMoveToPreviousSheetGroup(IMdiWorkspace mdiWorkspace);
        #endregion // Members of IMdiWindowManager

        #region Standard shell
        /// <summary>
        /// The standard <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> as <see cref="IMdiWorkspace"/>.
        /// </summary>
        IMdiWorkspace StandardShellWorkspaceAsMdiWorkspace { get; set; }

        /// <summary>
        /// Checks if the active tab page of the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>
        /// can be closed.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> when the TabControl contains more than a single TabPage,
        /// else <see langword="false"/>.
        /// </returns>
        bool CanCloseShellWorkspaceActiveTab();

        /// <summary>
        /// Checks if the active tab of the specified <see cref="IMdiWorkspace"/>
        /// can be closed.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/>, the respective active TabPage of the
        /// sub is taken into account.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <returns>
        /// <see langword="true"/> when the TabControl contains more than a single TabPage,
        /// else <see langword="false"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CanCloseActiveTab([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Checks if all closable tabs of the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> can be closed.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> one or more TabPages are closable, else <see langword="false"/>.
        /// </returns>
        /// <remarks>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </remarks>
        bool CanCloseAllShellWorkspaceClosableTabs();

        /// <summary>
        /// Checks if all closable tabs of the <see cref="IMdiWorkspace"/>
        /// can be closed.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> one or more TabPages are closable, else <see langword="false"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed. 
        /// </para>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/> all respective active TabPages are
        /// taken into account as well.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CanCloseAllClosableTabs([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Checks if all closable tabs but the active one of 
        /// the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/> 
        /// can be closed.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> in case at least two TabPages are available, else <see langword="false"/>.
        /// </returns>
        /// <remarks>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </remarks>
        bool CanCloseAllButActiveShellWorkspaceClosableTabs();

        /// <summary>
        /// Checks if all closable tabs but the active one of 
        /// the specified <see cref="IMdiWorkspace"/> can be closed.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> in case at least two TabPages are available, else <see langword="false"/>.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed. 
        /// </para>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/> all respective active TabPages are
        /// taken into account as well.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CanCloseAllButActiveClosableTabs([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Returns the number of closable tabs of the
        /// the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </remarks>
        /// <returns>The number of closable tabs.</returns>
        int GetNumberOfShellWorkspaceClosableTabs();

        /// <summary>
        /// Returns the number of closable tabs of the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed. 
        /// </para>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/> all respective active TabPages are
        /// taken into account as well.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <returns>The number of closable tabs.</returns>
        int GetNumberOfClosableTabs(IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Closes all closable tabs of the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </para>
        /// </remarks>
        bool CloseAllShellWorkspaceClosableTabs();

        /// <summary>
        /// Closes all closable tabs of the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// the process will be aborted and <see langword="false"/> will be returned.
        /// </para>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </para>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/> all respective active TabPages are
        /// taken into account as well.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CloseAllClosableTabs([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Closes all but the active closable tabs of the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// that TabPage will be skipped.
        /// </para>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </para>
        /// </remarks>
        bool CloseAllButActiveShellWorkspaceClosableTabs();

        /// <summary>
        /// Closes all but the active closable tabs of the the specified <see cref="IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case of unsaved data which requires a permission to be closed,
        /// that TabPage will be skipped.
        /// </para>
        /// <para>
        /// Closable tabs are the ones containing a <see cref="ISmartPart"/>, which
        /// doesn't dash the possibility of being closed.
        /// </para>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/> all respective active TabPages are
        /// taken into account as well.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool CloseAllButActiveClosableTabs([NotNull] IMdiWorkspace mdiWorkspace);

        /// <summary>
        /// Selects the next tab of the <see cref="Torderel.Framework.PresentationModel.Workspaces.IShellWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case the current selected tab is the last one, the first
        /// one will be selected.
        /// </para>
        /// </remarks>
        bool SelectShellWorkspaceNextTab();

        /// <summary>
        /// Selects the next tab of the<see cref="PresentationModel.Workspaces.IMdiWorkspace"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// In case the passed <see cref="IMdiWorkspace"/>
        /// provides sub <see cref="IMdiWorkspace"/>, the selection is processes in a
        /// hierarchical way:
        /// </para>
        /// <para>
        /// Traversing begins with the leave of the last selected TabPage of the the root mdiWorkspace.
        /// In case the respective leave provides a sub <see cref="IMdiWorkspace"/>,.
        /// its next tab will be selected.
        /// </para>
        /// <para>
        /// In case the back traversing reaches the root mdiWorkspace's parent again,
        /// the next TabPage of the root's will again be taken.
        /// This can also mean, that all towards the root connected next TabPages are selcected.
        /// </para>
        /// </remarks>
        /// <param name="mdiWorkspace">The target <see cref="IMdiWorkspace"/></param>
        /// <exception cref="ArgumentNullException">
        /// When the argument mdiWorkspace is <see langword="null"/>.
        /// </exception>
        [ContractAnnotation("mdiWorkspace:null => halt")]
        bool SelectNextTab([NotNull] IMdiWorkspace mdiWorkspace);
        #endregion // Standard shell

        #region Events
        /// <summary>
        /// Raised when the tabs of the standard shell change; a topic of the same name,
        /// StandardShellMdiTabChangesOccured, exists in EventTopics with a different spelling.
        /// </summary>
        event EventHandler StandardShellMdiTabChangesOccurred;
        #endregion // Events
    }
}
