using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    // Kernschlüssel auslesen
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RsCoreKeyWorkItem")]
    public class RsCoreKeyWorkItem : RaltevanWorkItemBase
    {
        [InjectionConstructor]
        public RsCoreKeyWorkItem()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunRsCoreKey();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RsCoreKeyWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunRsCoreKey()
        {
            Tracer.Information(TraceCategories.Default, "RsCoreKeyWorkItem: RunRsCoreKey");
            IRsCoreKeyService rskey = this.Services.Get<IRsCoreKeyService>();
            if (rskey != null)
                rskey.Read();
        }
    }
}
