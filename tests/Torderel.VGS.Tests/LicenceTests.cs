using Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.BusinessCore.MainController.Business;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// A checklist opens in a tab only with the checklist licence (K0008032) when ProCheck is
    /// installed; without a licence provider no licence is granted.
    /// </summary>
    public class LicenceTests
    {
        [Fact]
        public void ChecklistDoesNotOpenWithoutLicence()
        {
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());
            root.Services.Add<IInstalledEnvironmentManager>(new InstalledProCheck());
            var controller = new BusinessController(root);

            controller.InitData(5);
            controller.InitProcessData(6, 1);

            Assert.Empty(controller.TabControlData);
            Assert.Null(controller.ActualSelectedTabDataBase);
        }

        private sealed class InstalledProCheck : IInstalledEnvironmentManager, IInstalledEnvironment
        {
            public bool IsPhantasyPro => false;

            public bool ProCheckInstalled => true;

            public IInstalledEnvironment GetInstalledEnvironment() => this;
        }
    }
}
