using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>Interface defines a host and a container for toolwindows</summary>
    public interface IToolWindowHost : IKeyedObject
    {
        #region Constants, Elements, Enums, Properties

        /// <summary>Holds the platform-object that is hosting the HostingRenderer</summary>
        object PlatformObject
        {
            // Holds the platform object, typed as object so the contract does not depend on one UI
            // toolkit.
            get;
        }

		/// <summary>Holds a reference to the controlling manager that construct and host of this interface</summary>
		IToolWindowManager Manager
		{ 
			// Read-only; it is the manager whose AddNewHost or CloneHost created this host.
			get;
		}

		/// <summary>Holds a reference to the internal collection of zones that the host knows about</summary>
		[NotNull]
        ReadOnlyCollection<IToolWindowZone> Zones
        {
            // Read-only view; zones are changed only through AddNew*Zone and RemoveZone.
            get;
        }

        /// <summary> Gets the object to which this host is attached (Form in Classic.NET, StatusStrip in WPF)</summary>
        object HostingContainer
        {
            // Null while detached; set by Attach and given back by Detach.
            get;
        }
        #endregion

        #region Methods

        /// <summary>Adds a new zone to the host</summary>
        /// <param name="zoneKey">Defines the name of the fixed zone</param>
        /// <param name="zoneName">Zone Name</param>
        /// <param name="zoneLocation">Zone Location</param>
        /// <returns>Reference to the newly created zone</returns>
        [NotNull]
        [ContractAnnotation("zoneKey:null => halt; zoneName:null => halt")]
        IToolWindowZone AddNewFixedZone([NotNull]string zoneKey, [NotNull]string zoneName, ToolWindowZoneLocation zoneLocation);

        /// <summary>Adds a new zone to the host using a default zone key starting with "fixed" and an incremental index</summary>
        /// <param name="zoneName">Zone Name</param>
        /// <param name="zoneLocation">Zone Location</param>
        /// <returns>Reference to the newly created zone</returns>
        [NotNull]
        [ContractAnnotation("zoneName:null => halt")]
        IToolWindowZone AddNewFixedZone([NotNull]string zoneName, ToolWindowZoneLocation zoneLocation);

        /// <summary>Adds a new zone to the host</summary>
        /// <param name="zoneKey">Defines the name of the zone</param>
        /// <param name="zoneName">Zone Name</param>
        /// <param name="zoneLocation">Zone Location</param>
        /// <returns>Reference to the newly created zone</returns>
        [NotNull]
        [ContractAnnotation("zoneKey:null => halt; zoneName:null => halt")]
        IToolWindowZone AddNewZone([NotNull]string zoneKey, [NotNull]string zoneName, ToolWindowZoneLocation zoneLocation);

        /// <summary>Adds a new zone to the host using a default zone key starting with "zone" and an incremental index</summary>
        /// <param name="zoneName">Zone Name</param>
        /// <param name="zoneLocation">Zone Location</param>
        /// <returns>Reference to the newly created zone</returns>
        [NotNull]
        [ContractAnnotation("zoneName:null => halt")]
        IToolWindowZone AddNewZone([NotNull]string zoneName, ToolWindowZoneLocation zoneLocation);

        /// <summary>Will attach the host to the specified HostingContainer. All tool windows wil be shown in the HostingContainer.</summary>
        /// <param name="hostingContainer">The HostingContainer to use to host this host.</param>
        [ContractAnnotation("hostingContainer:null => halt")]
        void Attach([NotNull]object hostingContainer);

		/// <summary>Will attach the host to the specified HostingContainer. All tool windows wil be shown in the HostingContainer.</summary>
		/// <param name="hostingContainer">The HostingContainer to use to host this host.</param>
		/// <param name="activateFirstToolWindow">If true activates the first toolwindow in that host. If false,activates the activated window.</param>
		[ContractAnnotation("hostingContainer:null => halt")]
        void Attach([NotNull]object hostingContainer, bool activateFirstToolWindow);
        /// <summary>Detaches host from hosting container.</summary>
        /// <returns>The detached hosting container object. That is usually a Form in a form-based UI or a StatusStrip in a menu/statusbar-based UI.</returns>
        object Detach();

		/// <summary>Will find all tool windows within the TypedObjectDictionary using a delegate to match the tool window object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>Reference to the ToolWindow that the delegate matched</returns>
		[Pure]
		[NotNull]
        [ContractAnnotation("match:null => halt")]
        ReadOnlyCollection<IToolWindow> FindAllToolWindows ([NotNull]Predicate<IToolWindow> match);

		/// <summary>Will find all tool windows within the TypedObjectDictionary using a delegate to match the tool window object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>The matching tool window or null</returns>
		[Pure]
		[CanBeNull]
        [ContractAnnotation("match:null => halt")]
        IToolWindow FindToolWindow ([NotNull]Predicate<IToolWindow> match);

		/// <summary>Will find all sub-groups within the zone contents using a delegate to match the sub-group object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>The matching tool-windows group or null</returns>
		[Pure]
		[CanBeNull]
        [ContractAnnotation("match:null => halt")]
        IToolWindowGroup FindToolWindowGroup([NotNull]Predicate<IToolWindowGroup> match);

		/// <summary>Will find all sub-groups within the zone contents using a delegate to match the sub-group object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>The matching tool window zone or null</returns>
		[Pure]
		[CanBeNull]
        [ContractAnnotation("match:null => halt")]
        IToolWindowZone FindToolWindowZone([NotNull]Predicate<IToolWindowZone> match);

		/// <summary>Gets the zone with the specified key</summary>
		/// <param name="zoneKey">The key that identifies the zone</param>
		/// <returns>Reference to the matching zone</returns>
		[Pure]
		[CanBeNull]
        [ContractAnnotation("zoneKey:null => halt")]
        IToolWindowZone GetZone([NotNull]string zoneKey);

		/// <summary>Removes all zones</summary>
		void RemoveAllZones();

		/// <summary>Removes the zone with the specified key</summary>
		/// <param name="zoneKey">The key that identifies the zone</param>
		[ContractAnnotation("zoneKey:null => halt")]
        void RemoveZone([NotNull]string zoneKey);
		/// <summary>Removes the supplied zone from zone collection. The zone being removed will be disposed. The global zones could not be removed.</summary>
		/// <param name="zoneToRemove">Reference to the zone to remove</param>
 		[ContractAnnotation("zoneToRemove:null => halt")]
        void RemoveZone([NotNull]IToolWindowZone zoneToRemove);

		/// <summary>Resets the the IsHostSettingsDirty property value to false</summary>
		void ResetSettingsIsDirty();

        /// <summary>Puts host into "update-mode". In this mode all tool window changes will not immediately update the UI. Must be paired with EndUpdate.</summary>
        void BeginUpdate();

		/// <summary>In update mode indicates that changes are pending. This will be result in not updating the respective toolbar menu items or the window list menu.</summary>
		bool IsUpdating
		{ 
			// Stays true from BeginUpdate until the paired EndUpdate; while it is true, menu items
			// and the window list are not refreshed.
			get;
		}

		/// <summary>Leaves "update-mode". A paired call to BeginUpdate is required first.</summary>
		void EndUpdate();

		/// <summary>Leaves "update-mode". A paired call to BeginUpdate is required first.</summary>
		/// <param name="invalidate">Indicates whether the host shall be invalidated</param>
		void EndUpdate(bool invalidate);

		/// <summary>Reorganizes the tool window groups of the host</summary>
		void ReorganizeGroups();

        /// <summary>
        /// Shows/hides all managed toolwindows and returns the container defining the region for the full screen mode back to the WorkItem.
        /// If more than one Toolwindowhost exists, then a hosts-manager has to decide on relevance of the calls. 
        /// Any flyout from an auto-hide window or tab-group may interfere with the full-screen mode. Flyouts will be closed when entering full screen mode and the auto-hide settings will be restored on leaving the full screen mode.
        /// </summary>
        /// <param name="value">True if in fullscreen mode</param>
        void SetTheaterMode(bool value);

        /// <summary>
        /// Toggles the visibility of docked toolwindows and full screen mode. The floating windows will not changed.
        /// If more than one Toolwindowhost exists, then a hosts-manager has to decide on relevance of the calls. (a host-manager is mandatory for a clean implementation)
        /// </summary>
        /// <param name="value">True if in fullscreen mode</param>
        /// <param name="toolWindowIgnored">The name of the toolwindow which shall be ignored, i. e. which shall stay visible</param>
        [ContractAnnotation("toolWindowIgnored:null => halt")]
        void SetTheaterMode(bool value, [NotNull]string toolWindowIgnored);

        /// <summary>Holds the information whether all managed toolwindows are currently visible</summary>
        /// <returns>True if no toolwindow is visible</returns>
        [Pure]
        bool CanSetTheaterMode();

        /// <summary>Holds the information whether all managed toolwindows (except toolwindow of name "toolWindowIgnored") are currently invisible</summary>
        /// <param name="toolWindowIgnored">The name of the toolwindow which shall be ignored</param>
        /// <returns>True if no toolwindow is visible</returns>
        [Pure]
        bool CanSetTheaterMode(string toolWindowIgnored);

		/// <summary>Raised when the pinning location of any child-tool-window has changed</summary>
		event EventHandler PinningChanged;

		/// <summary>Raised when the visibility state of any child-tool-window has changed or when both, the active child-tool-window and its visibility state, have changed.</summary>
		event EventHandler VisibleChanged;

		/// <summary>Raised when the visibility state of any child-tool-window has changed</summary>
		event EventHandler<ToolWindowEventArgs> ToolWindowVisibleChanged;

		/// <summary>Raised when the visibility state of any child-tool-window is about to change</summary>
		event EventHandler<CancelableToolWindowEventArgs> ToolWindowVisibleChanging;

		/// <summary>Raised when activating the ToolWindow</summary>
		event EventHandler<ToolWindowEventArgs> ToolWindowActivated;

		/// <summary>Raised when the pinning location of any child-tool-window is about to change</summary>
		event EventHandler<CancelableToolWindowEventArgs> ToolWindowFloatingStateChanging;

		/// <summary>Raised right before showing the ToolWindow in FlyOut as WPF RootVisual</summary>
		event EventHandler<CancelableToolWindowEventArgs> ToolWindowBeforeShowFlyOut;

		/// <summary>Raised after hiding the ToolWindow in FlyOut</summary>
		event EventHandler<ToolWindowEventArgs> ToolWindowAfterHideFlyOut;

		/// <summary>Raised when the pinning location of any child-tool-window has changed</summary>
		event EventHandler<ToolWindowEventArgs> ToolWindowFloatingStateChanged;

		#endregion
	}
}
