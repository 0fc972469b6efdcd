using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using System;
using System.Collections.Generic;
using System.Data;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Turns the package overview from the state into rows of a DataTable for display, and rebuilds
    /// all rows whenever that overview changes.
    /// </summary>
    public sealed class AntragspaketDarstellungController : Controller, IDisposable
    {
        #region Felder
        private IMessageService messageService;
        private IResourceDataManager resourceDataManager;
        private ITorderelManager torderelManager;
        private bool isDisposed;
        private List<Interface.States.IAntragsPaketUebersicht> listVATRefundApplicationPackages;
        private string titel;
        #endregion

        #region Properties
        [State(StateKeys.AntragspaketDarstellung.Titel)]
        public string Titel
        {
            get
            {
                return this.titel;
            }
            set
            {
                this.titel = value;
            }
        }

        /// <summary>
        /// Tables[0] is the display table. LoadVATRefundApplicationPackages addresses its cells by
        /// these header texts, so renaming a column here means renaming it there too.
        /// </summary>
        public DataSet dsColNames;
        #endregion

        #region Öffentliche Konstruktoren
        public AntragspaketDarstellungController([ServiceDependency]IMessageService messageService
                                                     , [ServiceDependency]IResourceDataManager resourceDataManager
                                                     , [ServiceDependency]ITorderelManager torderelManager)

        {
            this.torderelManager = torderelManager;

            this.messageService = messageService;

            this.dsColNames = new DataSet();
            DataTable tableAntragsliste = null;
            tableAntragsliste = new DataTable("DataTable");
            // Must stay the first column, because the rows write the id by index 0.
            tableAntragsliste.Columns.Add("Id");
            // Only the two icon columns are typed as Image; the rest default to string, so counts
            // and timestamps are stored as formatted text.
            tableAntragsliste.Columns.Add(" ").DataType = typeof(System.Drawing.Image);
            tableAntragsliste.Columns.Add("Übermittelt am");
            tableAntragsliste.Columns.Add("Paketname");
            tableAntragsliste.Columns.Add("Anträge verknüpft");
            tableAntragsliste.Columns.Add("UStV-Massenantrag");
            tableAntragsliste.Columns.Add("BZSt-Protokoll").DataType = typeof(System.Drawing.Image);
            this.dsColNames.Tables.Add(tableAntragsliste);
            this.resourceDataManager = resourceDataManager;
        }
        #endregion

        #region Öffentliche Methoden
        /// <summary>
        /// Returns true if the tab service allows it. Otherwise it shows one message and returns
        /// false: EVV00149 for exactly one tab, EVV00150 with the count and the maximum for any
        /// other count, zero included.
        /// </summary>
        public bool PossibleToOpen(int countTabsToOpen)
        {
            var maxOpenTabsService = this.WorkItem.Services.Get<Interface.IMaxOpenTabsService>(true);
            if (maxOpenTabsService.PossibleToOpenNumberOfTabs(countTabsToOpen))
                return true;

            if (countTabsToOpen == 1)
            {
                this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00149");
            }
            else
            {
                this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00150", new object[] { countTabsToOpen, maxOpenTabsService.GetMaxTabCount() });
            }

            return false;
        }
        #endregion

        #region Von StateChangedAttribute betroffene Methode(n)
        /// <summary>
        /// Wird bei Änderung der Antragspaket-Übersicht im State aufgerufen
        /// </summary>
        [StateChanged(StateKeys.GUIAnbindung.AntragsPaketUebersicht, ThreadOption.OriginalCaller)]
        public void UpdateDataBindings(object sender, StateChangedEventArgs e)
        {
            // Goes through the property setter so the table is rebuilt. A new value that is not
            // such a list arrives as null.
            this.ListVATRefundApplicationPackages = e.NewValue as List<Interface.States.IAntragsPaketUebersicht>;
        }

        [State(StateKeys.GUIAnbindung.AntragsPaketUebersicht)]
        public List<Interface.States.IAntragsPaketUebersicht> ListVATRefundApplicationPackages
        {
            get
            {
                return this.listVATRefundApplicationPackages;
            }

            // Every assignment rebuilds the table; a null list leaves the table empty.
            set
            {
                this.listVATRefundApplicationPackages = value;
                this.LoadVATRefundApplicationPackages();
            }
        }
        #endregion

        #region Öffentliche Methoden
        /// <summary>
        /// Stops checking at the first sent package. If any is sent, only Cancel on warning
        /// EVV00021 aborts; otherwise anything but Yes on EVV00024 aborts. An empty selection skips
        /// the checks, asks EVV00024 and passes on an empty list.
        /// </summary>
        internal void SelectedAntragspaketForDelete(List<int> selectedIds)
        {
            bool sentPaketExists = false;
            foreach (int id in selectedIds)
            {
                bool isSent = this.WorkItem.Services.Get<IVVBelegManager>().IsVATRefundApplicationPackageSent(id);
                if (isSent)
                {
                    sentPaketExists = true;
                    break;
                }
            }
            //===========================
            // Warnung
            //===========================
            if (sentPaketExists)
            {
                if (this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00021") == MessageResult.Cancel)
                    return;
            }
            else
            {
                //===========================
                // Standardfrage
                //===========================
                if ((this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00024") != MessageResult.Yes))
                    return;
            }

            // Writing the caller's id list to this key triggers the deletion.
            this.State[StateKeys.GUIAnbindung.AntragspaketLoeschen] = selectedIds;
        }
        #endregion


        internal void DuplicateAntragspaket(int Id)
        {
            // Writing the id to this key triggers the duplication.
            this.State[StateKeys.AntragspaketDuplizieren] = Id;
        }

        #region Geschützte Methoden
        private void LoadVATRefundApplicationPackages()
        {
            // Removes the rows but keeps the columns, so every rebuild starts from an empty table.
            this.dsColNames.Tables[0].Clear();
            if (this.listVATRefundApplicationPackages == null)
                return;

            // Loaded once per rebuild and shared by all rows.
            var imageWarning = resourceDataManager.Get<System.Drawing.Image>("warning");
            var imageFile = resourceDataManager.Get<System.Drawing.Image>("anhang");
            foreach (var antragpaket in this.listVATRefundApplicationPackages)
            {
                DataRow dr = this.dsColNames.Tables[0].NewRow();
                dr[0] = antragpaket.Id;
                if (antragpaket.PaketValidierungErfolgreich == false)
                    dr[" "] = imageWarning;
                else
                    dr[" "] = null;
                dr["Anträge verknüpft"] = antragpaket.AnzahlVerknuepfterAntraege.ToString();
                dr["Paketname"] = antragpaket.Paketname;
                // Short date and short time in the current culture, joined by one space; a package
                // not yet sent shows "<offen>".
                if (antragpaket.UebermitteltAm.HasValue)
                    dr["Übermittelt am"] = antragpaket.UebermitteltAm.Value.ToShortDateString() + " " + antragpaket.UebermitteltAm.Value.ToShortTimeString();
                else
                    dr["Übermittelt am"] = "<offen>";

                // A protocol of whitespace only counts as absent and gets no icon.
                if (string.IsNullOrWhiteSpace(antragpaket.BZStProtokoll))
                    dr["BZSt-Protokoll"] = null;
                else
                    dr["BZSt-Protokoll"] = imageFile;

                // The bulk-application reference is shown only after transmission; before that the
                // placeholder replaces any stored value.
                if (antragpaket.UebermitteltAm == null)
                    dr["UStV-Massenantrag"] = "<nicht übermittelt>";
                else
                {
                    dr["UStV-Massenantrag"] = antragpaket.UStVMassenantrag;
                }
                this.dsColNames.Tables[0].Rows.Add(dr);
            }
        }
        #endregion

        /// <summary>
        /// Validates every package in the current list, not only the selected ones; an empty list
        /// still writes an empty id list.
        /// </summary>
        internal void ValidatePakete()
        {
            List<int> listIdAntragspakete = new List<int>();
            foreach (var ap in this.listVATRefundApplicationPackages)
                listIdAntragspakete.Add(ap.Id);

            this.WorkItem.State[StateKeys.Beleg.DoMultiPaketValidation] = listIdAntragspakete;
        }

        #region Implementierung von IDisposable
        /// <summary>
        /// Root-Dispose-Funktion gemäß Framework-Design-Patterns
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Ergänzende Dispose-Funktion gemäß Framework-Design-Patterns
        /// </summary>
        private void Dispose(bool disposing)
        {
            //DataSets
            if (!this.isDisposed)
            {
                // The DataSet is only disposed on the explicit path. isDisposed makes any later
                // call do nothing.
                if (disposing)
                {
                    this.DisposeDataSets();
                }
            }

            // Note disposing has been done.
            this.isDisposed = true;
        }
        #endregion

        #region Interne Methoden
        private void DisposeDataSets()
        {
            if (this.dsColNames != null)
                this.dsColNames.Dispose();
        }
        #endregion
    }
}
