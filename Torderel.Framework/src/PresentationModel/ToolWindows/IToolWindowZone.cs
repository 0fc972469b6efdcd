using System.Collections.ObjectModel;
using System.Drawing;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
	/// <summary>Object for managing the layout of a number of toolwindows</summary>
    public interface IToolWindowZone : IKeyedObject
    {
        #region Constants, Elements, Enums, Properties

        /// <summary> Gets all child groups</summary>
        [NotNull]
        ReadOnlyCollection<IToolWindowGroup> Groups
        {
            // Read-only view; groups are changed only through AddNewGroup and RemoveGroup.
            get;
        }

        /// <summary>Define or retrieve the visibility of the header region of the zone</summary>
        bool HeaderVisible
        {
            get;
            set;
        }

        /// <summary>Holds the height of the docked zone rectangular, this applies to group docked on the top or bottom of a host container</summary>
        int Height
        {
            get;
            // Height applies only when the zone is docked at the top or bottom, Width only when it
            // is docked at the left or right.
            set;
        }

        /// <summary>Holds the width of the docked zone rectangle, this applies to group docked on the left or right side of a host container</summary>
        int Width
        {
            get;
            set;
        }

        /// <summary>Retrieve or updates the zone's position. For tool-windows, non-fixed zones and host-managed window position is Point.Empty (local origin of the window).
        /// For fixed and global zones the position is relative to the host-window's position.</summary>
        Point Position
        {
            get;
            // Point.Empty for non-fixed zones; for fixed and global zones it is an offset from the
            // host window, for example (10, 20) is 10 pixels right and 20 down from the host
            // origin.
            set;
        }

        /// <summary>Holds the host that owns the zone (get only)</summary>
        IToolWindowHost Host
        {
            get;
        }

        /// <summary>True if this zone is a fixed zone (get only)</summary>
        bool IsFixed
        {
            // Fixed zones are created by AddNewFixedZone, whose default keys start with "fixed";
            // other zones use "zone".
            get;
        }

        /// <summary>Holds the name of the zone which is synonymous with the zone-key (get only)</summary>
        string Name
        {
            // Same as the zone key, so it must be unique within the host.
            get;
        }

        /// <summary>Holds the location of the zone relative to the host form</summary>
        ToolWindowZoneLocation Location
        {
            get;
            // Settable, so a zone can move between sides; Floating places it outside the host.
            set;
        }

        /// <summary>Holds the platform-object (get only)</summary>
        object PlatformObject
        {
            get;
        }

        /// <summary>Headline text of the tool window. If empty no headline is shown.</summary>
        string Text
        {
            get;
            // An empty string hides the headline completely.
            set;
        }

        /// <summary> Gets all child tool windows</summary>
        [NotNull]
        ReadOnlyCollection<IToolWindow> Windows
        {
            // Collects the windows of all groups in the zone into one read-only view.
            get;
        }
        #endregion

        #region Methods

        /// <summary>Will create a new sub-group within the zone using the internal collection of types to determine the type created</summary>
        /// <param name="groupName"> Name of the group within the window</param>
        /// <param name="groupStyle">Style of the group</param>
        /// <returns>reference to the new group</returns>
        [NotNull]
        [ContractAnnotation("groupName:null => halt")]
        IToolWindowGroup AddNewGroup([NotNull]string groupName, ToolWindowGroupStyle groupStyle);

        /// <summary>Will create a new sub-group within the zone using a user provided key and using the internal collection of types to determine the type created</summary>
        /// <param name="groupKey">Key used to identify the group</param>
        /// <param name="groupName"> Name of the group within the window</param>
        /// <param name="groupStyle">Style of the group</param>
        /// <returns>reference to the new group</returns>
        [NotNull]
        [ContractAnnotation("groupKey:null => halt; groupName:null => halt")]
        IToolWindowGroup AddNewGroup([NotNull]string groupKey, [NotNull]string groupName, ToolWindowGroupStyle groupStyle);


        /// <summary>Will find all sub-groups within the zone contents using a delegate to match the sub-group object</summary>
        /// <param name="match">Predicate delegate to use to compare the tool windows</param>
        /// <returns>Reference to the ToolWindow that the delegate matched</returns>
        [NotNull]
        [ContractAnnotation("match:null => halt")]
        ReadOnlyCollection<IToolWindowGroup> FindAllGroups([NotNull]System.Predicate<IToolWindowGroup> match);

        /// <summary>Will find all sub-groups within the zone contents using a delegate to match the sub-group object</summary>
        /// <param name="match">Predicate delegate to use to compare the tool windows</param>
        /// <returns>Reference to the ToolWindow that the delegate matched</returns>
        [CanBeNull]
        [ContractAnnotation("match:null => halt")]
        IToolWindowGroup FindGroup([NotNull]System.Predicate<IToolWindowGroup> match);

        /// <summary>Gets the group with the specified key</summary>
        /// <param name="groupKey">The key that identifies the group</param>
        /// <returns>Reference to the matching group</returns>
        [CanBeNull]
        [ContractAnnotation("groupKey:null => halt")]
        IToolWindowGroup GetGroup([NotNull]string groupKey);

        /// <summary>Removes all child groups from the zone</summary>
        void RemoveAllGroups();

        /// <summary>Will remove the group with the specified group key </summary>
        /// <param name="groupKey">Key used to identify the relevant group</param>
        [ContractAnnotation("groupKey:null => halt")]
        void RemoveGroup([NotNull]string groupKey);

        /// <summary>Removes the supplied group from the zone</summary>
        /// <param name="groupToRemove">Reference to the group to remove</param>
        [ContractAnnotation("groupToRemove:null => halt")]
        void RemoveGroup([NotNull]IToolWindowGroup groupToRemove);
        #endregion
    }
}
