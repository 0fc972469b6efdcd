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
    /// Wizard step that checks the company row and a second row of the passed data set, and shows
    /// all problems in one modal message list.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage2WorkItem")]
    [ActionContext("WorkItem")]
    public class ZgvPage2WorkItem : AnseBaseWorkItem
    {
        [InjectionConstructor]
        public ZgvPage2WorkItem()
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

        public int Validate()
        {
            IList<string> errors = new List<string>();

            // Needs at least three tables; with fewer, nothing is checked and zero is returned.
            if (DataSetValues != null && DataSetValues.Tables.Count > 2)
            {
                DataTable table = DataSetValues.Tables[1];
                DataTable table1 = DataSetValues.Tables[2];
                // Column 6 is read below, so at least seven columns are required; an empty table
                // skips every check.
                if (table?.Rows != null && table.Rows.Count > 0 && table.Columns.Count > 6)
                {
                    if (table1?.Rows != null && table1.Rows.Count > 0 && table1.Columns.Count > 1)
                    {
                        var row = table.Rows[0];

                        if (string.IsNullOrEmpty(row[4] as string))
                        {
                            errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00159");
                        }
                        if (string.IsNullOrEmpty(row[5] as string))
                        {
                            errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00160");
                        }

                        // CheckPlz adds its own message keys to the same list, so postal code
                        // problems appear together with the other problems.
                        string plz = row[6] as string;
                        CheckPlz(plz, errors);

                        var row1 = table1.Rows[0];
                        if (string.IsNullOrEmpty(row1[0] as string))
                        {
                            errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00158");
                        }

                        // An empty cell counts as 0; any numeric type is converted before the range check.
                        object cell = row1[1];
                        decimal value = cell == null || cell is System.DBNull ? 0m : System.Convert.ToDecimal(cell);

                        // Only 1 to 5 are accepted; 0 or 6 add message 00157.
                        if (value < 1 || value > 5)
                        {
                            errors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00157");
                        }
                    }
                }
            }

            // Keys without a message object are dropped from the display but still counted in the
            // return value.
            if (errors.Count > 0)
            {
                var messageCollection = MessageManager.CreateMessageCollection();
                foreach (var error in errors)
                {
                    var message = MessageManager.GetMessageObject(error);
                    if(message != null)
                        messageCollection.Add(message);
                }
                if(messageCollection.Count > 0)
                    MessageManager.Show(this, messageCollection, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
                
            }

            // Returns the number of problems found, so 0 means the step may continue.
            return errors.Count;
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage2WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage2WorkItem: RunWizardPage");

            // The data set is only passed to the screen with four or more tables, a stricter rule
            // than the three Validate needs.
            if (DataSetValues != null && DataSetValues.Tables.Count > 3)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage2Params"] = DataSetValues;
            }

            // create & show the SmartPart
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage2SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage2SmartPart", this);
        }
    }
}
