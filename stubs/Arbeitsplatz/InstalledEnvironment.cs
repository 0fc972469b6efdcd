// Stand-in for the vendor's desktop host ("Arbeitsplatz"), which is not part of this source tree: its service
// describing the installed products (IInstalledEnvironmentManager, as the checklists (Torderel.VGS.BusinessCore.MainController) declare it), answered from
// the configuration database's inventory of components. Loaded as a plug-in, it joins the root work item's services.
namespace Torderel.Arbeitsplatz.Core
{
    using System.Linq;
    using Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services;
    using Torderel.ConfigDB;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;

    [Service(typeof(IInstalledEnvironmentManager))]
    public class InstalledEnvironmentManager : IInstalledEnvironmentManager
    {
        /// <summary>The component id of ProCheck (the checklists).</summary>
        public const string ProCheckComponentId = "K0008032";

        private readonly WorkItem workItem;

        public InstalledEnvironmentManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>The products as the inventory holds them now.</summary>
        public IInstalledEnvironment GetInstalledEnvironment()
        {
            IConfigDB configDb = this.workItem.RootWorkItem.Services.Get<IConfigDBManager>(true).ConfigDB;
            return new InstalledEnvironment(configDb.GetComponents().Any(c => c.ComponentId == ProCheckComponentId));
        }

        private sealed class InstalledEnvironment : IInstalledEnvironment
        {
            public InstalledEnvironment(bool proCheckInstalled)
            {
                this.ProCheckInstalled = proCheckInstalled;
            }

            /// <summary>The lawyer suite is not among the installable products here.</summary>
            public bool IsPhantasyPro => false;

            public bool ProCheckInstalled { get; }
        }
    }
}
