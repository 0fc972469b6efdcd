using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Workspaces
{
   /// <summary>Interface defines a container for workspaces</summary>
   public interface IWorkspaceManager
   {
       #region Constants, Elements, Enums, Properties

       /// <summary>Gets all workspaces</summary>
       [NotNull]
       ReadOnlyCollection<IWorkspace> Workspaces
       {
           // Read-only view; it changes only through AddWorkspace, AddNewWorkspace and
           // RemoveWorkspace.
           get;
       }
       #endregion

       #region Methods

       /// <summary>Will add the workspace to the workspace-collection</summary>
       /// <param name="workspace">Workspace to add</param>
       /// <param name="targetWorkItem">WorkItem to add the workspace to</param>
       [ContractAnnotation("workspace:null => halt; targetWorkItem:null => halt")]
       void AddWorkspace([NotNull]IWorkspace workspace, [NotNull]UIWorkItem targetWorkItem);

       /// <summary>Adds a new workspace within the workspace-collection</summary>
       /// <param name="workspaceType">Type of the new workspace</param>
       /// <param name="targetWorkItem">Reference to the target workitem</param>
       /// <returns>Reference to the newly created workspace</returns>
       [NotNull]
       [ContractAnnotation("workspaceType:null => halt; targetWorkItem:null => halt")]
       IWorkspace AddNewWorkspace(string workspaceKey, [NotNull]System.Type workspaceType, [NotNull]UIWorkItem targetWorkItem);

       /// <summary>Adds a new workspace within the workspace-collection</summary>
       /// <param name="typeCatalogKey">Key of the new workspace's type</param>
       /// <param name="targetWorkItem">Reference to the target workitem</param>
       /// <returns>Reference to the newly created workspace</returns>
       [NotNull]
       [ContractAnnotation("typeCatalogKey:null => halt; targetWorkItem:null => halt")]
       IWorkspace AddNewWorkspace(string workspaceKey, [NotNull]string typeCatalogKey, [NotNull]UIWorkItem targetWorkItem);

	    /// <summary>Searches for the given workspace.</summary>
	    /// <param name="workspaceKey">Workspace key</param>
	    /// <param name="targetWorkItem">Workitem for which to get the workspace</param>
	    /// <returns>Workspace with the given key from the given workitem or null</returns>
	    [CanBeNull]
	    [ContractAnnotation("workspaceKey:null => halt; targetWorkItem:null => halt")]
	    IWorkspace GetWorkspace([NotNull]string workspaceKey, [NotNull]UIWorkItem targetWorkItem);

		/// <summary>Searches for the given workspace.</summary>
		/// <param name="workspaceKey">Workspace key</param>
		/// <param name="workItemKey">Name of the workitem for which to get the workspace</param>
		/// <returns>Workspace with the given key from the given workitem or null</returns>
		[CanBeNull]
        [ContractAnnotation("workspaceKey:null => halt; workItemKey:null => halt")]
        IWorkspace GetWorkspace([NotNull]string workspaceKey, [NotNull]string workItemKey);

		/// <summary>Will remove the workspace from the collection</summary>
		/// <param name="workspaceToRemove">Workspace to remove</param>
		/// <param name="targetWorkItem">Reference to the target workitem</param>
		[ContractAnnotation("workspaceToRemove:null => halt; targetWorkItem:null => halt")]
        void RemoveWorkspace([NotNull]IWorkspace workspaceToRemove, [NotNull]UIWorkItem targetWorkItem);

		/// <summary>Will remove the workspace from the collection</summary>
		/// <param name="workspaceToRemoveKey">Key of the workspace to remove</param>
		/// <param name="targetWorkItem">Reference to the target workitem</param>
		[ContractAnnotation("workspaceToRemoveKey:null => halt; targetWorkItem:null => halt")]
        void RemoveWorkspace([NotNull]string workspaceToRemoveKey, [NotNull]UIWorkItem targetWorkItem);
		#endregion

	}
}
