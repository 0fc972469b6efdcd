using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using System;
using System.Data;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für die erste Seite des Power-Point-Assistenten
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointPage1WorkItem")]
    [ActionContext("WorkItem")]
    public class PpointPage1WorkItem : Torderel.Raltevan.Kernel.RaltevanWorkItemBase
    {
        //--------------------------------------------------------------------------
        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public PpointPage1WorkItem()
        {
        }

        /// <summary>
        /// Objekte dispose, muss im Anschluss base.Dispose() aufgerufen werden
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        public DataTable DataTableVariables { get; set; }

        /// <summary>
        /// Überprüfung der Eingaben des aktuellen Workitems.
        /// Spiegelung an Parent wegen erforderlichem mitteilen der Fehlerursache
        /// </summary>
        /// <returns>true, wenn Validation erfolgreich, sonst false</returns>
        public bool Validate()
        {
            string messageId = "";
            bool bRes = false;

            // Column 4 of the first row holds the check code. With fewer than five columns or no
            // rows the page fails without a message.
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0 && DataTableVariables.Columns.Count > 4)
            {
                var row0 = DataTableVariables.Rows[0];
                if (row0 != null)
                {
                    // This is a direct unboxing cast, so a DBNull or non-int value throws instead
                    // of failing validation.
                    int current = (int)row0[4];
                    switch (current)
                    {
                        case 0:
                            // OK: entweder beide Selektionen oder keine Selektion, dann auch ok
                            return true;
                        case 1:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00131"; // Kein Wert ausgewählt
                            break;
                        case 2:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00132"; // Kein Wert ausgewählt
                            break;
                        // Code 3 shows its message but still lets the step pass; codes 1, 2 and
                        // any other value block it.
                        case 3:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00133"; // Neuen Auflösungswert bestimmen?
                            bRes = true;
                            break;
                        default:
                            messageId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00134";
                            break;
                    }
                }
            }
            PpointWizardWorkItem pWi = this.Parent as PpointWizardWorkItem;
            if (!String.IsNullOrEmpty(messageId))
            {
                pWi?.EasyMessageShow(messageId);
            }
            return bRes;
        }
        #endregion
        //--------------------------------------------------------------------------
        #region Kernel-Lifecycle-Methoden

        /// <summary>
        /// Änderung der Auswahl mittels Options-Buttons
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PowerPointAuswRadioChanged")]
        public void OnRadioAuswahlPropertyChanged()
        {
            PpointWizardWorkItem pWi = this.Parent as PpointWizardWorkItem;
            pWi?.UpdateNodes();
        }

        /// <summary>
        /// Änderung der Auswahl HGB/MiDiaS mittels Options-Buttons
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPowerPointAuswRadioChanged")]
        public void OnRadioHgbMidiasPropertyChanged()
        {
            // Aktualisieren der Nodes/Nodes enable/nicht enable
            PpointWizardWorkItem pWi = this.Parent as PpointWizardWorkItem;
            // The nodes are updated before the flag is set. Both are skipped when the parent is
            // not a PpointWizardWorkItem.
            pWi?.UpdateNodes();
            // Flag für Bilanzsumme in PpointWizardWorkItem setzen!
            if (pWi != null)
            {
                pWi.HgbMidiasRadioChanged = true;
            }
        }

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
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "PpointPage1WorkItem: OnTerminated");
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
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "PpointPage1WorkItem: RunWizardPage");
            // Unlike the DRS pages, this checks for columns, not rows, so an empty table is still
            // stored in State.
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage1Params"] = DataTableVariables;
            }
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage1SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage1SmartPart", this);
        }
        #endregion
    }
}
