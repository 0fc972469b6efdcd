namespace Torderel.ProCheckPro.Components.Interface
{
    using Torderel.VGS.Data;

    /// <summary>
    /// The navigation work item of ProCheck (Torderel.ProCheckPro.Components.Navigation.ItemExplorerWorkItem)
    /// as the importer uses it.
    /// </summary>
    public interface INavigationExplorerWorkItem
    {
        /// <summary>
        /// Reloads the tree after an import made through this interface usage.
        /// </summary>
        void RefreshTreeViaInterfaceUsage();

        /// <summary>
        /// Shows the tree entry of an imported item in the navigation.
        /// </summary>
        void AddTreeEntry(ImporterItem importerItem);
    }
}

namespace Torderel.ProCheckPro.Application.Interface
{
    /// <summary>
    /// ProCheck's content service: shows a process.
    /// </summary>
    public interface IContentManager
    {
        void ShowProcess(int processId, int processVersion);
    }
}
