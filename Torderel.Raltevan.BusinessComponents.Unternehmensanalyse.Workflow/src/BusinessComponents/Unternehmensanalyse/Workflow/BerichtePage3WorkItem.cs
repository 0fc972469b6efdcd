using System.Data;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page 3: lists the documents of the chosen kind and deletes them.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage3WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage3WorkItem : ZipHelperBaseWorkItem
    {
        #region Konstruktor/Destructor

        [InjectionConstructor]
        public BerichtePage3WorkItem()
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

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage3WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Exactly one row must have Col_Selected = 1; zero selected and more than one selected
        /// show different messages.
        /// </summary>
        public bool Validate()
        {
            int numOfSel = 0;
            // At least six tables are needed because indexes 0 to 5 are used.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 5)
            {
                DataTable browsingTable = GetRightBrowsingTable();
                if (browsingTable != null)
                {
                    foreach (DataRow row in browsingTable.Rows)
                        if ((int)row["Col_Selected"] == 1) numOfSel++;

                    if (numOfSel == 1) return true;
                }
            }
            EasyMessageShow(numOfSel == 0 ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00141"
                : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00118", null, "");
            return false;
        }

        /// <summary>
        /// Republishes the table for the current choices, e.g. after they have changed.
        /// </summary>
        public void SetRightDataTable()
        {
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 5)
            {
                DataTable browsingTable = GetRightBrowsingTable();
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage3Params"] = browsingTable;
            }
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage3WorkItem: RunWizardPage");
            // Table 2 holds the choices (column 0 = auswahl1, column 8 = auswahl2); without a row,
            // neither state key is set.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 5 && DataSetVariables.Tables[2].Rows.Count > 0)
            {
                DataTable browsingTable = GetRightBrowsingTable();
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage3Params"] = browsingTable;
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage3ParamsSecond"] = DataSetVariables.Tables[2];
            }
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage3SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage3SmartPart",
                this);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteUpdateTreeCheckBoxChanged")]
        public void OnRadioPropertyChanged()
        {
            var parent = Parent as BerichteWizardWorkItem;
            parent?.UpdateActualCheckBox();
        }

        /// <summary>
        /// Kinds 1 and 2 are deleted here; kind 3 is passed to the wizard.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteDeleteTheDocs")]
        public void OnDeleteDocs()
        {
            int whichDoc;
            DataTable browsingTable = GetRightBrowsingTable(out whichDoc);
            if (browsingTable != null)
            {
                if (whichDoc == 1 || whichDoc == 2) DoDocDeleteAction(browsingTable, whichDoc, null);
                else if (whichDoc == 3)
                {
                    var parent = Parent as BerichteWizardWorkItem;
                    parent?.DeleteKanzleiPfadDocs(browsingTable);
                }
            }
        }

        #region private util methods
        /// <summary>
        /// Unlike the overload without a parameter, auswahl2 = 2 gives no table here, so nothing is
        /// deleted for table 3.
        /// </summary>
        private DataTable GetRightBrowsingTable(out int whichDoc)
        {
            whichDoc = -1;
            DataTable browsingTable = null;
            int auswahl1, auswahl2;
            if (GetAuswahl(out auswahl1, out auswahl2))
            {
                if (auswahl1 == 2)
                {
                    // auswahl1 = 2 always uses table 0, whatever auswahl2 is.
                    browsingTable = DataSetVariables.Tables[0];
                    whichDoc = 1;
                }
                else
                {
                    switch (auswahl2)
                    {
                        case 3:
                            browsingTable = DataSetVariables.Tables[4];
                            whichDoc = 3;
                            break;
                        case 4:
                            browsingTable = DataSetVariables.Tables[5];
                            whichDoc = 2;
                            break;
                    }
                }
            }
            return browsingTable;
        }

        /// <summary>
        /// Defaults to 1/1 and returns false when table 2 has no rows; the caller must ensure at
        /// least three tables exist.
        /// </summary>
        private bool GetAuswahl(out int auswahl1, out int auswahl2)
        {
            auswahl1 = 1;
            auswahl2 = 1;
            var table = DataSetVariables.Tables[2];
            if (table != null && table.Rows.Count > 0)
            {
                auswahl1 = (int)table.Rows[0][0];
                auswahl2 = (int)table.Rows[0][8];
                return true;
            }
            return false;
        }

        /// <summary>
        /// auswahl1 = 2 -&gt; table 0; otherwise auswahl2 = 2, 3, 4 -&gt; tables 3, 4, 5; any other
        /// value -&gt; null.
        /// </summary>
        private DataTable GetRightBrowsingTable()
        {
            DataTable browsingTable = null;
            int auswahl1, auswahl2;
            if (GetAuswahl(out auswahl1, out auswahl2))
            {
                if (auswahl1 == 2) browsingTable = DataSetVariables.Tables[0];
                else
                {
                    switch (auswahl2)
                    {
                        case 2:
                            browsingTable = DataSetVariables.Tables[3];
                            break;
                        case 3:
                            browsingTable = DataSetVariables.Tables[4];
                            break;
                        case 4:
                            browsingTable = DataSetVariables.Tables[5];
                            break;
                    }
                }
            }
            return browsingTable;
        }
        #endregion
    }

}
