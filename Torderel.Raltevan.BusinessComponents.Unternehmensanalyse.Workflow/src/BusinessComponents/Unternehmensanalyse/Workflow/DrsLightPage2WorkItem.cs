using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using System.Data;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für die zweite Seite des Assistenten
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightPage2WorkItem")]
    [ActionContext("WorkItem")]
    public class DrsLightPage2WorkItem : Torderel.Raltevan.Kernel.RaltevanWorkItemBase
    {
        //--------------------------------------------------------------------------
        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public DrsLightPage2WorkItem()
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
        /// Übergabe des DataTable für die Parametrierung der Bestimmung des Ausgangswert-Feldes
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
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage2WorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion
        //--------------------------------------------------------------------------
        #region Programmspezifische Methoden

        /// <summary>
        /// Laden der zweiten Wizard-Page
        /// </summary>
        private void RunWizardPage()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage2WorkItem: RunWizardPage");
            // The table goes into State only when it has rows. The SmartPart is still created
            // without parameters, so the page must cope with the State key being absent.
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0)
            {
                 // The State key must match the one the page SmartPart reads. Renaming it on one
                 // side only leaves the page without its data.
                 State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage2Params"] = DataTableVariables;
             }
            // SmartPartPage is set only here, after the State entry, so the SmartPart finds its
            // parameters as it is built.
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage2SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage2SmartPart", this);
        }
        #endregion
    }
}
