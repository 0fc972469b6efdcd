using System.Data;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Packaging;
using Presentation = DocumentFormat.OpenXml.Presentation;

using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.IO;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.OpenXml.Word;
using Torderel.IrwBasis.Kernel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

using Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page that checks a fiscal period was chosen and forwards the fetched data sets to its
    /// smart part and the parent wizard.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointPage3WorkItem"), ActionContext("WorkItem")]
    public class PpointPage3WorkItem : RaltevanWorkItemBase
    {
        #region Constructor & Dispose

        [InjectionConstructor]
        public PpointPage3WorkItem()
            : base()
        {
        }

        // <summary>
        // Dispose
        // </summary>
        // <param name="disposing"></param>
        // -------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Clean up resources
            if (disposing)
            {
                if (!this.IsDisposed)
                {
                }
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Public Interface

        public ISmartPart SmartPartPage { get; private set; }

        public DataSet DataSetVariables
        {
            private get;
            set;
        }

        /// <summary>
        /// Requires more than three tables, although only table 2 is read. It also requires a first
        /// row in that table with at least eight columns.
        /// </summary>
        public bool Validate()
        {
            if (DataSetVariables != null)
            {
                if (DataSetVariables.Tables.Count > 3)
                {
                    DataTable dtChosen = DataSetVariables.Tables[2];

                    if (dtChosen != null && dtChosen.Rows != null && dtChosen.Rows.Count > 0 && dtChosen.Columns.Count > 7)
                    {
                        DataRow drChosen = dtChosen.Rows[0];
                        if (drChosen != null)
                        {
                            // Geschäftsjahr muss angegeben sein
                            if ((int)drChosen[6] >= 0 && (int)drChosen[7] >= 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // message to user for change rows
            PpointWizardWorkItem workitem = Parent as PpointWizardWorkItem;
            if (workitem != null)
            {
                workitem.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071", null, "");
            }
            return false;
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenPowerPoint")]
        public void OnDatenHolenEnd()
        {
            PpointWizardWorkItem wizParent = Parent as PpointWizardWorkItem;
            if (wizParent != null)
            {
                // The parent is updated first and State is refreshed afterwards, so the smart part
                // receives the data set as it stands after fetching.
                wizParent.UpdateAfterDatenholen();

                // Inhalt der Datatabellen in den Page3Params stopfen
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage3Params"] = DataSetVariables;
            }
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage3WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage3WorkItem: RunWizardPage");

            // the datasets
            if (DataSetVariables != null)
            {
                // Tables 1 and 2 are indexed without a count check, so a data set with fewer than
                // three tables throws here before the smart part is created.
                if (DataSetVariables.Tables[1].Columns.Count > 0 && DataSetVariables.Tables[2].Columns.Count > 0)
                {
                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage3Params"] = DataSetVariables;
                }
            }

            // Smartpartpage of WorkItem creation
            this.SmartPartPage = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage3SmartPart",
                                                                        "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage3SmartPart", this);
        }
        #endregion
    }
}
