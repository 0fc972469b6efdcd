using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using System.Collections.Generic;
using System.Data;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard step that checks advisor contact data and postal code, but only when the company row
    /// selects that case.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage4WorkItem")]
    [ActionContext("WorkItem")]
    public class ZgvPage4WorkItem : AnseBaseWorkItem
    {
        [InjectionConstructor]
        public ZgvPage4WorkItem()
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // dispose managed resources
                SmartPartPage = null;
            }
            base.Dispose(disposing);
        }

        public ISmartPart SmartPartPage { get; private set; }
        public DataSet DataSetValues { private get; set; }

        /// <summary>
        /// With checkOnlyPlz set, only the postal code is checked and no messages are shown; the
        /// count is still returned.
        /// </summary>
        public int Validate(bool checkOnlyPlz)
        {
            IList<string> errors = new List<string>();

            // Needs four tables, since table 3 holds the contact row.
            if (DataSetValues != null && DataSetValues.Tables.Count > 3)
            {
                DataTable table = DataSetValues.Tables[1];
                DataTable table1 = DataSetValues.Tables[3];
                if (table?.Rows != null && table.Rows.Count > 0 && table.Columns.Count > 9)
                {
                    if (table1?.Rows != null && table1.Rows.Count > 0 && table1.Columns.Count > 4)
                    {
                        // Only the value 2 in column 9 enables the checks; any other value returns
                        // zero. The cast throws on DBNull or a non-int.
                        if ((int)table.Rows[0][9] == 2)
                        {
                            var row = table1.Rows[0];
                            if (string.IsNullOrEmpty(row[1] as string) && !checkOnlyPlz)
                            {
                                errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00161");
                            }
                            if (string.IsNullOrEmpty(row[2] as string) && !checkOnlyPlz)
                            {
                                errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00162");
                            }
                            // The postal code is checked regardless of checkOnlyPlz.
                            string plz = row[4] as string;
                            CheckPlz(plz, errors);

                            if (string.IsNullOrEmpty(row[3] as string) && !checkOnlyPlz)
                            {
                                errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00163");
                            }
                        }
                    }
                }

            }

            // In postal-code-only mode the caller gets just the count and nothing is shown.
            if (errors.Count > 0 && !checkOnlyPlz)
            {
                var messageCollection = MessageManager.CreateMessageCollection();
                foreach (var error in errors)
                {
                    var message = MessageManager.GetMessageObject(error);
                    if (message != null)
                        messageCollection.Add(message);
                }
                if (messageCollection.Count > 0)
                    MessageManager.Show(this, messageCollection, "Raltevan.Unternehmensanalyse.ModalListMessageListener");

            }

            return errors.Count;
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage4WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage4WorkItem: RunWizardPage");

            if (DataSetValues != null && DataSetValues.Tables.Count > 3)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage4Params"] = DataSetValues;
            }

            // create & show the SmartPart
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage4SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage4SmartPart", this);
        }

        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.ZgvIrwKanzleiDatenHolen")]
        public void OnKanzleiDatenHolen()
        {
            ZgvWizardWorkItem wizardWorkItem = Parent as ZgvWizardWorkItem;

            if (wizardWorkItem != null)
            {
                // The parent reloads the advisor data first, then the data set is stored again so
                // the screen shows the fetched values.
                wizardWorkItem.UpdateKanzleiDaten();

                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage4Params"] = DataSetValues;
            }
        }
    }
}
