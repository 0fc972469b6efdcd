using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Opens the template management window with the list of templates.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlVerwaltWorkItem")]
    [ActionContext("WorkItem")]
    public class IndivVorlVerwaltWorkItem : RaltevanWorkItemBase
    {
        /// <summary>
        /// Caller sets this before Run; it goes to the view under the IndivVorlListBox key, which
        /// differs from the IndivVorlListBox2 key the open step uses.
        /// </summary>
        public DataTable VorlagenDataTable { get; set; }
        private IWorkspace workspace;
        private ISmartPart indivVorlVerwaltSmartPart;

        [InjectionConstructor]
        public IndivVorlVerwaltWorkItem()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // Only the reference is dropped here; closing the window is left to the workspace
                // registration.
                indivVorlVerwaltSmartPart = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunIndivVorlVerwalt();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, $"IndivVorlVerwaltWorkItem: {"OnTerminated"}");
            base.OnTerminated();
        }

        private void RunIndivVorlVerwalt()
        {
            Tracer.Information(TraceCategories.Default, $"IndivVorlVerwaltWorkItem: {"RunIndivVorlVerwalt"}");
            workspace = base.CreateSdiWorkspace();
            // If no workspace can be created the run ends without a window or an error.
            if (workspace == null)
            {
                return;
            }
            // Filled before the smart part is created so the view finds the table when it is
            // built.
            base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlListBox"] = VorlagenDataTable;
            indivVorlVerwaltSmartPart = base.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlVerwaltSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlVerwaltSmartPart", this);
            // Closing either the workspace or the smart part ends this work item.
            base.RegisterTerminatingResponsibleItems(workspace, indivVorlVerwaltSmartPart);
            workspace.Show(indivVorlVerwaltSmartPart);
        }
    }
}
