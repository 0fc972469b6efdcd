/*
 * Keeps a list of certificate overviews taken from shared state and mirrors it into a one-table
 * DataSet with the columns Id, Bezeichnung, PEM-Datei and PPK-Datei. Assigning the state-bound
 * property rebuilds the table. Removing ids filters the list, rebuilds the table and writes the
 * removed ids to a second state key. A permission check and a yes/no prompt are offered for
 * callers to use before removing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller of the certificate selection: the certificates of the state
    /// "GUIAnbindung.ZertifikatUebersicht" as grid rows (Id, Bezeichnung, PEM-Datei, PPK-Datei);
    /// removing certificates publishes their ids for the business layer to delete.
    /// </summary>
    public sealed class AuswahlZertifikatController : Controller
    {
        private readonly ITorderelManager torderelManager;
        private List<IZertifikatUebersicht> zertifikate = new List<IZertifikatUebersicht>();

        public DataSet dsZertifikate;

        [InjectionConstructor]
        public AuswahlZertifikatController([ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager = torderelManager;
            this.dsZertifikate = new DataSet();
            var table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Bezeichnung");
            table.Columns.Add("PEM-Datei");
            table.Columns.Add("PPK-Datei");
            this.dsZertifikate.Tables.Add(table);
        }

        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ZertifikatUebersicht")]
        public List<IZertifikatUebersicht> Zertifikate
        {
            get { return this.zertifikate; }
            set
            {
                // A null assignment becomes an empty list, so Fill and RemoveZertifikat never see
                // null.
                this.zertifikate = value ?? new List<IZertifikatUebersicht>();
                this.Fill();
            }
        }

        /// <summary>Changing certificates is subject to the program's rights (licence/user).</summary>
        public bool IsDeleteAllowed()
        {
            // With no manager injected, deleting counts as allowed; otherwise the manager decides.
            return this.torderelManager == null || this.torderelManager.IstZertifikatHinzuAendernErlaubt(true);
        }

        public bool ShowDeleteMessage()
        {
            return MessageBox.Show("Sollen die markierten Zertifikate gelöscht werden?", "EU-Vorsteuervergütung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void RemoveZertifikat(List<int> ids)
        {
            // Ids with no matching certificate are ignored. For example, ids [2, 5] against
            // certificates 1, 2 and 3 leave 1 and 3, yet the state below still receives [2, 5] as
            // passed.
            this.zertifikate.RemoveAll(z => ids.Contains(z.Id));
            this.Fill();
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ZertifikatLoeschen"] = ids;
        }

        private void Fill()
        {
            var table = this.dsZertifikate.Tables[0];
            // Clear drops only the rows and keeps the four columns. The values added below must
            // follow the column order set in the constructor.
            table.Clear();
            foreach (var zertifikat in this.zertifikate)
            {
                table.Rows.Add(zertifikat.Id, zertifikat.ZertifikatNameFree, zertifikat.PEMZertifikatName, zertifikat.PPKZertifikatName);
            }
        }
    }
}
