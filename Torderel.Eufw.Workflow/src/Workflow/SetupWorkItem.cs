using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Eufw.Interface.Setup.V1;
using Torderel.Interop.DVEuFwWkMain003;

namespace Torderel.Eufw.Workflow
{
    [WorkItem("Torderel.Eufw.Workflow.SetupWorkItem")]
    public class SetupWorkItem : UIWorkItem
    {
        private DVFWSetup setup = new DVFWSetupClass();

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            setup.ShowDialog();
            // ShowDialog blocks until the setup dialog closes, so the work item terminates only
            // after the user is done.
            Terminate();
        }
    }
}
