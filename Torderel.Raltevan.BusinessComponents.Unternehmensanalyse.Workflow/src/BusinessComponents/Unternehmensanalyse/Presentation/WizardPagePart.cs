using System;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// Base of the wizards' pages on their page work item's State: the work item they are shown for (the page shows
    /// what its State holds when the work item is set) and the writing of a control's value into a table's first row.
    /// </summary>
    public class WizardPagePart : UserControl
    {
        private UIWorkItem workItem;

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                Bind(value);
            }
        }

        /// <summary>Fills the controls from the work item's State (the work item may be null).</summary>
        protected virtual void Bind(UIWorkItem item)
        {
        }

        /// <summary>Writes the value into the first row's column when the table has one.</summary>
        protected static void SetFirstRow(DataTable table, int column, object value)
        {
            if (table != null && table.Rows.Count > 0)
            {
                table.Rows[0][column] = value;
            }
        }

        /// <summary>
        /// Shows a period choice: the periods' texts in the list, the chosen one selected (none when it is not in the list)
        /// and the years before it.
        /// </summary>
        protected static void ShowPeriods(ComboBox period, DataTable periods, Func<DataRow, object> text, int chosen, NumericUpDown yearsBefore, int years)
        {
            period.Items.Clear();
            foreach (DataRow row in periods.Rows)
            {
                period.Items.Add(text(row));
            }
            period.SelectedIndex = chosen < period.Items.Count ? chosen : -1;
            yearsBefore.Value = Math.Max(0, Math.Min(yearsBefore.Maximum, years));
        }
    }
}
