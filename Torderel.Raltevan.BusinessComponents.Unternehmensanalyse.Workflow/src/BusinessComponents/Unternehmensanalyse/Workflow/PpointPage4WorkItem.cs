using System.Data;
using System.Windows.Forms;

using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page that checks that each of five year rows with a fiscal period set has an amount
    /// above zero.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointPage4WorkItem"), ActionContext("WorkItem")]
    public class PpointPage4WorkItem : AnseBaseWorkItem
    {
        #region Constructor & Dispose

        [InjectionConstructor]
        public PpointPage4WorkItem()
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
            get;
            set;
        }

        /// <summary>
        /// Needs table 3 with exactly five rows and at least five columns. Any other shape returns
        /// false with no message.
        /// </summary>
        public bool Validate()
        {
            bool bCheckOk = false;
            bool bShowMsg = false;
            string sErrors = "";
            if (DataSetVariables != null)
            {
                if (DataSetVariables.Tables.Count > 3)
                {
                    DataTable dtChosen = DataSetVariables.Tables[3];

                    if (dtChosen != null && dtChosen.Columns.Count > 4 && dtChosen.Rows.Count == 5)
                    {
                        // bCheckOk is first true and becomes false at the first failing row. It
                        // therefore also marks whether a separator is needed before the next year
                        // text. With failures in the second and fourth rows, sErrors becomes
                        // "<year 2>, <year 4>".
                        bCheckOk = true;
                        for (int i = 0; i < 5; i++)
                        {
                            DataRow dr = dtChosen.Rows[i];
                            if (dr != null)
                            {
                                // Geschäftsjahr muss angegeben sein
                                if ((int)dr[0] > 0 && (int)dr[1] > 0)
                                {
                                    // Gewährung muss mehr als 0 haben
                                    if((decimal)dr[3] <= 0)
                                    {
                                       if (!bCheckOk)
                                       {
                                           sErrors += ", ";
                                       }
                                       sErrors += dr[0].ToString();
                                       bCheckOk = false;
                                    }
                                }
                            }
                        }

                        if (!bCheckOk)
                        {
                            bShowMsg = true;
                        }
                    }
                    if (bCheckOk)
                    {
                        return true;
                    }
                }
            }

            // fehlermeldung
            if (bShowMsg)
            {
                this.MessageManager.Show(this, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00115", new object[] { sErrors });
            }
            return false;
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage4WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage4WorkItem: RunWizardPage");

            // the dataset
            if (DataSetVariables != null)
            {
                if (DataSetVariables.Tables.Count > 3)
                {
                    // The data set is stored in State only when table 3 exists, which is the table
                    // Validate reads.
                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage4Params"] = DataSetVariables;
                }
            }

            // Smartpartpage of WorkItem creation
            this.SmartPartPage = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage4SmartPart",
                                                                        "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage4SmartPart", this);
        }
        #endregion
    }
}
