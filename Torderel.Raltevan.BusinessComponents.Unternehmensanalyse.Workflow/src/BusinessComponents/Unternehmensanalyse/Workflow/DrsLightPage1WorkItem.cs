using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using System.Data;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für die erste Seite des Assistenten
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightPage1WorkItem")]
    [ActionContext("WorkItem")]
    public class DrsLightPage1WorkItem : Torderel.Raltevan.Kernel.RaltevanWorkItemBase
    {
        //--------------------------------------------------------------------------
        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public DrsLightPage1WorkItem()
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

        /// <summary>
        /// Überprüfung der Eingaben des aktuellen Workitems.
        /// Spiegelung an Parent wegen erforderlichem mitteilen der Fehlerursache
        /// </summary>
        /// <returns>true, wenn Validation erfolgreich, sonst false</returns>
        public bool Validate()
        {
            string messageId = "";
            bool bRes = false;
            // Column 1 of the first row holds the check code this page reads. With no table, no
            // rows or fewer than two columns, validation fails without a message, because
            // messageId stays empty.
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0 && DataTableVariables.Columns.Count > 1)
            {
                var row0 = DataTableVariables.Rows[0];
                if (row0 != null)
                {
                    // This is a direct unboxing cast, so the column must hold a boxed int. A
                    // DBNull or any other type throws here instead of failing validation.
                    int current = (int)row0[1];
                    switch (current)
                    {
                        case 0:
                            // OK: entweder beide Selektionen oder keine Selektion, dann auch ok
                            return true;
                        // Codes 1 and 2 block the step with their own message. Code 3 shows a
                        // message but still lets the step pass, and any other value blocks with a
                        // general message.
                        case 1:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00135"; // Kein Wert ausgewählt
                            break;
                        case 2:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00136"; // Kein Wert ausgewählt
                            break;
                        case 3:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00137"; // Neuen Auflösungswert bestimmen?
                            bRes = true;
                            break;
                        default:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00138";
                            break;
                    }
                }
            }
            // Messages go through the parent wizard. If this page runs under some other parent,
            // the step is refused silently.
            DrsLightWizardWorkItem pWi = this.Parent as DrsLightWizardWorkItem;
            if (pWi != null && !string.IsNullOrEmpty(messageId))
            {
                pWi.EasyMessageShow(messageId);
            }
            return bRes;
        }
        #endregion
        //--------------------------------------------------------------------------
        #region Kernel-Lifecycle-Methoden
        /// <summary>
        /// Es wurde die Methode RunStart aufgerufen
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            // The SmartPart is only created after base.OnRunStarted, and the wizard reads
            // SmartPartPage when it builds its nodes.
            RunWizardPage();
        }

        /// <summary>
        /// Workitem ist am Ende der Lebenszeit angekommen
        /// </summary>
        protected override void OnTerminated()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage1WorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion
        //--------------------------------------------------------------------------
        #region Programmspezifische Methoden

        /// <summary>
        /// Laden der ersten Wizard-Page
        /// </summary>
        private void RunWizardPage()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightPage1WorkItem: RunWizardPage");
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage1Params"] = DataTableVariables;
            }
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage1SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage1SmartPart", this);
        }
        #endregion
    }
}
