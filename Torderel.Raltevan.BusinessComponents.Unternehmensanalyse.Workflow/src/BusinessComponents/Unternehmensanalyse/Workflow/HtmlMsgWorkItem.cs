using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.ActionModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// The framework creates this work item under this name, and its ActionTarget methods are tied
    /// to this context.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HtmlMsgWorkItem")]
    [ActionContext("WorkItem")]
    public class HtmlMsgWorkItem : RaltevanWorkItemBase
    {
        private IWorkspace workspace;
        private Torderel.Framework.PresentationModel.SmartParts.ISmartPart htmlMsgSmartPart;
        private IHtmlErrorMsgService htmlErrorMsgService;
        /// <summary>
        /// The value -1 means no close result has been chosen yet.
        /// </summary>
        private int dlgleave = -1;

        //-------------------------------------------------------------------------
        #region // ************ Konstruktor *******************
 
        /// <summary>
        /// Dies ist der Konstruktor, über den der HtmlMsgWorkItem erstellt wird.
        /// </summary>
        [Torderel.Framework.ObjectBuilder.InjectionConstructor]
        public HtmlMsgWorkItem(
            [ServiceDependency] IHtmlErrorMsgService htmlErrorMsgService
            )
        {
            this.htmlErrorMsgService = htmlErrorMsgService;
        }

        #endregion

        #region ***************Dispose Methodes ****************
        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                htmlMsgSmartPart = null;
                htmlErrorMsgService = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ************** Work ************
        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunHtmlMsg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "HtmlMsgWorkItem: OnTerminated");

            base.OnTerminated();
        }
        #endregion

        //-------------------------------------------------------------------------
        #region ***************** WorkSpaces*********************

        private void RunHtmlMsg()
        {
            Tracer.Information(TraceCategories.Default, "HtmlMsgWorkItem: RunHtmlMsg");

            // Without a workspace, no dialog is shown and no close result is set.
            workspace = CreateSdiWorkspace();
            if (workspace == null)
            {
                return;
            }

            // The message file location is handed on through State under the key the smartpart
            // reads.
            var htmlMsgFileLocation = State["Torderel.Raltevan.ApplicationComponents.Anse.HtmlMsgFileLocation"] as string;
            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseHtmlMsgMeldung"] = htmlMsgFileLocation;

            // Wird er.mit der Auswahlmöglichkeit angezeigt....
            var smartpart = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HtmlMsgSmartPart";
            // The Yes choice switches to the smartpart that offers a choice, and marks the close
            // as one that needs a later reset.
            if (htmlErrorMsgService != null && htmlErrorMsgService.GetDlgAuswahl() == (int)EDlgAuswahl.Yes)
            {
                smartpart = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HtmlMsgMoreSmartPart";
                dlgleave = (int)EDlgCloseResult.BeiBefreienClosed;
            }

            htmlMsgSmartPart = SmartPartManager.AddNewSmartPart(smartpart, smartpart, this);
            // This registration makes closing the smartpart call
            // OnTerminatingResponsibleSmartPartClosed.
            RegisterTerminatingResponsibleItems(workspace, htmlMsgSmartPart);
            workspace.Show(htmlMsgSmartPart);
        }


        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HtmlErrorDlgCloseResult")]
        public void OnHtmlErrorDlgClosed()
        {
            var actionParameter = ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HtmlErrorDlgCloseResult");

            // Without data, the dialog stays open and no result is passed to the service.
            if (actionParameter != null && actionParameter.Data != null)
            {
                // The data must be boxed as an int, or the cast throws.
                dlgleave = (int)actionParameter.Data;
                htmlErrorMsgService.SetDlgCloseResult(dlgleave);
                workspace.Close(htmlMsgSmartPart);
            }
        }

        /// <summary>
        /// SmartPart wurde geschlossen!
        /// </summary>
        protected override void OnTerminatingResponsibleSmartPartClosed(object sender, WorkspaceEventArgs e)
        {
            // The user's choice is replaced with Untouched only while dlgleave still holds
            // BeiBefreienClosed.
            if (dlgleave == (int)EDlgCloseResult.BeiBefreienClosed)
            {
                // Rückgabe weil es eine Nachfrage zum Beenden gibt!
                htmlErrorMsgService.SetDlgCloseResult((int)EDlgCloseResult.Untouched);
            }

            base.OnTerminatingResponsibleSmartPartClosed(sender, e);
        }
        #endregion
    }
}
