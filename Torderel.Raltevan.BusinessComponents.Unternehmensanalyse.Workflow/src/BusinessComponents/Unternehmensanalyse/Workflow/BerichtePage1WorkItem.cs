/*
 * A wizard page work item: starting a run creates and stores its smart part, and Validate checks
 * the option held in DataTableVariables, which must be assigned before the call. Validate picks a
 * message key from that option, hands it to the parent wizard for display and returns whether the
 * option is accepted. Dispose only drops the stored smart part reference before the base cleanup.
 */
using System;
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
    /// Wizard page 1: report option selection, checked by Validate.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage1WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage1WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor

        /// <summary>
        /// Nothing is set up here; the smart part is created only once a run starts.
        /// </summary>
        [InjectionConstructor]
        public BerichtePage1WorkItem()
        {
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps a repeated Dispose call from touching the property again;
            // the smart part is only released here, not disposed.
            if (disposing && !IsDisposed)
            {
                SmartPartPage = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties
        public ISmartPart SmartPartPage { get; private set; }
        /// <summary>
        /// Read only by Validate, which uses row 0, column 1; a null table, no rows or fewer than
        /// two columns make Validate return false with no message.
        /// </summary>
        public DataTable DataTableVariables { get; set; }
        #endregion

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage1WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Returns true at once for 0. Otherwise it shows a message chosen by the digits
        /// before the last and by whether the last digit is nonzero; only 30 to 39 also return true.
        /// </summary>
        public bool Validate()
        {
            string strMessage = "";
            // Stays false on every path after the zero check except the 30 to 39 branch, so any
            // input that is skipped yields false.
            bool zeitBezugValid = false;
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0 && DataTableVariables.Columns.Count > 1)
            {
                DataRow row = DataTableVariables.Rows[0];
                if (row != null)
                {
                    // Column 1 must hold a boxed int, or the cast throws.
                    int wahl1 = (int)row[1];
                    if (wahl1 == 0) return true;
                    // A nonzero last digit selects the first message of each pair, e.g. 21 ->
                    // first, 20 -> second.
                    bool istMVermoegen = wahl1 % 10 > 0;

                    // Integer division truncates toward zero and keeps the sign: 7 and -15 give 0
                    // and -1, and both land in default. A negative option never counts as having a
                    // nonzero last digit, because its remainder is not above zero.
                    switch (wahl1 / 10)
                    {
                        case 1:
                            strMessage = istMVermoegen ?
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00069" :
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00135";
                            break;
                        case 2:
                            strMessage = istMVermoegen ?
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00070" :
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00136";
                            break;
                        case 3:
                            strMessage = istMVermoegen ?
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00119" :
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00137";
                            zeitBezugValid = true;
                            break;

                        default:
                            strMessage = istMVermoegen ?
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00120" :
                                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00138";
                            break;
                    }
                }
            }
            // The message is shown only when the parent is the wizard; the return value does not
            // depend on it.
            var parent = Parent as BerichteWizardWorkItem;
            // Without a message, as for a missing or too small table, nothing is shown even when
            // the parent is the wizard.
            if (parent != null && !String.IsNullOrEmpty(strMessage))
                parent.EasyMessageShow(strMessage, null, "");
            return zeitBezugValid;
        }


        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage1WorkItem: RunWizardPage");
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage1SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage1SmartPart",
                this);
        }

    }
}
