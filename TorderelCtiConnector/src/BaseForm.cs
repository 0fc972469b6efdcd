using System.Windows.Forms;

namespace Torderel
{
    /// <summary>
    /// Form that shows BL's call table (TableData) in a grid. BL.SetForm hands it to the business
    /// layer, whose parts add rows through AddEntryToTable (or Invoke from other threads).
    /// </summary>
    public class BaseForm : Form
    {
        private readonly BL mBl;
        protected readonly DataGridView dataGridView;

        public BaseForm(BL aBl)
        {
            mBl = aBl;
            dataGridView = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, Name = "dataGridView" };
            foreach (string column in new[] { "Action", "CallID", "CalledNumber", "AdressatenID", "Adressatenname", "Begin", "End", "Direction", "CallState", "Note", "SyncID", "DataSource" })
                dataGridView.Columns.Add(column, column);
            Controls.Add(dataGridView);
            Text = Globals.CtiSimName;
        }

        public DataGridView Grid
        {
            get { return dataGridView; }
        }

        /// <summary>
        /// True when the grid must be reached through Invoke (call from another thread).
        /// </summary>
        public bool DGVInvokeRequired()
        {
            return dataGridView.InvokeRequired;
        }

        /// <summary>
        /// Adds the row of TableData[index] to the grid.
        /// </summary>
        public void AddEntryToTable(int index)
        {
            CallTableData entry = mBl.TableData[index];
            dataGridView.Rows.Add(entry.strAction, entry.CallID, entry.CalledNumber, entry.AdressatenID, entry.Adressatenname, entry.strBegin, entry.strEnd, entry.strDirection, entry.strCallState, entry.Note, entry.SyncID, entry.DataSource);
        }

        /// <summary>
        /// Rebuilds the grid from TableData.
        /// </summary>
        public void RefreshTable()
        {
            dataGridView.Rows.Clear();
            for (int index = 0; index < mBl.TableData.Count; index++)
                AddEntryToTable(index);
        }

        /// <summary>
        /// Offers to save the call table as XML.
        /// </summary>
        public void FileSave()
        {
            using (SaveFileDialog fileDlg = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", FileName = "CallTable.xml" })
            {
                if (fileDlg.ShowDialog(this) == DialogResult.OK)
                    mBl.ExportXML(fileDlg.FileName);
            }
        }
    }
}
