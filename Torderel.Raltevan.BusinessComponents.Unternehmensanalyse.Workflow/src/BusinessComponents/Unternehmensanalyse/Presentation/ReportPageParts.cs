using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// Base of the report dialogs' and wizard pages' views: the work item they are shown for (read again each time
    /// the view is shown, so a page shows what the work item put into its State last) and its actions.
    /// </summary>
    public class ReportPagePart : UserControl
    {
        private UIWorkItem workItem;

        /// <summary>True while the controls are being filled, so their change handlers write nothing back.</summary>
        protected bool Filling { get; private set; }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                Fill();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                Fill();
            }
        }

        private void Fill()
        {
            if (workItem == null)
            {
                return;
            }

            Filling = true;
            try
            {
                Bind(workItem);
            }
            finally
            {
                Filling = false;
            }
        }

        /// <summary>Fills the controls from the work item (its State or its properties).</summary>
        protected virtual void Bind(UIWorkItem item)
        {
        }

        /// <summary>Runs the work item's action of the key, with the data as its parameter when given.</summary>
        protected void Execute(string actionKey, object data = null)
        {
            if (!Filling)
            {
                WorkItemActions.Execute(workItem, actionKey, this, data);
            }
        }

        /// <summary>Writes the value into the first row's column when the table has one.</summary>
        protected void Set(DataTable table, int column, object value)
        {
            if (!Filling && table != null && table.Rows.Count > 0 && table.Columns.Count > column)
            {
                table.Rows[0][column] = value;
            }
        }

        /// <summary>The periods' "from - to name" texts of the table (the order of its rows).</summary>
        protected static object[] PeriodTexts(DataTable periods)
        {
            var texts = new List<object>();
            foreach (DataRow row in periods?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                texts.Add((row["Von"] + " - " + row["Bis"] + " " + row["Bezeichnung"]).TrimEnd());
            }
            return texts.ToArray();
        }
    }

    /// <summary>A report wizard's protocol page: the lines (State of the key, a list of texts) the report will be made of.</summary>
    public class ReportProtocolPart : ReportPagePart
    {
        private readonly string paramsKey;
        private readonly ListBox protocol = new ListBox { Name = "lstProtokoll", Dock = DockStyle.Fill };

        protected ReportProtocolPart(string paramsKey)
        {
            this.paramsKey = paramsKey;
            Controls.Add(protocol);
        }

        protected override void Bind(UIWorkItem item)
        {
            protocol.Items.Clear();
            foreach (string line in item.State[paramsKey] as IList<string> ?? new List<string>())
            {
                protocol.Items.Add(line ?? string.Empty);
            }
        }
    }

    /// <summary>
    /// A list of documents (or other entries) with a check box each, on a table with a "Col_Selected" column (1 checked,
    /// 0 not); the text shown is the given column's.
    /// </summary>
    public class DocumentChoiceList : CheckedListBox
    {
        private DataTable table;
        private bool filling;

        public DocumentChoiceList()
        {
            CheckOnClick = true;
            ItemCheck += (s, e) =>
            {
                if (!filling && table != null && e.Index < table.Rows.Count)
                {
                    table.Rows[e.Index]["Col_Selected"] = e.NewValue == CheckState.Checked ? 1 : 0;
                }
            };
        }

        /// <summary>When true, checking an entry unchecks the others.</summary>
        public bool Single { get; set; }

        public DataTable Table => table;

        public void Bind(DataTable documents, int textColumn)
        {
            filling = true;
            try
            {
                table = documents;
                Items.Clear();
                if (documents == null)
                {
                    return;
                }

                foreach (DataRow row in documents.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        Items.Add(Convert.ToString(row[textColumn]), (int)row["Col_Selected"] == 1);
                    }
                }
            }
            finally
            {
                filling = false;
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (Single && !filling && ice.NewValue == CheckState.Checked)
            {
                filling = true;
                try
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (i != ice.Index && GetItemChecked(i))
                        {
                            SetItemChecked(i, false);
                            if (table != null && i < table.Rows.Count)
                            {
                                table.Rows[i]["Col_Selected"] = 0;
                            }
                        }
                    }
                }
                finally
                {
                    filling = false;
                }
            }
        }
    }
}
