using System.Data;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page 5: time period selection, checked by Validate.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage5WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage5WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor
        [InjectionConstructor]
        public BerichtePage5WorkItem()
        {
        }
        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed) { }
            base.Dispose(disposing);
        }

        #endregion
        #region Properties
        public ISmartPart SmartPartPage { get; private set; }
        public DataSet DataSetVariables { private get; set; }
        #endregion

        /// <summary>
        /// Valid only when table 2, row 0 has non-negative ints in columns 2 and 3; a negative
        /// value marks an unset period.
        /// </summary>
        public bool Validate()
        {
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 2)
            {
                DataTable tableZeitabgrenzung = DataSetVariables.Tables[2];
                if (tableZeitabgrenzung != null && tableZeitabgrenzung.Rows.Count > 0 && tableZeitabgrenzung.Columns.Count > 3)
                {
                    DataRow firstRow = tableZeitabgrenzung.Rows[0];
                    if (firstRow != null && (int)firstRow[2] >= 0 && (int)firstRow[3] >= 0) return true;
                }
            }
            var parent = Parent as BerichteWizardWorkItem;
            parent?.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071", null, "");
            return false;
        }

        #region Actions

        /// <summary>
        /// After data retrieval the wizard updates the data, then the state is set again so the
        /// smart part sees the new values.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenBerichte")]
        public void OnDatenHolenEnd()
        {
            var parent = Parent as BerichteWizardWorkItem;
            if (parent != null)
            {
                parent.UpdateAfterDatenholen();
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage5Params"] = DataSetVariables;
            }
        }
        #endregion

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage5WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage5WorkItem: RunWizardPage");
            // The key is only set when tables exist; an empty data set leaves any earlier value in
            // place.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 0)
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage5Params"] = DataSetVariables;
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage5SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage5SmartPart",
                this);
        }
    }
}
