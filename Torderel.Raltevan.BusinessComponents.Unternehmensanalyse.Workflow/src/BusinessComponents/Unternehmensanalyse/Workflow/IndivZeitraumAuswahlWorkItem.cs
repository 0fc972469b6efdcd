using System.Data;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Menus;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.ActionModel;
using Torderel.Framework.WindowsUI;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.Windows.Forms;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Shows the dialog for choosing individual monthly periods in its own SDI workspace.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivZeitraumAuswahlWorkItem")]
    [ActionContext("WorkItem")]
    public class IndivZeitraumAuswahlWorkItem : AnseBaseWorkItem
    {


        /// <summary>
        /// The current WorkSpace instance. This WorkSpace is used to display the period selection smart part.
        /// </summary>
        private IWorkspace workspace;

        private ISmartPart indivZeitraumAuswahlSmartPart;

        private IIndivPeriodChoosingService indivPeriodChoosingService;

        /// <summary>
        /// -1 means no id has been read yet. It is reset on every run before SpaltenSettings is
        /// checked.
        /// </summary>
        private int zmsdId = -1;
 

        [InjectionConstructor]
        public IndivZeitraumAuswahlWorkItem([ServiceDependency] IIndivPeriodChoosingService indivPeriodChoosing)
        {
             this.indivPeriodChoosingService = indivPeriodChoosing;
            Guard.ArgumentNotNull(indivPeriodChoosing, "indivPeriodChoosing");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                this.indivPeriodChoosingService = null;
                this.indivZeitraumAuswahlSmartPart = null;
            }
            base.Dispose(disposing);
        }


        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunIndivZeitraumAuswahl();
        }



        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "IndivZeitraumAuswahlWorkItem: OnTerminated");
            base.OnTerminated();
        }

  
        /// <summary>
        /// Gets or sets the spalten settings.
        /// </summary>
        public ISpaltenSettings SpaltenSettings { get; set; }

        private void RunIndivZeitraumAuswahl() 
        {
            Tracer.Information(TraceCategories.Default, "IndivZeitraumAuswahlWorkItem: RunIndivZeitraumAuswahl");

            this.workspace = this.CreateSdiWorkspace();

            if (this.workspace == null)
            {
                return;
            }

            this.zmsdId = -1;

            // SpaltenSettings must be set before Run. Without it the workspace is created, but no
            // smart part is shown.
            if (this.SpaltenSettings == null)
            {
                return;
            }

            // Both State entries are written before the smart part is added, so it can read them
            // when it is created.
            this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivPeriodAuswahlColParams"] = this.SpaltenSettings;
            this.zmsdId = this.SpaltenSettings.ZmsdId;


            if (this.indivPeriodChoosingService != null)
            {
                // If the monthly data cannot be loaded, the State entry is not set and the dialog
                // still opens.
                RaltevanServiceResultValueBase<System.Data.DataSet> getMonatZeitraeumeResult = indivPeriodChoosingService.GetYearMonthSplittet(false, this.zmsdId);
                if (getMonatZeitraeumeResult != null)
                {
                    if (getMonatZeitraeumeResult.Value != null)
                    {
                        this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivPeriodAuswahl"] = getMonatZeitraeumeResult.Value;
                    }
                }
            }

            this.indivZeitraumAuswahlSmartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivZeitraumAuswahlSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivZeitraumAuswahlSmartPart", this);

            // Ties the workspace and the smart part to the termination of this work item.
            this.RegisterTerminatingResponsibleItems(this.workspace, this.indivZeitraumAuswahlSmartPart);

            this.workspace.Show(this.indivZeitraumAuswahlSmartPart);
        
        }


        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChoosedIndivZrAuswahl")]
        public void OnChoosedZeitraeume()
        {
            ActionParameter actionParameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChoosedIndivZrAuswahl");
            if (actionParameter != null)
            {
                if (actionParameter.Data != null)
                {
                    string checkedIndivPeriodIndexString = actionParameter.Data as string;

                    if (!string.IsNullOrEmpty(checkedIndivPeriodIndexString))
                    {
                      
                           // A one-character value closes the dialog only when it is "1". Any
                           // other single character returns with the dialog still open and no
                           // message. Longer values always close it.
                           if(checkedIndivPeriodIndexString.Length == 1)
                            {
                                if (checkedIndivPeriodIndexString == "1")
                                {
                                    workspace.Close(this.indivZeitraumAuswahlSmartPart);
                                    return;
                                }
                            }
                            else
                            {
                                workspace.Close(this.indivZeitraumAuswahlSmartPart);
                            }
                        
                        return;
                    }
                }
            }

            // Reached only when no non-empty string parameter was passed. The dialog stays open.
            this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00002");
        }
        
      
    }
}
