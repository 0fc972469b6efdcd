/*
 * Twelve tabs of the delete dialog share one base control. Each shows a grid of documents with a
 * tick column and sends its fixed tab number, 0 to 11, to the delete action. The grid takes its
 * table from the work item's State only once, the first time the control gets a parent. The delete
 * button commits any open cell edit, then runs the action with this control as sender and a
 * one-element list holding the tab number. The work item is injected through the Dependency
 * attribute and may be null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// One tab of the "delete documents" dialog: the documents of its tab (the table the work item leaves in State
    /// "...DocsDeleteDatasource" when the tab is chosen first) with a mark column, and the delete button handing the
    /// tab's number to the action "...DeleteDocsInDb".
    /// </summary>
    public abstract class DocsDeleteTabSmartPart : UserControl
    {
        private const string DatasourceKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteDatasource";
        private const string DeleteAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DeleteDocsInDb";
        private readonly DataGridView grdDocs;
        private readonly Button btnDelete;
        /// <summary>
        /// Fixed per subclass, 0 to 11; it is the only value the delete action receives to tell the
        /// tabs apart.
        /// </summary>
        private readonly int tab;

        protected DocsDeleteTabSmartPart(int tab, string name)
        {
            this.tab = tab;
            Name = name;
            // AutoGenerateColumns is off, so only the three columns below appear, whatever other
            // columns the table has.
            grdDocs = new DataGridView
            {
                Name = "grdDocs", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            // Bound to Col_Selected; a ticked box writes 1 into the row and an unticked one writes
            // 0.
            grdDocs.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSelected", DataPropertyName = "Col_Selected", HeaderText = "", TrueValue = 1, FalseValue = 0, Width = 30 });
            grdDocs.Columns.Add(new DataGridViewTextBoxColumn { Name = "colName", DataPropertyName = "Col_1", HeaderText = "Dokument", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grdDocs.Columns.Add(new DataGridViewTextBoxColumn { Name = "colDate", DataPropertyName = "Col_2", HeaderText = "Datum", ReadOnly = true, Width = 120 });
            btnDelete = new Button { Name = "btnDelete", Text = "Löschen", Dock = DockStyle.Bottom };
            // The grid is added before the button. Later-added controls are docked first, so the
            // bottom button keeps its strip and the grid fills the rest.
            Controls.Add(grdDocs);
            Controls.Add(btnDelete);
            btnDelete.Click += (s, e) => Delete();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        /// <summary>Takes its tab's table when shown the first time (the work item has just loaded it).</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Runs only while no source is set, so later parent changes keep the table. A missing
            // work item or table leaves the grid empty, and the control tries again on the next
            // parent change.
            if (Parent != null && grdDocs.DataSource == null)
            {
                grdDocs.DataSource = WorkItem?.State[DatasourceKey] as DataTable;
            }
        }

        private void Delete()
        {
            // Commits a tick still being edited; without this, the last click would not yet be in
            // the bound table when the action runs.
            grdDocs.EndEdit();
            // The list always holds exactly this tab's number, for example [3] for
            // DocsDeleteRatRepSmartPart.
            WorkItemActions.Execute(WorkItem, DeleteAction, this, new List<int> { tab });
        }
    }

    /// <summary>
    /// The tabs differ only in tab number and control name; their order here runs from 0 to 11.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteJapSmartPart")]
    public class DocsDeleteJapSmartPart : DocsDeleteTabSmartPart { public DocsDeleteJapSmartPart() : base(0, "DocsDeleteJapSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertSmartPart")]
    public class DocsDeleteBertSmartPart : DocsDeleteTabSmartPart { public DocsDeleteBertSmartPart() : base(1, "DocsDeleteBertSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertVorlSmartPart")]
    public class DocsDeleteBertVorlSmartPart : DocsDeleteTabSmartPart { public DocsDeleteBertVorlSmartPart() : base(2, "DocsDeleteBertVorlSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteRatRepSmartPart")]
    public class DocsDeleteRatRepSmartPart : DocsDeleteTabSmartPart { public DocsDeleteRatRepSmartPart() : base(3, "DocsDeleteRatRepSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteUrepSmartPart")]
    public class DocsDeleteUrepSmartPart : DocsDeleteTabSmartPart { public DocsDeleteUrepSmartPart() : base(4, "DocsDeleteUrepSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSimToolSmartPart")]
    public class DocsDeleteSimToolSmartPart : DocsDeleteTabSmartPart { public DocsDeleteSimToolSmartPart() : base(5, "DocsDeleteSimToolSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteExcelSmartPart")]
    public class DocsDeleteExcelSmartPart : DocsDeleteTabSmartPart { public DocsDeleteExcelSmartPart() : base(6, "DocsDeleteExcelSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteStarkSmartPart")]
    public class DocsDeleteStarkSmartPart : DocsDeleteTabSmartPart { public DocsDeleteStarkSmartPart() : base(7, "DocsDeleteStarkSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBeschreibungSmartPart")]
    public class DocsDeleteBeschreibungSmartPart : DocsDeleteTabSmartPart { public DocsDeleteBeschreibungSmartPart() : base(8, "DocsDeleteBeschreibungSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBaetgeSmartPart")]
    public class DocsDeleteBaetgeSmartPart : DocsDeleteTabSmartPart { public DocsDeleteBaetgeSmartPart() : base(9, "DocsDeleteBaetgeSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteTeilnahmSmartPart")]
    public class DocsDeleteTeilnahmSmartPart : DocsDeleteTabSmartPart { public DocsDeleteTeilnahmSmartPart() : base(10, "DocsDeleteTeilnahmSmartPart") { } }

    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSonstigesSmartPart")]
    public class DocsDeleteSonstigesSmartPart : DocsDeleteTabSmartPart { public DocsDeleteSonstigesSmartPart() : base(11, "DocsDeleteSonstigesSmartPart") { } }
}
