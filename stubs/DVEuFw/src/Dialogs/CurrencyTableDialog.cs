// Stand-in for the currency table dialog of the COM class DVFWWaehrungen (ShowDialog), as a plain WinForms dialog:
// all currencies with their euro data; the user chooses which are active (offered in the currency lists).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003.Dialogs
{
    internal sealed class CurrencyTableDialog : Form
    {
        internal sealed class Row
        {
            public bool Aktiv { get; set; }
            public string IsoKey { get; set; }
            public string Name { get; set; }
            public string Country { get; set; }
            public string EWU { get; set; }
        }

        private readonly BindingList<Row> rows;
        private readonly DataGridView grid = new DataGridView { Name = "gridWaehrungen", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        public CurrencyTableDialog()
        {
            Text = "Währungstabelle";
            Width = 700;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            rows = new BindingList<Row>(CurrencyTable.Data.Currencies.OrderBy(c => c.IsoKey, StringComparer.Ordinal).Select(c => new Row
            {
                Aktiv = c.Aktiv,
                IsoKey = c.IsoKey,
                Name = c.Name,
                Country = c.Country,
                EWU = c.EWU ? c.EWUSince.ToShortDateString() + ": 1 EUR = " + c.EuroRate + " " + c.IsoKey : "",
            }).ToList());
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Aktiv", HeaderText = "Aktiv", Name = "Aktiv" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "IsoKey", HeaderText = "ISO", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Währung", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Country", HeaderText = "Land", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "EWU", HeaderText = "EWU", ReadOnly = true });
            grid.DataSource = rows;
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        internal IList<Row> Rows => rows;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK || e.Cancel) return;
            grid.EndEdit();
            foreach (Row row in rows)
                CurrencyTable.Find(row.IsoKey).Aktiv = row.Aktiv;
        }
    }
}
