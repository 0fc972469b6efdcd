using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Turns the refund application overview list into rows of a DataTable for the grid and asks
    /// for confirmation before delete, duplicate and validation requests are written into state.
    /// </summary>
    public sealed class AntragDarstellungController : Controller, IDisposable
    {
        private IMessageService messageService;
        private ITorderelManager torderelManager;
        private IResourceDataManager resourceDataManager;

        private string titel;
        [State("Torderel.Ixrenex.VVpro.StateKeys.AntragDarstellung.Titel")]
        public string Titel
        {
            get { return this.titel; }
            set { this.titel = value; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public AntragDarstellungController([ServiceDependency]IMessageService messageService,
            [ServiceDependency]IResourceDataManager resourceDataManager,
            [ServiceDependency]ITorderelManager torderelManager)
        {
            this.messageService = messageService;
            this.torderelManager = torderelManager;
            this.resourceDataManager = resourceDataManager;

            // The column names double as grid headers, so the embedded line breaks and the blank
            // image column name must match the keys used when rows are filled.
            this.dsColNames = new DataSet();
            DataTable dt = null;

            dt = new DataTable("DataTable");                        
            dt.Columns.Add("Id");
            dt.Columns.Add(" ").DataType = typeof(Image);
            dt.Columns.Add("Übermittelt\nam");
            dt.Columns.Add("Antragsart");            
            dt.Columns.Add("mit Paket\nverknüpft").DataType = typeof(Image);
            dt.Columns.Add("Vergütungszeitraum");
            dt.Columns.Add("Summe Vergütungsbeträge");
            
            dt.Columns.Add("Erstattungsstaat");
            dt.Columns.Add("Referenznummer");
            
            this.dsColNames.Tables.Add(dt);
        }

        public bool PossibleToOpen(int countTabsToOpen)
        {
            // Passing true makes the lookup demand the service, so a missing tab limit service
            // fails here rather than being treated as unlimited.
            IMaxOpenTabsService openTabsService = this.WorkItem.Services.Get<IMaxOpenTabsService>(true);

            if (openTabsService.PossibleToOpenNumberOfTabs(countTabsToOpen))
            {
                return true;
            }
            else
            {
                // A single tab gets its own notice, while several tabs get a notice that also
                // shows the requested count and the configured maximum.
                if (countTabsToOpen == 1)
                {
                    this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00149");
                }
                else
                {
                    this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00150", countTabsToOpen, openTabsService.GetMaxTabCount());
                }
                return false;
            }
        }

        #region Worker Implementierung

        List<IAntragUebersicht> listVATRefundApplications;

        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersicht")]
        public List<IAntragUebersicht> ListVATRefundApplications
        {
            get { return this.listVATRefundApplications; }
            set
            {
                this.listVATRefundApplications = value;
                // Every assignment rebuilds the table, so setting the same list again still clears
                // and refills all rows.
                this.LoadVATRefundApplications();
            }
        }

        private void LoadVATRefundApplications()
        {
            // Clearing first keeps rows from a previous list from staying in the grid; a null list
            // leaves the table empty.
            this.dsColNames.Tables[0].Clear();
            if (this.listVATRefundApplications == null)
                return;
            Image imageActive = this.resourceDataManager.Get<Image>("warning");
            Image imageAppendix = this.resourceDataManager.Get<Image>("anhang");

            foreach (IAntragUebersicht item in listVATRefundApplications)
            {
                DataRow dr = this.dsColNames.Tables[0].NewRow();

                // The warning icon marks only applications whose validation failed, and the column
                // stays empty otherwise.
                if (item.AntragValidierungErfolgreich == false)
                    dr[" "] = imageActive;
                else
                    dr[" "] = null;

                dr["Id"] =   item.Id;

                //9899 Neu: mit Paket verknüpft
                if (item.Verknuepft == true)
                    dr["mit Paket\nverknüpft"] = imageAppendix;
                else
                    dr["mit Paket\nverknüpft"] = null;

                // A missing start or end date is shown as a placeholder on its own, so a period
                // can read as a real date up to the placeholder.
                string start = item.RefundPeriodStart.HasValue ? item.RefundPeriodStart.Value.ToShortDateString() : "<nicht ausgewählt>";
                string end = item.RefundPeriodEnd.HasValue ? item.RefundPeriodEnd.Value.ToShortDateString() : "<nicht ausgewählt>";

                if (item.SentDate.HasValue)
                    dr["Übermittelt\nam"] = item.SentDate.Value.ToShortDateString() + " " + item.SentDate.Value.ToShortTimeString();
                else
                    dr["Übermittelt\nam"] = "<offen>";

                

                dr["Vergütungszeitraum"] = start + " bis " + end;

                //Verguetungsbetrag + Währung
                string stringRefundTotalAmount = "";
                if (item.SummeVerguetung != null)
                {
                    // The amount uses the current culture's number format with two decimals, and
                    // the currency code is appended, e.g. 1234.5 with EUR gives "1,234.50 EUR" in
                    // an English culture. A missing amount becomes "- " followed by the currency.
                    stringRefundTotalAmount = string.Format("{0:n}", item.SummeVerguetung) + " ";
                }
                else
                    stringRefundTotalAmount = "- ";

                if (!string.IsNullOrEmpty(item.RefundCountryCurrency))
                    stringRefundTotalAmount += item.RefundCountryCurrency;

                dr["Summe Vergütungsbeträge"] = stringRefundTotalAmount;
                dr["Erstattungsstaat"] = item.RefundCountry;
                dr["Antragsart"] = item.Type;
                dr["Referenznummer"] = item.Referencenumber;

                this.dsColNames.Tables[0].Rows.Add(dr);
            }
        }

        public DataSet dsColNames;

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersicht", ThreadOption.UserInterface)]
        public void UpdateDataBindings(object sender, StateChangedEventArgs e)
        {
            // A value that is not a list of overview items arrives here as null and then reaches
            // the row loading.
            this.ListVATRefundApplications = e.NewValue as List<IAntragUebersicht>;
        }

        internal void SelectedAntragForDelete(List<int> selectedIds, bool belegeLoeschen)
        {
            bool foundAntragWithStatusSent = false;

            // One sent application among the selection is enough to take the blocking path, so the
            // rest of the ids are not checked.
            foreach (int id in selectedIds)
            {
                if (this.WorkItem.Services.Get<IVVBelegManager>().IsVATRefundApplicationSent(id))
                {
                    foundAntragWithStatusSent = true;
                    break;
                }
            }

            if (foundAntragWithStatusSent)
            {
                // When sent applications are found, Cancel stops here; OK writes the delete request.
                if (this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00020") == MessageResult.Cancel)
                    return;
            }
            else
            {
                //V8894
                if (belegeLoeschen == true)
                {
                    // Deleting together with the receipts and deleting without them use different
                    // confirmation texts, and anything but Yes cancels.
                    if (this.messageService.ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00045") != MessageResult.Yes)
                        return;
                }
                else
                {
                    if (this.messageService.ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00023") != MessageResult.Yes)
                        return;
                }
            }

            //V8894, V9238
            if (belegeLoeschen == true)
                this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragBelegeLoeschen"] = selectedIds;
            else
                this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragLoeschen"] = selectedIds;
        }

        public void ShowKorrekturAntragErrorMessage()
        {
            this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00039");
        }

        internal void ShowNotSentErrorMessage()
        {
            this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00040");
        }

        private IActionManager actionManager;

        internal void DuplicateAntrag(int id)
        {
            this.State["Torderel.Ixrenex.VVpro.StateKeys.AntragDuplizieren"] = id;
        }

        internal void ValidateAntraege()
        {
            List<int> selectedIds = new List<int>();
            // Validation always covers every loaded application, not only the selected ones.
            foreach (IAntragUebersicht antragWithOutputData in this.listVATRefundApplications)
            {
                selectedIds.Add(antragWithOutputData.Id);
            }
            // This request goes into the WorkItem's state directly, unlike the delete and
            // duplicate requests, which use the controller's State.
            this.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoMultiAntragValidation"] = selectedIds;
        }

        #endregion


        #region Member
        internal IActionManager ActionManager
        {
            // The action manager is fetched from the WorkItem on first use and then cached; the
            // true argument demands that the service is present.
            get { return this.actionManager ?? (this.actionManager = this.WorkItem.Services.Get<IActionManager>(true)); }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool isDisposed;

        // The bulk of the clean-up code is implemented in Dispose(bool)
        private void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // dispose managed resources
                    this.DisposeDataSets();
                }
            }
            // Setting the flag after the check makes repeated Dispose calls do nothing after the
            // first.
            this.isDisposed = true;
        }

        private void DisposeDataSets()
        {
            if (this.dsColNames != null)
                this.dsColNames.Dispose();
        }
        #endregion



    }
}
