using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using System.Data;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für die 3. Seite des Assistenten
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightPage3WorkItem")]
    [ActionContext("WorkItem")]
    public class DrsLightPage3WorkItem : Torderel.Raltevan.Kernel.RaltevanWorkItemBase
    {
        //--------------------------------------------------------------------------
        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public DrsLightPage3WorkItem()
        {
        }

        /// <summary>
        /// Objekte dispose, muss im Anschluss base.Dispose() aufgerufen werden
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps a second Dispose call from touching the page again, and
            // base.Dispose still runs every time.
            if (disposing && !IsDisposed)
            {
                SmartPartPage = null;
            }

            // Muss im Anschluss an die Free-Logik aufgerufen werden
            base.Dispose(disposing);
        }

        /// <summary>
        /// WizardPage-SmartPart für die Wizard-Anzeige
        /// </summary>
        public Torderel.Framework.PresentationModel.SmartParts.ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Übergabe des DataTable für die Parametrierung der Informationen
        /// </summary>
        public DataTable DataTableVariables { private get; set; }

        #endregion
        //--------------------------------------------------------------------------
        #region Kernel-Lifecycle-Methoden
        /// <summary>
        /// Es wurde die Methode RunStart aufgerufen
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// Workitem ist am Ende der Lebenszeit angekommen
        /// </summary>
        protected override void OnTerminated()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage3WorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion
        //--------------------------------------------------------------------------
        #region Programmspezifische Methoden

        /// <summary>
        /// Laden der dritten Wizard-Page
        /// </summary>
        private void RunWizardPage()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage3WorkItem: RunWizardPage");
            // The table goes into State only when it has rows. An empty table gives the SmartPart
            // no parameters at all.
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0)
            {
                // The State key must match the one the page SmartPart reads.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage3Params"] = DataTableVariables;
            }
            // The wizard reads SmartPartPage in InitNodes, so this must run before the parent
            // builds its nodes.
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage3SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage3SmartPart", this);
        }
        #endregion
    }
}
