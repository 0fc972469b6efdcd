/*
 * Two dialog smart parts bound through ReportPagePart's Bind from a UIWorkItem's State, plus the
 * period type one of them produces. The standard report dialog fills a DocumentChoiceList from
 * table 0 and keeps the manual document flag in table 1; OK runs its action and Cancel only closes
 * the form. The period dialog checks each month whose from, to and HiLoKey match a period of the
 * column's settings; on OK it replaces those periods and passes the check marks as a string to its
 * action. Both dialogs write into objects taken from State, so the actions read the choice from
 * there.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The standard report dialog: the reports of the evaluation kind to put out (State "...ReportDlgInformations":
    /// table 0 name, Col_Selected, number; table 1 [0] add a manual document). OK hands the choice to the work item's
    /// action "...ReportChooseDlgOnOk", which closes the dialog.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.StdReportDlgSmartPart")]
    public class StdReportDlgSmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ReportDlgInformations";
        private readonly DocumentChoiceList reports = new DocumentChoiceList { Name = "lstBerichte", Left = 10, Top = 10, Width = 360, Height = 150 };
        private readonly CheckBox manual = new CheckBox { Name = "chkManuell", Text = "Eigenes Dokument hinzufügen", Left = 10, Top = 168, Width = 250 };
        private readonly Button ok = new Button { Name = "btnOk", Text = "OK", Left = 210, Top = 200, Width = 75 };
        private readonly Button cancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 295, Top = 200, Width = 75 };
        private DataTable options;

        public StdReportDlgSmartPart()
        {
            Name = "StdReportDlgSmartPart";
            Text = "Standardberichte";
            Width = 390;
            Height = 240;
            Controls.AddRange(new Control[] { reports, manual, ok, cancel });
            // The flag goes through the base class's Set into column 0 of the options table; it
            // fires as well when Bind sets the box.
            manual.CheckedChanged += (s, e) => Set(options, 0, manual.Checked);
            ok.Click += (s, e) => Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ReportChooseDlgOnOk");
            // Cancel runs no action; whatever the dialog already wrote into its tables stays
            // there.
            cancel.Click += (s, e) => FindForm()?.Close();
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            // Fewer tables give null for the list or for options.
            reports.Bind(data != null && data.Tables.Count > 0 ? data.Tables[0] : null, 0);
            options = data != null && data.Tables.Count > 1 ? data.Tables[1] : null;
            // The box is unchecked without an options table or row; the cast needs column 0 to
            // hold a bool.
            manual.Checked = options != null && options.Rows.Count > 0 && (bool)options.Rows[0][0];
        }
    }

    /// <summary>A period chosen for a column (trend or average over chosen months).</summary>
    public class TrendDurchPeriodInfo : ITrendDurchPeriodInfo
    {
        /// <summary>
        /// A period equals a stored one only when DateFrom, DateTo and HiLoKey all match, as
        /// compared in Bind.
        /// </summary>
        public int DateFrom { get; set; }
        public int DateTo { get; set; }
        public string HiLoKey { get; set; }
    }

    /// <summary>
    /// The choice of a column's own periods: the months of the stored periods (State "...IndivPeriodAuswahl", table 0:
    /// text, from, to, HiLoKey) to check. OK puts the checked ones into the column's settings (State
    /// "...IndivPeriodAuswahlColParams", TrendDurchsettings) and hands the work item's action
    /// "...ChoosedIndivZrAuswahl" a check mark a month ("1" checked, "0" not).
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivZeitraumAuswahlSmartPart")]
    public class IndivZeitraumAuswahlSmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivPeriodAuswahl";
        private const string ColumnKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivPeriodAuswahlColParams";
        private readonly CheckedListBox months = new CheckedListBox { Name = "lstMonate", Left = 10, Top = 10, Width = 300, Height = 250, CheckOnClick = true };
        private readonly Button ok = new Button { Name = "btnOk", Text = "OK", Left = 150, Top = 270, Width = 75 };
        private readonly Button cancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 235, Top = 270, Width = 75 };
        private DataTable table;
        private ISpaltenSettings column;

        public IndivZeitraumAuswahlSmartPart()
        {
            Name = "IndivZeitraumAuswahlSmartPart";
            Text = "Zeiträume wählen";
            Width = 330;
            Height = 310;
            Controls.AddRange(new Control[] { months, ok, cancel });
            ok.Click += (s, e) => Choose();
            cancel.Click += (s, e) => FindForm()?.Close();
        }

        protected override void Bind(UIWorkItem item)
        {
            // Null when State holds no DataSet; the list then stays empty.
            table = (item.State[ParamsKey] as DataSet)?.Tables[0];
            column = item.State[ColumnKey] as ISpaltenSettings;
            months.Items.Clear();
            foreach (DataRow row in table?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                // Without settings or periods nothing is checked; the casts need ints in columns 1
                // and 2 and a string in column 3.
                bool chosen = column?.TrendDurchsettings != null && column.TrendDurchsettings.Any(p => p.DateFrom == (int)row[1] && p.DateTo == (int)row[2] && p.HiLoKey == (string)row[3]);
                // Items are added in row order, which Choose relies on to map item i back to table
                // row i.
                months.Items.Add((string)row[0], chosen);
            }
        }

        private void Choose()
        {
            // One character per item in list order, e.g. four months with the second and fourth
            // checked give "0101".
            var flags = new StringBuilder();
            var chosen = new List<ITrendDurchPeriodInfo>();
            for (int i = 0; i < months.Items.Count; i++)
            {
                bool check = months.GetItemChecked(i);
                flags.Append(check ? '1' : '0');
                if (check)
                {
                    DataRow row = table.Rows[i];
                    chosen.Add(new TrendDurchPeriodInfo { DateFrom = (int)row[1], DateTo = (int)row[2], HiLoKey = (string)row[3] });
                }
            }

            // With nothing checked the column keeps its earlier periods; only the all-zero flags
            // tell the action that no month is chosen.
            if (column != null && chosen.Count > 0)
            {
                column.TrendDurchsettings = chosen;
            }

            // The flag string is the action's parameter.
            Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChoosedIndivZrAuswahl", flags.ToString());
        }
    }
}
