using Torderel.VGS.BusinessCore.MainController.Data;
using Torderel.VGS.Data;

namespace Torderel.ProCheckViewer.Business
{
    /// <summary>
    /// Search fields under the names SearchControllerViewer uses (values of Torderel.VGS.BusinessCore.MainController's SearchField).
    /// </summary>
    internal enum ISearchType
    {
        ProcessName = SearchField.ProcessName
    }

    /// <summary>
    /// Activity types under the names SearchControllerViewer uses (values of IActivityBase.ActivityType).
    /// </summary>
    internal enum IShortProcessType
    {
        ProcessInfo = ActivityType.ProcessInformation
    }
}
