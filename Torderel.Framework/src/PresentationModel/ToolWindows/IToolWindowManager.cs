using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
	/// <summary>Interface defines a container for hosts</summary>
    public interface IToolWindowManager
    {
        #region Constants, Elements, Enums, Properties

        /// <summary>Gets all host of ToolWindows</summary>
        [NotNull]
        ReadOnlyCollection<IToolWindowHost> Hosts
        {
            // Read-only view; hosts enter it through AddNewHost or CloneHost and leave it through
            // RemoveHost.
            get;
        }
        #endregion

        #region Methods

        /// <summary>Adds a new host to the manager</summary>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <returns>Reference to the newly created host</returns>
        [NotNull]
        [ContractAnnotation("targetWorkItem:null => halt")]
        IToolWindowHost AddNewHost([NotNull]UIWorkItem targetWorkItem);

        /// <summary>Adds a new host to the manager</summary>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <param name="blueprintKey">Reference to the blueprint key</param>
        /// <returns>Reference to the newly created host</returns>
        [NotNull]
        [ContractAnnotation("targetWorkItem:null => halt; blueprintKey:null => halt")]
        IToolWindowHost AddNewHost([NotNull]UIWorkItem targetWorkItem, [NotNull]string blueprintKey);

        /// <summary>Adds a new host to the manager</summary>
        /// <param name="hostKey">Host Key</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <returns>Reference to the newly created host</returns>
        [NotNull]
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt")]
        IToolWindowHost AddNewHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

        /// <summary>Adds a new host to the manager</summary>
        /// <param name="hostKey">Host Key</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <param name="blueprintKey">Reference to the blueprint key</param>
        /// <returns>Reference to the newly created host</returns>
        [NotNull]
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt; blueprintKey:null => halt")]
        IToolWindowHost AddNewHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem, [NotNull]string blueprintKey);

        /// <summary>Adds a new host to the manager</summary>
        /// <param name="hostKey">Host Key</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <param name="blueprintKey">Reference to the blueprint key</param>
        /// <param name="settingsContextKey">Key that is used to identify the persistence context used to load and restore this host's settings persisted of different host on other workitems.</param>
        /// <returns>Reference to the newly created host</returns>
        [NotNull]
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt; blueprintKey:null => halt; settingsContextKey:null => halt")]
        IToolWindowHost AddNewHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem, [NotNull]string blueprintKey, string settingsContextKey);

		/// <summary>Clones a existing host to the manager</summary>
		/// <param name="hostKey">Host Key</param>
		/// <param name="targetWorkItem">Reference to the target workitem</param>
		/// <param name="cloneHostKey">Host Key of the new Host</param>
		/// <param name="cloneTargetWorkItem">Reference to the target workitem of the new Host</param>
		/// <returns>Reference to the newly created host</returns>
		[NotNull]
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt; cloneTargetWorkItem:null => halt")]
        IToolWindowHost CloneHost(string hostKey, [NotNull]UIWorkItem targetWorkItem, string cloneHostKey, UIWorkItem cloneTargetWorkItem);
        #endregion

        /// <summary>Will find a host that resides in any hosting work-item of where on of the hosting work-items is the neighbor of the specified work-item</summary>
        /// <param name="hostKey">Key of the host to find</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        /// <returns>Reference to the specified host or null if nothing was found</returns>
        [Pure]
        [CanBeNull]
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt")]
        IToolWindowHost GetHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

        /// <summary>Removes the specified host from the manager</summary>
        /// <param name="hostToRemove">Host to remove</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        [ContractAnnotation("hostToRemove:null => halt; targetWorkItem:null => halt")]
        void RemoveHost([NotNull]IToolWindowHost hostToRemove, [NotNull]UIWorkItem targetWorkItem);

        /// <summary>Removes the specified host from the manager</summary>
        /// <param name="hostKey">Key to the host to remove</param>
        /// <param name="targetWorkItem">Reference to the target workitem</param>
        [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt")]
        void RemoveHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

	    /// <summary>Raised when a new host has been registered</summary>
	    event EventHandler<ToolWindowHostEventArgs> ToolWindowHostAdded;

	    /// <summary>Raised when a host is about to be removed</summary>
	    event EventHandler<ToolWindowHostEventArgs> ToolWindowHostRemoving;

	    /// <summary>Raised when a host was removed</summary>
	    event EventHandler<ToolWindowHostEventArgs> ToolWindowHostRemoved;
    }
}
